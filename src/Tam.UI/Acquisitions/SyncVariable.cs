/*
 * Presents a source variable resampled onto the common grid of its SyncData owner. Each
 * acquisition calls OnAcquire, Buffer while the set still waits for data, Prepare once the start
 * is known, then Update, which fixes the sequence to enumerate. Enumeration lazily yields the
 * samples, with padding for the grid points between them and after them up to the owner's end
 * time. As a side effect it records segment runs in SyncInfo, plus the start time and padding
 * value the next acquisition continues from.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using Melbenex.Collections;

namespace Melbenex.Acquisitions
{
    /// <summary>
    /// A synchronized variable.
    /// </summary>
    internal sealed class SyncVariable<T> : ISynchronizedVariable<T>, ISyncVariable
    {
        readonly IVariable<T> _variable;
        /// <summary>
        /// Samples that Buffer gathers during one acquisition call while the set waits for data;
        /// OnAcquire resets it to null.
        /// </summary>
        IVariable<T> _buffer;
        /// <summary>
        /// The sequence that enumeration reads: the buffer followed by the source, or the source
        /// alone. Update sets it.
        /// </summary>
        IVariable<T> _concatVariable;
        readonly SyncData _owner;
        readonly bool _fillWithDefault;
        T _paddingValue;
        /// <summary>
        /// The padding value and grid position where the previous complete enumeration stopped; the
        /// next acquisition takes them over.
        /// </summary>
        T _nextPaddingValue;
        DateTime _nextStartTime;
        /// <summary>
        /// False on the first take after Prepare, when the padding value comes from the first
        /// sample instead of being carried over.
        /// </summary>
        bool _isSubsequentTake;
        /// <summary>
        /// Set once an enumeration has run to its end; while it is false, enumeration adds segment
        /// runs to SyncInfo.
        /// </summary>
        bool _isEnumerated;
        /// <summary>
        /// How many grid steps one source sample spans.
        /// </summary>
        int _rate;

        /// <summary>
        /// Creates a synchronous variable.
        /// </summary>
        public SyncVariable(SyncData owner, IVariable<T> variable, T defaultValue, bool fillWithDefault)
        {
            _variable = variable;
            _owner = owner;
            var samplingTime = variable.SamplingTime;
            // Zero or negative sampling times are rejected. SyncInfo keeps the source's own
            // sampling time, not the grid.
            if (samplingTime <= new TimeSpan())
            {
                throw new ArgumentException("Variable sampling time must be above zero", nameof(variable));
            }
            SyncInfo = new SyncInfo(this, samplingTime);
            _fillWithDefault = fillWithDefault;
            _paddingValue = defaultValue;
        }

        void EnsureValuesEnumeratedInternal()
        {
            if (!_isEnumerated)
            {
                // Enumerates only for the side effects: segment runs, next start time and next
                // padding value.
                foreach (var _ in this) { }
            }
        }

        internal IVariable<T> Original => _variable;

        internal int OriginalCount => _buffer is null ? _variable.Count : _buffer.Count + _variable.Count;

        internal void OnAcquire()
        {
            _buffer = null;
            // On later acquisitions, the previous take is first enumerated to its end so that its
            // final padding value and position are known. After a cancelled Update the call counts
            // as a first one again.
            if (AcquireCalled)
            {
                EnsureValuesEnumeratedInternal();
                _paddingValue = _nextPaddingValue;
                _isSubsequentTake = true;
            }
            else
            {
                SyncInfo.ForceCompleteConsumption = false;
                AcquireCalled = true;
            }
        }

        internal void Buffer()
        {
            var variable = _variable;
            // An empty source adds nothing. Otherwise its samples are copied into a BufferVariable
            // and appended to the earlier buffered data.
            if (variable.Count > 0)
            {
                var buffer = new BufferVariable<T>();
                buffer.Fill(_variable);
                if (_buffer is null)
                {
                    _buffer = buffer;
                }
                else
                {
                    _buffer = _buffer.Concat(buffer);
                }
                SyncInfo.ForceCompleteConsumption = true;
            }
        }

        internal void Prepare()
        {
            _nextStartTime = _owner.StartTime;
            _isSubsequentTake = false;
            SyncInfo.Clear();
        }

        /// <summary>
        /// While data is buffered, the earliest buffered sample gives the start.
        /// </summary>
        internal DateTime GetStartTime() => _buffer is null ? _variable.StartTime : _buffer.StartTime;

        internal void Update(bool cancel)
        {
            if (cancel)
            {
                AcquireCalled = false;
            }
            else
            {
                _concatVariable = _buffer is null ? _variable : _buffer.Concat(_variable);
                // Integer ratio of the source sampling time to the grid; a 30 ms source on a 10 ms
                // grid gives 3.
                _rate = (int)(SyncInfo.SamplingTime.Ticks / SamplingTime.Ticks);
                StartTime = _nextStartTime;
                _isEnumerated = false;
            }
        }

        internal bool AcquireCalled { get; private set; }

        void ISyncVariable.EnsureValuesEnumerated() => EnsureValuesEnumeratedInternal();

        void ISyncVariable.ResetValuesEnumerated() => _isEnumerated = false;

        /// <inheritdoc />
        public SyncInfo SyncInfo { get; }

        /// <inheritdoc />
        public DateTime StartTime { get; private set; }

        /// <inheritdoc />
        public TimeSpan SamplingTime => _owner.SamplingTime;

        /// <inheritdoc />
        public IVariableInfo Info => _variable.Info;

        /// <inheritdoc />
        public bool IsRegular => true;

        /// <inheritdoc />
        public IEnumerable<IVariableSegment<T>> Segments => this.Singleton();

        /// <inheritdoc />
        [SuppressMessage("Microsoft.Performance", "CA1818", Justification = "Complexity of Count with a generic enumerator is examined in BufferVariable.Count. And it doesn't depend on the context of the enumerator.")]
        public int Count
        {
            // Enumerates the whole sequence, padding included, so it costs a full pass and has the
            // same side effects as enumeration.
            get
            {
                var count = 0;
                using (var enumerator = GetEnumerator())
                {
                    while (enumerator.MoveNext()) count++;
                }
                return count;
            }
        }

        /// <inheritdoc />
        public IEnumerator<T> GetEnumerator()
        {
            var time = StartTime;
            // StartTime stays default until the first uncancelled Update; until then nothing is
            // yielded.
            if (time == default)
            {
                yield break;
            }
            var variableRate = _variable.SamplingTime;
            var segments = _concatVariable.Segments;
            // On the first take, unless filling with the default, the first source sample becomes
            // the padding value, so the gaps before the data repeat it.
            if (!_isSubsequentTake)
            {
                var firstSegment = segments.First();
                if (!_fillWithDefault && firstSegment.Any())
                {
                    _paddingValue = firstSegment.First();
                }
            }
            var paddingValue = _paddingValue;
            var endtime = _owner.EndTime;

            using (var outerEnumerator = segments.GetEnumerator())
            {
                while (outerEnumerator.MoveNext())
                {
                    var variable = outerEnumerator.Current;
                    int count;
                    using (var innerEnumerator = variable.GetEnumerator())
                    {
                        if (innerEnumerator.MoveNext())
                        {
                            count = 1;
                            // Fills the grid points between the current position and the segment
                            // start; a segment 20 ms ahead on a 10 ms grid adds two padding
                            // values.
                            for (var i = (variable.StartTime - time).Ticks / SamplingTime.Ticks; i > 0; i--)
                            {
                                time += SamplingTime;
                                yield return paddingValue;
                            }
                            for (; ; )
                            {
                                var t = innerEnumerator.Current;
                                if (!_fillWithDefault)
                                {
                                    paddingValue = t;
                                }
                                // The last sample of a segment takes one grid step with no padding
                                // after it; the next segment's leading gap fills the rest.
                                if (!innerEnumerator.MoveNext())
                                {
                                    time += SamplingTime;
                                    yield return t;
                                    break;
                                }
                                count++;
                                // Other samples advance by the source sampling time and are
                                // followed by rate minus one padding values. At rate 3, samples a
                                // and b give a, p, p, b, where p holds the latest sample unless
                                // filling with the default.
                                time += variableRate;
                                yield return t;
                                for (var j = _rate; j > 1; j--)
                                {
                                    yield return paddingValue;
                                }
                            }
                        }
                        else
                        {
                            count = 0;
                        }
                    }
                    // Runs are recorded with the source's start time and sample count, and only on
                    // the first pass after Update or Clear.
                    if (!_isEnumerated)
                    {
                        SyncInfo.Add(new SyncSegment(variable.StartTime, count));
                    }
                }
            }
            // Pads until the position passes the owner's end time, the latest end in the set.
            while (time <= endtime)
            {
                time += SamplingTime;
                yield return paddingValue;
            }
            // These are saved only when enumeration completes; a partial enumeration leaves them
            // unchanged.
            _nextPaddingValue = paddingValue;
            _nextStartTime = time;
            _isEnumerated = true;
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() => GetEnumerator();
    }
}
