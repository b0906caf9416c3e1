namespace Melbenex.Acquisitions {
	using System;

	/// <summary>
	/// Notifying acquisition that also forwards the time limit of the wrapped acquisition.
	/// </summary>
	internal sealed class ProlongingNotifyAcquisition<TVariable>: NotifyAcquisition<IProlongingAcquisition<TVariable>, TVariable>, IProlongingAcquisition<TVariable>
		where TVariable : IVariable {
		public ProlongingNotifyAcquisition(IProlongingAcquisition<TVariable> acquisition)
			: base(acquisition) { }

		public TimeSpan TimeLimit => this.Acquisition.TimeLimit;
	}
}
