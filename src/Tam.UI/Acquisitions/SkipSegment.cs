namespace Melbenex.Acquisitions {
	using System.Collections.Generic;
	using System.Linq;
	using System;

	/// <summary>
	/// Drops the leading part of a segment, rounded up to whole sampling intervals, and moves the
	/// start time forward by the same amount.
	/// </summary>
	internal class SkipSegment<T, TSeg>: IVariableSegment<T> where TSeg : IVariableSegment<T> {
		private readonly TSeg _variable;
		private readonly TimeSpan _duration;

		internal SkipSegment(TSeg variable, TimeSpan duration) {
			this._variable = variable;
			this._duration = duration.RoundUp(variable.SamplingTime);
		}

		protected TSeg Variable => this._variable;
		public DateTime StartTime => this._variable.StartTime + this._duration;
		public TimeSpan SamplingTime => this._variable.SamplingTime;
		/// <summary>
		/// Example: skipping 25 ms at 10 ms sampling rounds to 30 ms and removes 3 samples;
		/// skipping beyond the end makes Count negative.
		/// </summary>
		public int Count => this._variable.Count - (int)(this._duration.Ticks / this.SamplingTime.Ticks);

		/// <summary>
		/// The cast makes Skip run on the segment as a sequence of T.
		/// </summary>
		public IEnumerator<T> GetEnumerator() => ((IVariableSegment<T>)this._variable).Skip((int)(this._duration.Ticks / this.SamplingTime.Ticks)).GetEnumerator();

		System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() => this.GetEnumerator();
	}
}
