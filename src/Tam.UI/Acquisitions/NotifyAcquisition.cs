namespace Melbenex.Acquisitions {
	using System;
	using System.ComponentModel;

	/// <summary>
	/// Forwards acquisition calls and raises PropertyChanged for "Item" after every Acquire,
	/// whether or not it returned true.
	/// </summary>
	internal class NotifyAcquisition<TBaseAcquisition>: IAcquisition, INotifyPropertyChanged
		where TBaseAcquisition : IAcquisition
	{
		public NotifyAcquisition(TBaseAcquisition acquisition) { this.Acquisition = acquisition; }

		public TBaseAcquisition Acquisition { get; }

		/// <summary>
		/// One shared args instance, since the property name never changes.
		/// </summary>
		private static readonly PropertyChangedEventArgs Args = new PropertyChangedEventArgs("Item");

		public bool Acquire(TimeSpan duration) {
			var result = this.Acquisition.Acquire(duration);
			this.PropertyChanged?.Invoke(this, Args);
			return result;
		}

		public void Disable() {
			this.Acquisition.Disable();
		}

		public void Dispose() => this.Acquisition.Dispose();

		public event PropertyChangedEventHandler PropertyChanged;
	}
}
