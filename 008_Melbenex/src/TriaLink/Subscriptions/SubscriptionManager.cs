using System;
using System.IO;
using Melbenex.TriaLink.Groups;
using Melbenex.TriaLink.Packets;
using Melbenex.Utilities;
using Melbenex.TriaLink.Adapter;

namespace Melbenex.TriaLink.Subscriptions {
	/// <summary>
	/// Manages the subscriptions of a TriaLink.
	/// </summary>
	sealed partial class SubscriptionManager : ISubscriptionManager, IDisposable {

		/// <summary>
		/// Gets the maximum number of subscription values.
		/// </summary>
		public const UInt32 MaxSubscriptionValues = 5;

		/// <exclude/>
		public const ushort MaxDownsampling = UInt16.MaxValue;

		/// <summary>
		/// Ids are bytes, so 255 slots cover ids 0 to 254; id 255 is never handed out.
		/// </summary>
		Subscription[] mSubscriptions = new Subscription[255];

		/// <exclude/>
		public void Dispose() {
		}

		/// <exclude/>
		internal Subscription this[byte subscriptionId] => mSubscriptions[subscriptionId];

		/// <exclude/>
		public TriaLinkProtocol TriaLink => AssociatedProtocol;

		#region problem handling

		/// <summary>
		/// Returns the lowest unused subscition ID.
		/// </summary>
		/// <returns>lowest unused subscition ID.</returns>
		internal byte ReserveSubscriptionId() {

			// Find the next free subscription ID.
			for(byte id = 0; id < mSubscriptions.Length; id++) {
				// Returns the lowest free id, so ids freed by Unregister are reused first.
				if(mSubscriptions[id] == null) {
					return id;
				}
			}

			// Thrown once all 255 slots are taken.
			throw new InvalidOperationException(SubscriptionIdsExausted);
		}

		#endregion

		/// <summary>
		/// Registers a subscription.
		/// </summary>
		/// <param name="subscription"><see cref="Subscription"/></param>
		/// <exclude/>
		internal void Register(Subscription subscription) {

			// Overwrites any subscription already stored under the same id without a check.
			mSubscriptions[subscription.Id] = subscription;
		}

		/// <summary>
		/// Unregisters a subscription.
		/// </summary>
		/// <param name="subscription"><see cref="Subscription"/></param>
		/// <exclude/>
		internal void Unregister(Subscription subscription) {

			mSubscriptions[subscription.Id] = null;
		}

		/// <summary>
		/// Subscribes to TriaLink's native register access signalling.
		/// </summary>
		/// <param name="publisher">Publisher used for this subscription.</param>
		/// <param name="speed">Speed the publisher shall publish.</param>
		/// <param name="downsampling">Factor to run down the subscription speed.</param>
		/// <param name="subscribers">An array of <see cref="Subscriber"/>s.</param>
		/// <returns>A new <see cref="Subscription"/>.</returns>
		public Subscription Subscribe(Publisher publisher, SubscriptionSpeed speed, ushort downsampling, params Subscriber[] subscribers) {
			return Subscribe(null, publisher, speed, downsampling, subscribers);
		}

		/// <summary>
		/// Subscribes to TriaLink's native register access signalling.
		/// </summary>
		/// <param name="subscriptionChunkCallback">Subscription chunk callback, may be null.</param>
		/// <param name="publisher">Publisher used for this subscription.</param>
		/// <param name="speed">Speed the publisher shall publish.</param>
		/// <param name="downsampling">Factor to run down the subscription speed.</param>
		/// <param name="subscribers">An array of <see cref="Subscriber"/>s.</param>
		/// <returns>A new <see cref="Subscription"/>.</returns>
		public Subscription Subscribe(SubscriptionChunkHandler subscriptionChunkCallback, Publisher publisher, SubscriptionSpeed speed, ushort downsampling, params Subscriber[] subscribers) {
			return Subscription.Create(this, subscriptionChunkCallback, publisher, TriaLinkEndpointType.DownlinkRegisterAccess, speed, downsampling, subscribers);
		}

		/// <summary>
		/// Subscribes to TriaLink's native register access signalling.
		/// </summary>
		/// <param name="subscriptionChunkCallback">Subscription chunk callback, may be null.</param>
		/// <param name="publisher">Publisher used for this subscription.</param>
		/// <param name="destinationEndpoint"><see cref="TriaLinkEndpointType"/>.</param>
		/// <param name="speed"><see cref="SubscriptionSpeed"/>.</param>
		/// <param name="downsampling">Factor to run down the subscription <paramref name="speed"/>.</param>
		/// <param name="subscribers">An array of <see cref="Subscriber"/>s.</param>
		/// <returns>A new <see cref="Subscription"/>.</returns>
		public Subscription Subscribe(SubscriptionChunkHandler subscriptionChunkCallback, Publisher publisher, TriaLinkEndpointType destinationEndpoint, SubscriptionSpeed speed, ushort downsampling, params Subscriber[] subscribers) {
			return Subscription.Create(this, subscriptionChunkCallback, publisher, destinationEndpoint, speed, downsampling ,subscribers);
		}

		/// <exclude/>
		public Publisher CreatePublisher(TriaLinkStation station, UInt32[] registerOffsets) {

			Publisher s = new Publisher();

			// creates the port
			s.Create(station, registerOffsets);

			return s;
		}

		/// <exclude/>
		public Subscriber CreateSubscriber(UInt32 timestampRegisterOffset, TriaLinkStation participant, params UInt32[] registerOffsets) {

			Subscriber s = new Subscriber();
			s.Create(timestampRegisterOffset, participant, registerOffsets);

			return s;
		}

		private const String SubscriptionIdsExausted = "Subscription IDs are exausted.";

		#region service interface

		/// <exclude/>
		public void ResetAny() {
			// Resets only foreign subscriptions, leaving this client's own.
			ResetSubscriptions(false, false, false, true);
		}

		/// <exclude/>
		public void ResetOwn() {
			// Resets only this client's own subscriptions.
			ResetSubscriptions(false, false, true, false);
		}

		#endregion
	}
}
