/*
 * Creates and enables the event subscription that carries the device's state publications. The
 * subscription comes from the network manager's SubscribeEvent for the device's EventPublisher;
 * TAM112 devices only enable it, while other devices also run EnableObservationSubscription after
 * enabling.
 */
using Melbenex.Exceptions;
using Melbenex.Tam.Messages;
using Melbenex.Tam.Registers;
using Melbenex.Tam.Subscriptions;
using Melbenex.TriaLink;
using Melbenex.TriaLink.Registers;

namespace Melbenex.Tam.Requests
{
    sealed partial class ObservationFactory
    {
        public IClientSubscription CreateAndEnableSubscription()
        {
            var observationSubscription = device.Network.NetworkManager.SubscribeEvent(
                device.EventPublisher);

            if (device.IsTam112())
            {
                observationSubscription.Enable();
            }
            else
            {
                observationSubscription.Enable();
                EnableObservationSubscription();
            }
            return observationSubscription;
        }
    }
}
