/*
 * Runs a fixed set of tasks. Start starts each one and returns this instance so a using block can
 * end the run, and Join calls Join on each in turn. Dispose disposes the tasks and then the
 * blocking object, which it clears so a second Dispose skips it.
 */
using System;
using System.Linq;

namespace Melbenex.Threading {
    /// <summary>
    /// Performs given tasks in certain threads.
    /// </summary>
    internal sealed partial class Performer : IDisposable {
        ISynchronizationBlocking _blocking;
        readonly Task[] _tasks;

        public void Dispose() {
            var tasks = _tasks;
            if (tasks != null) {
                foreach (var t in tasks)
                    t.Dispose();
            }
            var blocking = _blocking;
            if (blocking != null) {
                _blocking = null;
                blocking.Dispose();
            }
        }

        public void Join() {
            foreach (var t in _tasks)
                t.Join();
        }

        public IDisposable Start() {
            foreach (var t in _tasks)
                t.Start();
            return this;
        }

        sealed partial class Task : IDisposable {
            /// <summary>
            /// Disposal only signals Joined.
            /// </summary>
            public void Dispose() {
                Joined.Set();
            }
        }
    }
}
