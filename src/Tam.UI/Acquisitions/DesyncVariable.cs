/*
 * Re-expresses a synchronized variable at its SyncInfo sampling time, cut into DesyncSegments
 * aligned with the SyncInfo segments. Update rebuilds that list from scratch; enumeration returns
 * the single segment directly, or passes several through RegularizeToNaN. Count walks the
 * enumerator, so each read costs a full pass.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Melbenex.Collections;

namespace Melbenex.Acquisitions {

	internal sealed class DesyncVariable : IVariable<double>, ISegmentedVariable<IVariableSegment<double>> {
		private readonly ISynchronizedVariable<double> _variable;
		private readonly IList<IVariableSegment<double>> _segments = new List<IVariableSegment<double>>();

		public DesyncVariable(ISynchronizedVariable<double> variable) => _variable = variable;

		internal void Update() {
			_segments.Clear();
			var incoming = (IVariableSegment<double>)_variable;
			var start = _variable.StartTime;
			var variableSampling = _variable.SamplingTime;
			var variableCount = incoming.Count;
			var syncInfo = _variable.SyncInfo;
			var targetSampling = syncInfo.SamplingTime;
			// E.g. 10 ms sync sampling over 1 ms variable sampling means 10 source samples per
			// target sample.
			var targetRatio = (int)(syncInfo.SamplingTime.Ticks / variableSampling.Ticks);
			var skipCount = 0;
			var offset = false;
			foreach (var segment in syncInfo.Segments) {
				var segStart = segment.StartTime;
				if (!offset) {
					// Set start with lesser outside than inside
					var overrun = (start - segStart).Ticks % targetSampling.Ticks;
					if (overrun < 0) {
						skipCount = (int)(-overrun / variableSampling.Ticks);
						start = new DateTime(start.Ticks - overrun);
					} else if (overrun > 0) {
						skipCount = (int)((targetSampling.Ticks - overrun) / variableSampling.Ticks);
						start = new DateTime(start.Ticks + targetSampling.Ticks - overrun);
					}
					offset = true;
				}
				var segCount = segment.Count;
				// A later segment start skips source samples up to it; an earlier one drops the
				// target samples already passed.
				if (segStart > start) {
					skipCount += (int)((segStart - start).Ticks / variableSampling.Ticks);
					start = segStart;
				} else if (segStart < start) {
					segCount -= (int)((start - segStart).Ticks / targetSampling.Ticks);
				}
				// The end uses the segment's full count, not the trimmed segCount.
				var end = segStart + AcquisitionExtensions.Multiply(targetSampling, segment.Count);
				if (end >= start) {
					var takeCount = segCount * targetRatio;
					// Segments are only added while source samples remain, and the take is clamped
					// to what is left.
					if (variableCount > skipCount) {
						_segments.Add(new DesyncSegment(_variable, start, targetSampling, skipCount, Math.Min(variableCount - skipCount, takeCount)));
					}
					// Advances by the unclamped take so the next segment stays aligned to its own
					// position.
					skipCount += takeCount;
					start += AcquisitionExtensions.Multiply(variableSampling, takeCount);
				}
			}
		}

		public TimeSpan SamplingTime => _variable.SyncInfo.SamplingTime;
		/// <summary>
		/// No segments yields the default DateTime.
		/// </summary>
		public DateTime StartTime => _segments.Count > 0 ? _segments[0].StartTime : default;
		public IVariableInfo Info => _variable.Info;
		public bool IsRegular => _segments.Count <= 1;
		public IEnumerable<IVariableSegment<double>> Segments => _segments;
		public int Count {
			get {
				var count = 0;
				using (var enumerator = GetEnumerator()) {
					while (enumerator.MoveNext()) {
						count++;
					}
				}
				return count;
			}
		}
		public IEnumerator<double> GetEnumerator()
			=> IsRegular
				? (_segments.Count > 0 ? _segments[0].GetEnumerator() : Enumerable.Empty<double>().GetEnumerator())
				: ((IVariable<double>)this).RegularizeToNaN().GetEnumerator();

		System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() => GetEnumerator();
	}
}
