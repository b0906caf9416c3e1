using System;
using Melbenex.Tam.Subscriptions;
using Melbenex.TriaLink;

namespace Melbenex.Tam.Acquisitions {

    /// <summary>
    /// Defines a trigger starting an acquisition.
    /// </summary>
    public interface ITamTrigger {
        /// <summary>
        /// Gets the source of the trigger.
        /// </summary>
        ISubscribable Source { get; }

        /// <summary>
        /// Gets the kind of the trigger.
        /// </summary>
        PublicationCommand Kind { get; }

        /// <summary>
        /// Gets the level or epsilon of the trigger.
        /// </summary>
        TamValue32 LevelOrEpsilon { get; }

        /// <summary>
        /// Gets the time to wait for the trigger.
        /// </summary>
        TimeSpan Timeout { get; }

        /// <summary>
        /// Stimulates the trigger.
        /// </summary>
        void Stimulate();
    }
}
