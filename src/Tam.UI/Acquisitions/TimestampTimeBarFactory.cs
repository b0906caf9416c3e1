/*
 * Builds a time axis whose values are absolute seconds from the clock rather than offsets from
 * zero. The data's start time is converted by the clock, narrowed to TamValue32, and its unsigned
 * 32-bit value is multiplied by the clock tick length; each sample then adds its index times the
 * sampling period. Empty data yields no values.
 */
using System;
using System.Collections.Generic;
using Melbenex.Collections;
using Melbenex.Tam.Acquisitions;
using Melbenex.TriaLink;

namespace Melbenex.Acquisitions {

	/// <summary>
	/// Specifies a contract for a factory that provides a time bar
	/// of an acquired variable.
	/// </summary>
	/// <seealso cref="SecondsTimeBarInfo"/>
	[Dict]
	internal sealed class TimestampTimeBarFactory : IVariableFactory {
		private readonly ITamClock _clock;
		public TimestampTimeBarFactory(ITamClock clock) => _clock = clock;
		public IVariable Create(IVariable variable) => new TimestampTimeBar(_clock, variable);

		#region Classes

		private sealed class TimestampTimeBar : IVariable, Melbenex.Collections.IReadOnlyCollection {
			private readonly ITamClock _clock;
			private readonly IVariable _data;

			public TimestampTimeBar(ITamClock clock, IVariable data) {
				_clock = clock;
				_data = data;
			}

			public TimeSpan SamplingTime => ((IVariableSegment)_data).SamplingTime;
			public DateTime StartTime => ((IVariableSegment)_data).StartTime;
			public IVariableInfo Info => SecondsTimeBarInfo.Default;
			public int Count => _data.Count;

			System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() => GetEnumerator();

			public IEnumerator<double> GetEnumerator() {
				var count = Count;
				if (count > 0) {
					var time = ((IVariableSegment)_data).StartTime;
					var timestamp = _clock.GetTriaLinkTime(time);
					var uint32Timestamp = (TamValue32)timestamp;
					var samplingTime = SamplingTime.TotalSeconds;
					// E.g. a value of 1000 with a 1 ms tick gives a start of 1.0 s.
					var start = (double)uint32Timestamp.AsUInt32 * _clock.TickTime.TotalSeconds;
					for (var i = 0; i < count; i++) {
						// Multiplied per index rather than accumulated, e.g. 10 ms sampling from
						// 1.0 gives 1.0, 1.01, 1.02.
						yield return start + i * samplingTime;
					}
				}
			}
		}
		#endregion Classes
	}
}
