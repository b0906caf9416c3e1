namespace Melbenex.Acquisitions {
	using System;
	using System.Collections.Generic;
	using System.Linq;

	/// <summary>
	/// Placeholder variable with no samples that keeps the timing and info of a template when one
	/// is given.
	/// </summary>
	internal sealed class EmptyVariable<T>: IVariable<T> {
		public EmptyVariable(IVariable<T> template) {
			if (template != null) {
				this.SamplingTime = ((IVariableSegment)template).SamplingTime;
				this.StartTime = ((IVariableSegment)template).StartTime;
				this.Info = ((IVariable)template).Info;
			} else
				this.Info = VariableInfo.Empty;
		}

		public bool IsRegular => true;

		/// <summary>
		/// Reports itself as its single segment, so callers iterating segments see exactly one
		/// empty segment.
		/// </summary>
		public IEnumerable<IVariableSegment<T>> Segments {
			get {
				yield return this;
			}
		}

		public IVariableInfo Info { get; }
		public TimeSpan SamplingTime { get; }
		public DateTime StartTime { get; }
		public int Count => 0;

		public IEnumerator<T> GetEnumerator() => Enumerable.Empty<T>().GetEnumerator();

		System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() => this.GetEnumerator();
	}
}
