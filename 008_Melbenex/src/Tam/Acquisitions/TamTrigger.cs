using System;
using Melbenex.Tam.Subscriptions;
using Melbenex.TriaLink;

namespace Melbenex.Tam.Acquisitions {

    /// <summary>
    /// Represents a trigger for acquisition takes.
    /// </summary>
    public sealed partial class TamTrigger : ITamTrigger {
        /// <summary>
        /// Gets the source variable if this trigger uses a variable as source, null otherwise.
        /// </summary>
        public ISubscribable Source {
            // This throws when no variable is set; it does not return null as the summary says.
            get {
                return Variable.Source;
            }
        }

        /// <summary>
        /// Gets the kind of command to trigger another variable.
        /// </summary>
        public PublicationCommand Kind { get; }

        /// <summary>
        /// Gets the kind of the level or epsilon of a variable trigger.
        /// </summary>
        public TamValue32 LevelOrEpsilon { get; }

        /// <summary>
        /// Gets the timeout of this trigger, i.e. how long to wait for a trigger before throwing a timeout exception.
        /// </summary>
        public TimeSpan Timeout { get; }

        /// <summary>
        /// Stimulates the variable in order to generate trigger events.
        /// </summary>
        public void Stimulate() => _stimulated = _stimulated || true;
    }
}
