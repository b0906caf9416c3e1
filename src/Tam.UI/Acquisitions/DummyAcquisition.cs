namespace Melbenex.Acquisitions {
	using System;
	using System.Collections.Generic;
	using System.Collections.ObjectModel;
	using System.Linq;

	/// <summary>
	/// Fixed acquisition whose variables are snapshotted at construction; it never acquires more
	/// data, so it cannot be extended.
	/// </summary>
	internal sealed class DummyAcquisition<TVariable>: ReadOnlyCollection<TVariable>, IProlongingAcquisition<TVariable>
		where TVariable : IVariable
	{
		public DummyAcquisition(IEnumerable<TVariable> data): base(data.ToArray()) { }

		/// <summary>
		/// The limit is the duration of the first variable only; with no variables it is zero.
		/// </summary>
		public TimeSpan TimeLimit => Count > 0 ? ((IVariableSegment)this[0]).Duration() : TimeSpan.Zero;

		public bool Acquire(TimeSpan duration) => false;

		public void Disable() { }

		public void Dispose() { }
	}
}
