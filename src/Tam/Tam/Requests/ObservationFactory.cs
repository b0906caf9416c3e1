using System.Linq;
using Melbenex.TriaLink;
using Melbenex.Tam.Subscriptions;

namespace Melbenex.Tam.Requests {

	/// <summary>
	/// Provides <see cref="IClientSubscription"/>-instances for observation of a device.
	/// </summary>
	internal sealed class ObservationFactory {
		private readonly DeviceStateObserver _observer;

		private readonly ISubscribable _trigger;

		private readonly IPublisher _publisher;

		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="observer">The device state observer that will be using the subscription.</param>
		public ObservationFactory(DeviceStateObserver observer) {
			_observer = observer;

			// The first signal acts as the trigger, and all signals are published together with
			// each notification.
			var signalRegisters = observer.Device.Reg.GetObservationSignals().ToArray();

			// Each of the three registers must exist, otherwise the subscription would be missing
			// data.
			if (signalRegisters.Any(s => s == null)) {
				throw new TamException("Device is missing one of the merged state, merged error or request registers.");
			}

			_trigger = signalRegisters[0];
			ISubscribable[] signals = signalRegisters;
			_publisher = new Publisher(signals);
		}

		/// <summary>
		/// Creates an enabled subscription.
		/// </summary>
		/// <returns>The <see cref="IClientSubscription"/>.</returns>
		public IClientSubscription CreateAndEnableSubscription() {
			var subscription = _observer.Device.Station.Link.SubscriptionManager.SubscribeEvent<ObservationHandler>(
				_observer,
				SubscriptionNotification.OnPacketsAvailable,
				_publisher);
			// Notifications fire when the trigger register rises above 0x3FFFFFF.
			subscription.Enable(
				PublicationCommand.AboveLevel,
				_trigger, (TamValue32)0x3FFFFFF);
			return subscription;
		}
	}
}
