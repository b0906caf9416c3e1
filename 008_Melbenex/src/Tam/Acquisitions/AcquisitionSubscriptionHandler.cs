/*
 * Records one subscription's packets into a pooled PacketBuffer and exposes them as raw sample
 * arrays. SetRecordTime takes a buffer and, if asked, requests the start packet count
 * asynchronously; EndRecording fixes the end by sample count, and Reset gives the buffer back.
 * Segments splits the closed part of the buffer into RawSegments, and BufferSegment reads a
 * ring-buffer window by masked index.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using Melbenex.TriaLink;
using Melbenex.Tam.Subscriptions;
using Melbenex.Acquisitions;
using Melbenex.Collections;

namespace Melbenex.Tam.Acquisitions {

    internal partial class AcquisitionSubscriptionHandler : ISubscriptionHandler, IVariable<TamValue32[]> {

        /// <summary>
        /// Record time of the most recent packet.
        /// </summary>
        internal TimeSpan RecordTime => _rawBuffer is PacketBuffer buffer && buffer.TryGetMostRecent(out var packet) ? packet.RecordTime.ToTimeSpan() : TimeSpan.Zero;

        /// <summary>
        /// Sets the record time to mean start to record.
        /// </summary>
        /// <param name="skipOutdated">Specifies, whether only post-enable packets shall be recorded.</param>
        /// <param name="earliestLegal">Earliest legal date.</param>
        internal void SetRecordTime(bool skipOutdated, DateTime earliestLegal) {
            // The new buffer replaces any previous one in _rawBuffer before RecordTime reads it.
            var buffer = _rawBuffer = PacketBuffer.SwapOrAllocateBuffer();
            if (RecordTime == TimeSpan.Zero) {
                if (skipOutdated) {
                    // Until the response arrives, _samplesTakenOnStart is -1, so Count reports one
                    // sample less.
                    AddNextValuesTask(_variables[0], earliestLegal, SetStartPacketCountFromResponse);
                    _samplesTakenOnStart = -1;
                }
                buffer.ContinueRecording();
            } else
                Reset();
        }

        private void SetStartPacketCountFromResponse(TamValueResponse response) {
            // An empty response falls back to the current packet count as the first packet.
            var firstPacket = response.Size == 0 ? response.CurrentPacketCount : response[0].PacketCount;
            // For a float40 start that cannot be published, the next values are read instead. For
            // example, with two leading packets equal to firstPacket and a CurrentPacketCount of
            // 10, the offset becomes 2 - 10 = -8.
            if (TryPublishRecordingStartCount(firstPacket) || !Subscription.IsFloat40)
                _samplesTakenOnStart = 0;
            else {
                // Handle incompatible float40 start values by taking the next one.
                AddNextValuesTask(_variables[0], response.StartTime.ToDateTime(Subscription.Station), response1 => {
                    var i = 0;
                    while (i < response1.Size && response1[i].PacketCount == firstPacket) ++i;
                    TryPublishRecordingStartCount(response1.CurrentPacketCount);
                    _samplesTakenOnStart = unchecked(i - response1.CurrentPacketCount);
                });
            }
        }

        /// <summary>
        /// Describes the end-of-recording period.
        /// </summary>
        /// <param name="duration">The duration of recording.</param>
        internal void EndRecording(TimeSpan duration) {
            // Requires SetRecordTime to have run first, since the buffer is cast without a check.
            var buffer = (PacketBuffer)_rawBuffer;
            buffer.FinishRecording(Subscription.NativeSampling.GetCountAt(duration));
        }

        /// <summary>
        /// Resets this handler.
        /// </summary>
        /// <remarks>
        /// Do not call this method while records are taken.
        /// </remarks>
        internal void Reset() {
            // Clearing the field makes RecordTime, Count and Segments read empty afterwards.
            if (_rawBuffer is PacketBuffer buffer) {
                buffer.ReturnBuffer();
                _rawBuffer = null;
            }
        }

        #region IAcquisitionVariable Members

        public IClientSubscription Subscription { get; }

        /// <summary>
        /// Enable this object to take packets from now.
        /// </summary>
        public void ProcessPackets() => BarrierResponse.Validate(ReadVariables()).ForEach(CacheBarrierResponse);

        public DateTime StartTime { get; private set; }

        public TimeSpan SamplingTime { get; private set; }

        #endregion

        #region IVariable<TamValue32[]> Members

        public IVariableInfo Info { get; }

        public bool IsRegular => false;

        /// <summary>
        /// Example with Closed 10, chunk length 4 and no duplicate reduction: i starts at 1, giving
        /// segments 1–4 and 5–8, then a partial segment at 9 of length 1. After that, i skips ahead
        /// to the next index that has data.
        /// </summary>
        public IEnumerable<IVariableSegment<TamValue32[]>> Segments {
            get {
                var buffer = (PacketBuffer)_rawBuffer;
                if (buffer != null && _buffer.Length > 0) {
                    var (_, closedEnd) = buffer.ReduceDuplicates ? (3, 2) : (2, 1);
                    var i = 0;
                    while (i < buffer.Closed - closedEnd) {
                        int j;
                        ++i;
                        while ((j = i + _buffer.Length) <= buffer.Closed) {
                            yield return new RawSegment(new BufferSegment(buffer, i, _buffer.Length));
                            i = j;
                        }

                        if (i < j) {
                            yield return new RawSegment(new BufferSegment(buffer, i, buffer.Closed - i));
                            i = buffer.Closed;
                        }

                        while (i < buffer.Opened && !buffer.HasNext(i)) ++i;
                    }
                }
            }
        }

        #endregion

        public int Count {
            get {
                // Since packets are counted beginning with 0, the current packet count is exactly the number of elapsed packets.
                var count = (int)(_rawBuffer is PacketBuffer buffer && buffer.TryGetMostRecent(out var packet) ? unchecked(packet.PacketCount) : 0);

                // With a record time set, the adjusted count is capped by the native sample count
                // at that time.
                if (count > 0)
                    if (RecordTime != TimeSpan.Zero)
                        return Math.Min(Subscription.NativeSampling.GetCountAt(RecordTime), unchecked(count + _samplesTakenOnStart));
                    else if (_samplesTakenOnStart < 0)
                        return unchecked(count + _samplesTakenOnStart);
                    else return count;
                else return 0;
            }
        }

        public IEnumerator<TamValue32[]> GetEnumerator() => Segments.SelectMany(segment => segment).GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    /// <summary>
    /// Represents a part of the sample buffer. Does not support yielding duplicate packets.
    /// </summary>
    /// <remarks>The bigger the sample size is, the slower this struct performs.</remarks>
    internal struct BufferSegment : IEnumerable<TamValue32[]> {
        readonly Melbenex.TriaLink.Packets.IPacketSender _buffer;
        readonly int _offset, _lengthMask;
        public BufferSegment(Melbenex.TriaLink.Packets.IPacketSender buffer, int offset, int maxCount) {
            // In debug builds, asserts that offset is non-negative and that adding maxCount does
            // not go below it.
            Debug.Assert((uint)offset <= unchecked(offset + maxCount));
            _buffer = buffer;
            _offset = offset;
            // Masking works as a modulo when Length is a power of two: with Length 8, offset 6 and
            // i 3, the index is 9 & 7 = 1.
            _lengthMask = buffer.Length - 1;
            MaxCount = Math.Min((int)buffer.GetLength(1), maxCount);
        }

        public int MaxCount { get; }

        /// <summary>
        /// Two empty segments are equal whatever their buffer or offset.
        /// </summary>
        public bool Equals(BufferSegment obj) => obj.MaxCount == MaxCount && (MaxCount == 0 || obj._offset == _offset && obj._buffer == _buffer);

        public static bool operator ==(BufferSegment a, BufferSegment b) => a.Equals(b);
        public static bool operator !=(BufferSegment a, BufferSegment b) => !a.Equals(b);

        public override int GetHashCode() => unchecked(_buffer.GetHashCode() * 23 + _offset);

        public override bool Equals(object obj) => obj is BufferSegment seg && Equals(seg);

        public System.Collections.Generic.IEnumerator<TamValue32[]> GetEnumerator() {
            for (var i = 0; i < MaxCount; ++i)
                yield return _buffer[(_offset + i) & _lengthMask];
        }

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }
}
