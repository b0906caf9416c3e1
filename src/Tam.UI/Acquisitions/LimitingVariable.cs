namespace Melbenex.Acquisitions {
	using System;
	using System.Collections.Generic;
	using System.Linq;

	/// <summary>
	/// Limits the duration of a variable.
	/// </summary>
	internal sealed class LimitingVariable<T>: LimitingSegment<IVariable<T>, T>, IVariable<T> {
		/// <summary>
		/// The duration is measured from the variable's start time.
		/// </summary>
		public LimitingVariable(IVariable<T> variable, TimeSpan duration)
			: base(variable, duration) { }

		public bool IsRegular {
			get {
				var variable = this.Segment;
				if (variable.IsRegular)
					return true;
				var segment = variable.Segments.First();
				// An irregular variable still counts as regular when its first segment starts with
				// the variable and covers the whole limited duration.
				return segment.StartTime == variable.StartTime && segment.Duration() >= this.Duration;
			}
		}

		public IEnumerable<IVariableSegment<T>> Segments {
			get {
				var variable = this.Segment;
				// Segments starting at or after this time are dropped; a segment straddling it is
				// cut at this point.
				var subSequentTime = variable.StartTime + this.Duration;
				return variable.Segments
					.Where(segment => segment.StartTime < subSequentTime)
					.Select(segment => {
						if (segment.SubsequentTime() > subSequentTime)
							return (IVariableSegment<T>)new LimitingSegment<IVariableSegment<T>, T>(segment, subSequentTime - segment.StartTime);
						return segment;
					});
			}
		}

		public IVariableInfo Info => Segment.Info;
	}
}
