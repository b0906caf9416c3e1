using System;
using Melbenex.TriaLink;
using Melbenex.Tam.Registers;

namespace Melbenex.Tam.Acquisitions {

    /// <summary>
    /// Synchronizes absolute time to TriaLink timestamps.
    /// </summary>
    internal sealed class Clock : ITamClock {

        /// <summary>
        /// Gets the absolute time of the most recently calibrated relative pc_time stamp.
        /// </summary>
        public DateTime MostRecentTime { get; private set; }
        /// <summary>
        /// Gets the length of a system internal clock cycle.
        /// </summary>
        public TimeSpan TickTime => DesignValues.TimeKnot.TickTime;

        /// <summary>
        /// Maps the time to a date by adding the most recent start time.
        /// </summary>
        public DateTime GetAbsoluteTime(Timestamp relativeTime) => relativeTime.ToDateTime(this);

        /// <summary>
        /// Gets a relative time from a day and time.
        /// </summary>
        public Timestamp GetTriaLinkTime(DateTime absoluteTime) => absoluteTime.ToTicks(this);
    }
}
