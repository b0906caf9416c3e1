/*
 * Converts timestamps relative to the link into absolute times and back, using a reference
 * timestamp paired with MostRecentTime. The constructor seeds that pair from one station reading,
 * and GetAbsoluteTime moves it forward as later timestamps arrive.
 */
using System;
using Melbenex.TriaLink;

namespace Melbenex.Tam.Acquisitions {

    /// <summary>
    /// TAM clock.
    /// </summary>
    sealed class Clock : ITamClock {

        Timestamp _triaLinkReference;

        public Clock(TimeSpan tickTime, TriaLink.Timestamp relativeTime, DateTime globalTime) {
            // SimpleTamAcquisition passes a default time when no station reported one, so the
            // local UTC clock is used instead.
            if (globalTime == default(DateTime))
                globalTime = DateTime.UtcNow;

            TickTime = tickTime;

            var relativeTimeRaw = (uint)(TamValue32)relativeTime;
            // The reference is rounded down to a multiple of 10 ticks, and the time is shifted
            // back to match. For example, raw 1237 gives remainder 7, reference 1230, and
            // globalTime minus 7 tick periods.
            var remainder = relativeTimeRaw % 10u;

            MostRecentTime = globalTime - TimeSpan.FromTicks(tickTime.Ticks * remainder);
            _triaLinkReference = (Timestamp)new TamValue32(relativeTimeRaw - remainder);
        }

        public DateTime MostRecentTime { get; private set; }

        public DateTime GetAbsoluteTime(Timestamp relativeTime) {
            var result = MostRecentTime + new TimeSpan(TickTime.Ticks * (relativeTime - _triaLinkReference));
            // The anchor only moves forward. An older timestamp gets a time before MostRecentTime
            // and leaves the reference unchanged.
            if (result > MostRecentTime) {
                _triaLinkReference = relativeTime;
                MostRecentTime = result;
            }

            return result;
        }

        public TimeSpan TickTime { get; }

        /// <summary>
        /// Returns the expected <see cref="TriaLink"/> time stamp given a specified absolute time.
        /// </summary>
        /// <param name="absoluteTime">An absolute time.</param>
        /// <returns>The corresponding <see cref="TriaLink"/> time stamp.</returns>
        public Timestamp GetTriaLinkTime(DateTime absoluteTime) {
            return _triaLinkReference + (int)Math.Round((absoluteTime - MostRecentTime).TotalSeconds / TickTime.TotalSeconds);
        }

    }

}
