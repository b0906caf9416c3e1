using System;
using System.Collections.Generic;
using System.Linq;
using Melbenex.Acquisitions;
using Melbenex.Tam.Subscriptions;
using Melbenex.TriaLink;
using Melbenex.TriaLink.Packets;

namespace Melbenex.Tam.Acquisitions {

    /// <summary>
    /// Exposes one subscription's recorded packets as a raw variable: as a single segment when
    /// sampling was regular, otherwise as a list of regular sub-segments.
    /// </summary>
    class AcquisitionSubscriptionHandler
        : ISubscriptionHandler, IVariable<TamValue32[]>, ISegmentedVariable<IVariableSegment<TamValue32[]>>, IVariableSegment<TamValue32[]> {

        readonly AcquisitionStage _owner;

        BufferSegment _wholeSegment;

        IList<RawSegment> _regularSegments;

        public AcquisitionSubscriptionHandler(AcquisitionStage owner, IClientSubscription subscription) {
            _owner = owner;
            Subscription = subscription;

            var publisher = subscription.Publisher;
            var stationDevice = publisher[0].Station.Device;

            // Stations with a device use its isochronous base period; otherwise the link tick
            // period sets the time base.
            var basePeriodTicks = stationDevice != null
                ? stationDevice.IsochronousBasePeriod.Ticks
                : publisher.Link.TickPeriod.Ticks;

            var speed = publisher.Speed;
            // One sample spans the base period scaled by samples per packet and downsampling,
            // divided by upsampling; for example 1000 ticks * 1 * 4 / 2 gives 2000 ticks.
            SamplingTime = new TimeSpan(basePeriodTicks * speed.SamplesPerPacket * publisher.Downsampling / speed.Upsampling);
        }

        /// <summary>
        /// Total duration of the actually recorded data
        /// </summary>
        internal TimeSpan RecordTime { get; private set; }

        /// <summary>
        /// Called whenever a packed buffer has been filled.
        /// </summary>
        internal void SetRecordTime(bool skipOutdated, DateTime earliestLegal) {
            var packetSender = Subscription.PacketSender;
            var clock = _owner.Clock;

            //
            // Make room in the buffer by removing outdated packets.
            // Remove each empty or to old packet and stop with good.
            //
            for (; ; ) {
                // Packets are dropped from the front only, so the first packet kept sets StartTime
                // and the count still available sets RecordTime.
                var packet = packetSender.Peek;
                if (packet == null)
                    break;

                var time = clock.GetAbsoluteTime(packet.Timestamp());
                if (skipOutdated && time < earliestLegal) {
                    packetSender.Skip(1);
                    continue;
                }

                StartTime = time;

                RecordTime = SamplingTime.Multiply(packetSender.AvailableCount);
                return;
            }

            // No usable packet remains, so start and duration fall back to their empty values.
            StartTime = default(DateTime);
            RecordTime = TimeSpan.Zero;
        }

        internal void EndRecording(TimeSpan duration) {
            var clock = _owner.Clock;
            var packetSender = Subscription.PacketSender;
            // Rounds up so a partial sample period still counts one packet; 25 ticks at 10 ticks
            // per sample gives 3.
            var total = (int)Math.DivRem(duration.Ticks, SamplingTime.Ticks, out long remainder);
            if (remainder != 0)
                total++;

            //
            // Copy the segment just formed to one that preserves the elements in their
            // original buffers. This is done to facilitate the change of the parent
            // acquisition into prolonging mode.
            //
            var wholeSegment = new BufferSegment(packetSender, 0, total);

            //
            // We split the segment into regular ones in order to circumvent sampling
            // irregularities. In normal cases, the entire segment will be regular and
            // therefore associated with this instance. If not, we collect segments
            // for each region.
            //
            int preRegion = 0, count = 0;
            var regionStart = StartTime; // used in case of the first segment in region
            var previousTime = StartTime; // the first packet time can be arbitrarily offset by the caller
            var minOrderDivergence = TimeSpan.Zero;

            // Each gap larger than one sampling period closes the current region and starts a new
            // one at the late packet; smaller or negative steps keep the region open.
            foreach (var packet in packetSender) {
                if (count > 0) {
                    var actualTime = clock.GetAbsoluteTime(packet.Timestamp());
                    var diff = actualTime - previousTime;
                    // An exact one-period step continues the current regular region.
                    if (diff == SamplingTime) {
                        previousTime = actualTime;
                    } else if (diff > SamplingTime) {
                        previousTime = actualTime;
                        if (_regularSegments == null)
                            _regularSegments = new List<RawSegment>();
                        _regularSegments.Add(new RawSegment(regionStart, SamplingTime, new BufferSegment(packetSender, preRegion, count - preRegion)));
                        preRegion = count;
                        regionStart = previousTime;
                    } else {
                        // Time goes backwards. We don't stop acquisition, but at least inform the operator.
                        if (diff < minOrderDivergence) {
                            minOrderDivergence = diff;
                        }
                    }
                }

                count++;

                // Stops after the packets covered by the recording duration, even if more are
                // buffered.
                if (count >= total)
                    break;
            }

            if (minOrderDivergence != TimeSpan.Zero) {
                Melbenex.Diagnostics.Log.Warn("Acquisitions: Unordered packet(s) detected. d=" + -minOrderDivergence);
            }

            // The list exists only after a gap was found, so the last region is added only then;
            // otherwise this instance is the single regular segment.
            if (_regularSegments != null) {
                _regularSegments.Add(new RawSegment(regionStart, SamplingTime, new BufferSegment(packetSender, preRegion, count - preRegion)));
            }

            // Published last so readers skipping the gate only see a finished split.
            System.Threading.Thread.MemoryBarrier();
            _wholeSegment = wholeSegment;
        }

        /// <summary>
        /// Called after every acquisition was done.
        /// </summary>
        /// <remarks>
        /// This is used to make sure no samples are left in the non-prolonging case.
        /// </remarks>
        internal void Reset() {
            var packetSender = Subscription.PacketSender;
            // When prolonging, only the consumed packets are dropped so later data stays buffered;
            // otherwise the buffer is emptied.
            if (_owner.Prolonging) {
                packetSender.Skip(_wholeSegment.MaxCount);
            } else {
                packetSender.Skip(packetSender.AvailableCount);
            }

            _wholeSegment = default(BufferSegment);
            RecordTime = TimeSpan.Zero;
            StartTime = default(DateTime);
            _regularSegments = null;
        }

        public IClientSubscription Subscription { get; }

        /// <summary>
        /// A zero MaxCount means the recording has not been ended yet; the check is repeated under
        /// the owner's gate so EndRecording runs once.
        /// </summary>
        public void ProcessPackets() {
            if (_wholeSegment.MaxCount != 0)
                return;

            lock (_owner.Gate) {
                if (_wholeSegment.MaxCount == 0) {
                    _owner.EndRecording();
                }
            }
        }

        public DateTime StartTime { get; private set; }

        public TimeSpan SamplingTime { get; }

        #region Implementation of IVariable<out TamValue32[]>

        public IVariableInfo Info { get { return VariableInfo.Empty; } }

        #endregion

        #region Implementation of ISegmentedVariable<out IVariableSegment<TamValue32[]>>

        /// <summary>
        /// Readers first force the recording to end so segments and counts reflect the final data.
        /// </summary>
        public bool IsRegular {
            get {
                ProcessPackets();
                return _regularSegments == null;
            }
        }

        public IEnumerable<IVariableSegment<TamValue32[]>> Segments {
            get {
                ProcessPackets();
                if (_regularSegments == null) {
                    yield return this;
                } else {
                    foreach (var segment in _regularSegments) {
                        yield return segment;
                    }
                }
            }
        }

        #endregion

        #region Implementation of IReadOnlyCollection<TamValue32[]>

        public int Count {
            get {
                ProcessPackets();
                return _wholeSegment.MaxCount;
            }
        }

        public IEnumerator<TamValue32[]> GetEnumerator() {
            ProcessPackets();
            return _wholeSegment.GetEnumerator();
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() {
            ProcessPackets();
            return _wholeSegment.GetEnumerator();
        }

        #endregion

    }

    /// <summary>
    /// A window of MaxCount packets starting at a fixed offset in the packet sender, read lazily by
    /// enumerating from the buffer start.
    /// </summary>
    struct BufferSegment : System.Collections.Generic.IEnumerable<TamValue32[]> {
        private readonly IPacketSender _buffer;
        private readonly int _offset;

        public BufferSegment(IPacketSender buffer, int offset, int maxCount) {
            _buffer = buffer;
            _offset = offset;
            MaxCount = maxCount;
        }

        public int MaxCount { get; }

        public bool Equals(BufferSegment obj) {
            return obj._buffer == _buffer && obj._offset == _offset && obj.MaxCount == MaxCount;
        }

        public static bool operator ==(BufferSegment a, BufferSegment b) {
            return a.Equals(b);
        }

        public static bool operator !=(BufferSegment a, BufferSegment b) {
            return !(a == b);
        }

        public override int GetHashCode() {
            return _buffer.GetHashCode() ^ _offset ^ MaxCount;
        }

        public override bool Equals(object obj) {
            return obj is BufferSegment && Equals((BufferSegment)obj);
        }

        public IEnumerator<TamValue32[]> GetEnumerator() {
            int absoluteIndex = -1;
            foreach (var packet in _buffer) {
                // Indices are counted from the buffer start, so packets before the offset are
                // walked and skipped.
                if (++absoluteIndex >= MaxCount + _offset)
                    yield break;

                if (absoluteIndex >= _offset) {
                    yield return packet;
                }
            }
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() {
            return GetEnumerator();
        }

    }

}
