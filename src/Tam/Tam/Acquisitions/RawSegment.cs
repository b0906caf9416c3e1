/*
 * Presents one regular slice of a packet buffer as a variable segment. It pairs a BufferSegment
 * with that slice's start time and sampling period, and AcquisitionSubscriptionHandler builds
 * these when packet times have gaps.
 */
using System.Collections.Generic;
using Melbenex.Acquisitions;
using Melbenex.TriaLink;

namespace Melbenex.Tam.Acquisitions {
    /// <summary>
    /// A variable segment of raw TamValue32 values.
    /// </summary>
    sealed class RawSegment : IVariableSegment<TamValue32[]> {

        private readonly BufferSegment _segment;

        public RawSegment(System.DateTime startTime, System.TimeSpan samplingTime, BufferSegment segment) {
            StartTime = startTime;
            SamplingTime = samplingTime;
            _segment = segment;
        }

        public System.DateTime StartTime { get; }
        public System.TimeSpan SamplingTime { get; }

        #region Implementation of IReadOnlyCollection<out TamValue32[]>

        /// <summary>
        /// Reports the segment's planned size. Enumeration yields fewer values if the buffer holds
        /// fewer packets than offset plus MaxCount.
        /// </summary>
        public int Count => _segment.MaxCount;

        public IEnumerator<TamValue32[]> GetEnumerator() {
            return _segment.GetEnumerator();
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() {
            return _segment.GetEnumerator();
        }

        #endregion

    }

}
