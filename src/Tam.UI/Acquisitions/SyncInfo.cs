/*
 * Records, for one synchronized variable, the runs of its own samples that the last enumeration
 * covered, as start time and count in the variable's own sampling time. SyncVariable adds a run
 * per source segment while it enumerates, so reading Segments first forces a complete enumeration.
 * Clear drops the runs and the enumerated flag, so the next pass records them again.
 */
using System;
using System.Collections.Generic;

namespace Melbenex.Acquisitions
{
    internal struct SyncSegment
    {
        public SyncSegment(DateTime startTime, int count)
        {
            StartTime = startTime;
            Count = count;
        }

        public DateTime StartTime { get; }

        public int Count { get; }
    }

    internal sealed class SyncInfo
    {
        readonly ISyncVariable _variable;
        readonly LinkedList<SyncSegment> _segments = new LinkedList<SyncSegment>();

        internal SyncInfo(ISyncVariable variable, TimeSpan baseSamplingTime)
        {
            _variable = variable;
            SamplingTime = baseSamplingTime;
        }

        internal TimeSpan SamplingTime { get; }

        internal bool ForceCompleteConsumption { get; set; }

        internal void Add(SyncSegment segment)
        {
            // Runs must arrive in increasing start order. A run starting at or before the last one
            // is dropped, and a run beginning exactly where the last one ends is merged into it:
            // at 1 ms sampling, 10 samples from 0 ms followed by 5 from 10 ms become one run of
            // 15.
            var node = _segments.Last;
            if (node is object)
            {
                var last = node.Value;
                if (segment.StartTime <= last.StartTime)
                {
                    return;
                }
                var count = last.Count;
                if (last.StartTime + SamplingTime.Multiply(count) == segment.StartTime)
                {
                    node.Value = new SyncSegment(last.StartTime, count + segment.Count);
                    return;
                }
            }
            _segments.AddLast(segment);
        }

        internal IEnumerable<SyncSegment> Segments
        {
            get
            {
                _variable.EnsureValuesEnumerated();
                return _segments;
            }
        }

        internal void CutBefore(DateTime time)
        {
            // Drops leading runs while the run after them starts at or before the given time, so
            // the run containing that time and the final run are kept.
            for (var done = false; !done;)
            {
                var first = _segments.First;
                if (first is object)
                {
                    var next = first.Next;
                    if (next is object)
                    {
                        if (next.Value.StartTime <= time)
                        {
                            _segments.RemoveFirst();
                            continue; // removed a distinct segment
                        }
                    }
                    done = true; // last segment or is fine
                }
                else
                {
                    done = true; // no segments
                }
            }
        }

        internal void Clear()
        {
            _variable.ResetValuesEnumerated();
            _segments.Clear();
        }
    }
}
