/*
 * Views a range of a source segment at a coarser sampling time: skip _skipCount source samples,
 * take _takeCount, then keep one of every _rate.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Melbenex.Collections;

namespace Melbenex.Acquisitions {
	internal sealed class DesyncSegment : IVariableSegment<double> {
		private readonly IVariableSegment<double> _variable;
		private readonly int _skipCount;
		private readonly int _rate;
		private readonly int _takeCount;

		public DesyncSegment(IVariableSegment<double> variable, DateTime startTime, TimeSpan samplingTime, int skipCount, int takeCount) {
			_variable = variable;
			SamplingTime = samplingTime;
			StartTime = startTime;
			_takeCount = takeCount;
			_skipCount = skipCount;
			// Source samples per target sample, e.g. 10 ms over 1 ms gives 10; samplingTime is
			// assumed to be a multiple of the source's.
			_rate = (int)(samplingTime.Ticks / ((IVariableSegment)variable).SamplingTime.Ticks);
		}

		public DateTime StartTime { get; }
		public TimeSpan SamplingTime { get; }
		/// <summary>
		/// Integer division, e.g. 95 taken at rate 10 gives 9.
		/// </summary>
		public int Count => _takeCount / _rate;

		public IEnumerator<double> GetEnumerator() {
			var skipped = _skipCount > 0 ? _variable.Skip(_skipCount) : _variable;
			// Take is skipped when skip plus take reaches exactly the end of the source.
			var crop = _skipCount + _takeCount == _variable.Count ? skipped : skipped.Take(_takeCount);
			var sampled = _rate == 1 ? crop : crop.Sample(_rate);
			return sampled.GetEnumerator();
		}

		System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() => GetEnumerator();
	}
}
