namespace Melbenex.Acquisitions {
	using System;
	using System.Collections.ObjectModel;
	using System.ComponentModel;
	using System.Linq;

	/// <summary>
	/// Read-only view of the variables present at construction, with acquisition and change
	/// notifications delegated to a NotifyAcquisition.
	/// </summary>
	internal class NotifyAcquisition<TBaseAcquisition, TVariable>: ReadOnlyCollection<TVariable>, IAcquisition<TVariable>, INotifyPropertyChanged
		where TBaseAcquisition : IAcquisition<TVariable>
		where TVariable : IVariable
	{
		private readonly NotifyAcquisition<TBaseAcquisition> _coreAcquisition;

		public NotifyAcquisition(TBaseAcquisition acquisition)
			: base(acquisition.ToArray()) {
			if (acquisition == null)
				throw new ArgumentNullException(nameof(acquisition));

			_coreAcquisition = new NotifyAcquisition<TBaseAcquisition>(acquisition);
		}

		public void Dispose() => _coreAcquisition.Dispose();

		protected TBaseAcquisition Acquisition => _coreAcquisition.Acquisition;

		public bool Acquire(TimeSpan duration) => _coreAcquisition.Acquire(duration);

		public void Disable() => _coreAcquisition.Disable();

		/// <summary>
		/// Handlers are stored on the inner instance, so events raised there reach subscribers of
		/// this wrapper.
		/// </summary>
		public event PropertyChangedEventHandler PropertyChanged {
			add { _coreAcquisition.PropertyChanged += value; }
			remove { _coreAcquisition.PropertyChanged -= value; }
		}
	}
}
