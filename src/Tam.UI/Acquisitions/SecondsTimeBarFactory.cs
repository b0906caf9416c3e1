/*
 * Builds a time axis in seconds for a variable, sharing its count, sampling time and start time,
 * with values 0, one sampling period, two periods and so on. Info always reports
 * SecondsTimeBarInfo.Default.
 */
using System;
using Melbenex.Collections;

namespace Melbenex.Acquisitions {

	/// <summary>
	/// Specifies a contract for a factory that provides a time bar
	/// of an acquired variable.
	/// </summary>
	/// <seealso cref="SecondsTimeBarInfo"/>
	[Dict]
	internal sealed class SecondsTimeBarFactory : IVariableFactory {
		public IVariable Create(IVariable variable) => new SecondsTimeBar(variable);

		#region Classes

		private sealed class SecondsTimeBar : IVariable, Melbenex.Collections.IReadOnlyCollection {
			private readonly IVariable _data;

			public SecondsTimeBar(IVariable data) => _data = data;

			public TimeSpan SamplingTime => ((IVariableSegment)_data).SamplingTime;
			public DateTime StartTime => ((IVariableSegment)_data).StartTime;
			public IVariableInfo Info => SecondsTimeBarInfo.Default;
			public int Count => _data.Count;

			System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() {
				// Count is read once per enumeration.
				var count = Count;
				double time = 0;
				for (var i = 0; i < count; i++) {
					yield return time;
					// Accumulated by addition, e.g. 10 ms sampling gives 0, 0.01, 0.02.
					time += SamplingTime.TotalSeconds;
				}
			}
		}
		#endregion Classes
	}
}
