namespace Melbenex.Acquisitions {
	using System;
	using System.Collections.Generic;

	/// <summary>
	/// Shifts a variable segment back in time by <see cref="Offset"/>.
	/// </summary>
	/// <param name="original">The original, unshifted segment.</param>
	/// <param name="offset">The time by which to shift the segment back in time.</param>
	internal partial class OverlaySegment<TOriginal, T>: IVariableSegment<T> where TOriginal : IVariableSegment<T> {
		public OverlaySegment(TOriginal original, TimeSpan offset) {
			this.Original = original;
			this.Offset = offset;
		}

		protected TOriginal Original { get; }
		protected TimeSpan Offset { get; }
		public TimeSpan SamplingTime => this.Original.SamplingTime;
		/// <summary>
		/// Shifting back means subtracting: an offset of 2 s moves a 10:00:05 start to 10:00:03.
		/// </summary>
		public DateTime StartTime => this.Original.StartTime - this.Offset;
		/// <summary>
		/// Only the start time moves; sample count and sampling time are those of the original.
		/// </summary>
		public int Count => this.Original.Count;

		public IEnumerator<T> GetEnumerator() => this.Original.GetEnumerator();

		System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() => this.GetEnumerator();
	}
}
