using System;
using System.Diagnostics;

namespace Melbenex.Threading {
    /// <summary>
    /// An operation that keeps the system awake.
    /// </summary>
    internal sealed class Insomnia : IDisposable {
        public void Dispose() {
            Trace.WriteLine("System may go to sleep.", "Insomnia");
        }
    }
}
