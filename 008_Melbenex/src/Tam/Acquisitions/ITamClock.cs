using System;
using Melbenex.TriaLink;

namespace Melbenex.Tam.Acquisitions {

    /// <summary>
    /// Provides the time base of an acquisition.
    /// </summary>
    public interface ITamClock {
        /// <summary>
        /// Gets the time of one tick.
        /// </summary>
        TimeSpan TickTime { get; }

        /// <summary>
        /// Converts a point in time to the TriaLink time.
        /// </summary>
        /// <param name="dateTime">The point in time.</param>
        /// <returns>The corresponding TriaLink time.</returns>
        Timestamp GetTriaLinkTime(DateTime dateTime);
    }
}
