namespace Melbenex.Acquisitions {
	using System;
	using System.Collections.Generic;
	using System.Linq;

	/// <summary>
	/// Truncates a segment to a duration, rounded up to whole sampling intervals.
	/// </summary>
	internal class LimitingSegment<TSegment, T>: IVariableSegment<T>
		where TSegment : IVariableSegment<T>
	{
		public LimitingSegment(TSegment segment, TimeSpan duration) {
			this.Segment = segment;
			this.Duration = duration.RoundUp(segment.SamplingTime);
		}

		protected TSegment Segment { get; }
		protected TimeSpan Duration { get; }
		public TimeSpan SamplingTime => this.Segment.SamplingTime;
		public DateTime StartTime => this.Segment.StartTime;
		/// <summary>
		/// Example: a 25 ms duration at 10 ms sampling rounds up to 30 ms, giving 3 samples.
		/// </summary>
		public int Count => (int)(this.Duration.Ticks / this.Segment.SamplingTime.Ticks);

		/// <summary>
		/// Take stops early if the wrapped segment holds fewer samples than Count.
		/// </summary>
		public IEnumerator<T> GetEnumerator() => this.Segment.Take(this.Count).GetEnumerator();

		System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() => this.GetEnumerator();
	}
}
