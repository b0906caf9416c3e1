/*
 * Pulls the values of a synchronized variable one at a time into a fixed-capacity queue, so a
 * trigger predicate can be tested per sample while the most recent window is kept. Prepare must
 * run first, since it sizes the queue and records the start time that TriggerOne and Consume rely
 * on. Both of those read through a lazily created enumerator; CleanUp drops it, so every round
 * restarts enumeration on the wrapped variable.
 */
using System;
using System.Collections.Generic;
using Melbenex.Collections;

namespace Melbenex.Acquisitions {

	internal sealed class CoreTriggerVariable : ISynchronizedVariable<double>, ISegmentedVariable<IVariableSegment<double>>, ITriggerVariable {
		private readonly ISynchronizedVariable<double> _variable;
		private readonly TimeSpan _history;
		private FixedQueue<double> _buffer;
		private DateTime _absoluteStartTime;
		private int _historyCount;
		private IEnumerator<double> _valueEnumerator;

		public CoreTriggerVariable(ISynchronizedVariable<double> variable, TriggerCombination combination, TimeSpan history) {
			_variable = variable;
			_history = history;
			Trigger = combination.DefaultTrigger;
		}

		private void CreateEnumerator() => _valueEnumerator = _variable.GetEnumerator();

		internal void Prepare(TimeSpan duration) {
			// Whole samples of history, e.g. 1 s history at 10 ms sampling gives 100.
			_historyCount = (int)(_history.Ticks / SamplingTime.Ticks);
			// At least one slot, so a duration shorter than one sample still yields a usable
			// queue.
			var bufferSize = Math.Max(1, (int)(duration.Ticks / SamplingTime.Ticks));
			// The queue is kept and cleared when its capacity already matches, and rebuilt
			// otherwise.
			if (_buffer == null || _buffer.Capacity != bufferSize) {
				_buffer = new FixedQueue<double>(bufferSize);
			} else {
				_buffer.Clear();
			}
			_absoluteStartTime = ((IVariableSegment)_variable).StartTime;
			_variable.SyncInfo.Clear();
		}

		internal bool TriggerOne(out bool hasMore) {
			// First call of a round: an empty source reports no trigger and no more values.
			if (_valueEnumerator == null) {
				CreateEnumerator();
				if (!_valueEnumerator.MoveNext()) {
					hasMore = false;
					return false;
				}
			}
			var item = _valueEnumerator.Current;
			// The non-short-circuit & evaluates Trigger on every sample, but a hit only counts
			// once the buffer already holds the history count.
			var touched = _buffer.Count >= _historyCount & Trigger(item);
			_buffer.Enqueue(item);
			hasMore = _valueEnumerator.MoveNext();
			return touched;
		}

		/// <summary>
		/// Appends up to desiredCount values and returns how many were appended. An existing
		/// enumerator is assumed to sit on an unread value, so callers should only reach here after
		/// TriggerOne reported hasMore.
		/// </summary>
		internal int Consume(int desiredCount) {
			bool hasMore;
			if (_valueEnumerator == null) {
				CreateEnumerator();
				hasMore = _valueEnumerator.MoveNext();
			} else {
				hasMore = true;
			}
			var count = 0;
			while (hasMore && count < desiredCount) {
				_buffer.Enqueue(_valueEnumerator.Current);
				hasMore = _valueEnumerator.MoveNext();
				count++;
			}
			return count;
		}

		internal void CleanUp() {
			// Drops sync data older than the first retained sample, then discards the enumerator.
			_variable.SyncInfo.CutBefore(StartTime);
			_valueEnumerator?.Dispose();
			_valueEnumerator = null;
		}

		public SyncInfo SyncInfo => _variable.SyncInfo;
		public Func<double, bool> Trigger { get; set; }
		public TimeSpan SamplingTime => _variable.SamplingTime;
		/// <summary>
		/// Moves forward one sampling period for each value counted in the queue's OverwriteCount,
		/// e.g. 5 at 2 ms shifts it 10 ms.
		/// </summary>
		public DateTime StartTime => _absoluteStartTime + AcquisitionExtensions.Multiply(SamplingTime, _buffer.OverwriteCount);
		public IVariableInfo Info => _variable.Info;
		public bool IsRegular => true;
		public int Count => _buffer.Count;
		public IEnumerator<double> GetEnumerator() => _buffer.GetEnumerator();
		System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() => GetEnumerator();
		public IEnumerable<IVariableSegment<double>> Segments => this.Singleton();
	}
}
