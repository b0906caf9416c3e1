/*
 * Serves as the entry point for creating subscriptions on one TamLink. It checks that each
 * publisher and subscriber belongs to this link, then hands the work to Subscription.Create,
 * ClientSubscription, EventSubscription or SubscriptionGroup. Subscriptions created with
 * registration add themselves through Register and remove themselves through Unregister. The
 * dictionary is used as a set, and Reset drains it by unsubscribing and disposing each entry. The
 * manager also owns a single above-normal-priority synchronization context, which event
 * subscriptions use to deliver packets. Dispose releases that context and the protocol-level
 * subscription manager.
 */
namespace Melbenex.Tam.Subscriptions {
	using System;
	using System.Collections.Generic;
	using System.Linq;
	using Melbenex.Diagnostics;
	using Melbenex.Threading;
	using Melbenex.TriaLink;
	using Melbenex.TriaLink.Packets;

	internal sealed class SubscriptionManager : ISubscriptionManager {

		/// <summary>
		/// The default monitoring dequeue chunk size.
		/// </summary>
		internal const int DefaultDequeueChunkSize = 500;

		/// <summary>
		/// The default monitoring downsampling, which is downsampling 1 (is no downsampling).
		/// </summary>
		internal const ushort DefaultDownsampling = 1;

		/// <summary>
		/// The default event bufferCapacity
		/// </summary>
		public const int DefaultEventCapacity = 1000;

		bool _disposed;

		/// <summary>
		/// Accepts only the concrete Subscriber type. Its station's link is compared with
		/// Link.Protocol, the Tria-Link object under this TamLink, not with the TamLink itself.
		/// </summary>
		Subscriber CheckSubscriber(ISubscriber subscriber) {
			if (!(subscriber is Subscriber tamSubscriber)) {
				throw new ArgumentException("This manager accepts only TAM subscriber", nameof(subscriber));
			}
			if (tamSubscriber.TriaLinkStation.Link != Link.Protocol) {
				throw new ArgumentException("Subscriber must belong to the same Tria-Link as the subscription manager", nameof(subscriber));
			}
			return tamSubscriber;
		}

		/// <summary>
		/// Every subscriber is checked before anything is created, so a bad entry at any index
		/// leaves no registered subscription behind. The result is registered and uses the
		/// DataLogging purpose.
		/// </summary>
		public ISubscription Subscribe(IPublisher publisher, params ISubscriber[] subscribers) {
			var tamSubscribers = new Subscriber[subscribers.Length];
			CheckPublisher(publisher);
			if (subscribers.Length < 1) {
				throw new ArgumentException("A subscription needs at least one subscriber", nameof(subscribers));
			}
			for (var i = 0; i < subscribers.Length; i++) {
				tamSubscribers[i] = CheckSubscriber(subscribers[i]);
			}
			var subscription = Subscription.Create(this, true, SubscriptionPurpose.DataLogging, publisher, tamSubscribers);
			return subscription;
		}

		/// <summary>
		/// Same steps as the data-logging overload, but EventTracking makes ChooseEndpoint always
		/// pick endpoint One.
		/// </summary>
		public ISubscription SubscribeEvent(IPublisher publisher, params ISubscriber[] subscribers) {
			var tamSubscribers = new Subscriber[subscribers.Length];
			CheckPublisher(publisher);
			if (subscribers.Length < 1) {
				throw new ArgumentException("A subscription needs at least one subscriber", nameof(subscribers));
			}
			for (var i = 0; i < subscribers.Length; i++) {
				tamSubscribers[i] = CheckSubscriber(subscribers[i]);
			}
			var subscription = Subscription.Create(this, true, SubscriptionPurpose.EventTracking, publisher, tamSubscribers);
			return subscription;
		}

		/// <summary>
		/// Values are always null; only the keys matter. Registering the same subscription twice
		/// overwrites its entry, so it is tracked once.
		/// </summary>
		readonly IDictionary<ISubscriptionBase, object> _subscriptions = new Dictionary<ISubscriptionBase, object>();
		readonly SimpleSynchronizationContext _eventSynchronizationContext = new SimpleSynchronizationContext("Event listener", System.Threading.ThreadPriority.AboveNormal);

		#region Construction
		internal SubscriptionManager(TamLink link) {
			Link = link;
		}

		/// <summary>
		/// The _disposed flag makes repeated calls do nothing.
		/// </summary>
		public void Dispose() {
			if (!_disposed) {
				Link.Protocol.SubscriptionManager.Dispose();
				_eventSynchronizationContext.Dispose();
				_disposed = true;
			}
		}
		#endregion

		/// <summary>
		/// Singleton thread of <see cref="EventSubscription{THandler}"/>.
		/// </summary>
		internal SimpleSynchronizationContext EventPacketListener => _eventSynchronizationContext;

		/// <summary>
		/// Compares against the TamLink, unlike CheckSubscriber, which compares Tria-Link protocol
		/// objects.
		/// </summary>
		void CheckPublisher(IPublisher publisher) {
			if (publisher == null) {
				throw new ArgumentException("This manager accepts only TAM publishers", nameof(publisher));
			}
			if (publisher.Link != Link) {
				throw new ArgumentException("Publisher must belong to the same Tria-Link as the subscription manager", nameof(publisher));
			}
		}

		/// <summary>
		/// Attaches a hander to the subscription.
		/// </summary>
		/// <typeparam name="THandler"> Type of the handler. </typeparam>
		/// <param name="subscriptionHandlerFactory"> A subscription handler factory that creates
		/// a handler to attach to the subscription. </param>
		/// <param name="notification"> The subscription notification mode for the handler. </param>
		/// <param name="subscription"> The subscription.</param>
		internal static void CreateHandlerWithNotification<THandler>(
			ISubscriptionHandlerFactory<THandler> subscriptionHandlerFactory,
			SubscriptionNotification notification,
			IClientSubscription<THandler> subscription)
			where THandler : class, ISubscriptionHandler {

			// rig for KeepAvailable
			if (notification != SubscriptionNotification.OnPacketsAvailable) {
				// Modes other than OnPacketsAvailable are set before the handler exists.
				subscription.Notification = notification;
			}
			// create handler
			subscription.Handler = subscriptionHandlerFactory.CreateSubscriptionHandler(subscription);
			// A null handler is refused after the subscription has already been created.
			if (subscription.Handler == null) {
				throw new InvalidOperationException("The subscription handler factory must not return null values");
			}
			// arm for OnPacketAvailable
			if (notification == SubscriptionNotification.OnPacketsAvailable) {
				// OnPacketsAvailable is set only after a non-null handler has been assigned, so
				// the mode is switched on only when there is a handler to receive it.
				subscription.Notification = notification;
			}
		}

		#region internals

		/// <summary>
		/// Registers a subscription with this manager.
		/// </summary>
		/// <param name="subscription"> The <see cref="ISubscription"/> to register. </param>
		internal void Register(ISubscriptionBase subscription) {
			lock (this) {
				_subscriptions[subscription] = null;
			}
		}

		/// <summary>
		/// Unregisters a subscription from this manager.
		/// </summary>
		/// <param name="subscription"> The <see cref="ISubscription"/> to unregister. </param>
		internal void Unregister(ISubscriptionBase subscription) {
			// Called from Subscription.Dispose while that subscription holds its own lock. This
			// method takes the manager lock only around the removal.
			lock (this) {
				_subscriptions.Remove(subscription);
			}
		}

		/// <summary>
		/// Unsubscribes all still registered <see cref="ISubscriptionBase"/> objects.
		/// </summary>
		internal void Reset() {
			// Keys is a live view of the dictionary. The loop re-reads First on every pass instead
			// of using foreach, because Dispose removes entries while the loop runs; changing a
			// dictionary during foreach throws. The loop ends only if each Dispose removes its
			// entry, as Subscription.Dispose does through Unregister for registered instances.
			var subscriptions = _subscriptions.Keys;
			while (subscriptions.Count > 0) {
				var subscription = subscriptions.First();
				try {
					// A failed unsubscribe is logged and the subscription is still disposed, so
					// one bad entry does not stop the rest.
					subscription.Unsubscribe();
				} catch (SubscriptionException ex) {
					Log.Complain(ex);
				}
				subscription.Dispose();
			}
		}

		/// <exception cref="ArgumentOutOfRangeException"> Downsampling divisor is not within 1...MaxDownsampling. </exception>
		internal static void CheckDownsampling(ushort value) {
			// A divisor of zero is refused.
			if (value == 0) {
				throw new ArgumentOutOfRangeException(nameof(value), "Downsampling divisor must be a positive value");
			}
			if (value > ushort.MaxValue) {
				throw new ArgumentOutOfRangeException(nameof(value), "Downsampling divisor must be no larger than " + ushort.MaxValue);
			}
		}

		#endregion internals

		#region Properties

		/// <inheritdoc/>
		public TamLink Link { get; }

		/// <inheritdoc/>
		public ICollection<ISubscriptionBase> Subscriptions => _subscriptions.Keys;

		/// <summary>
		/// Gets the maximum downsampling.
		/// </summary>
		public ushort MaxDownsampling => ushort.MaxValue;

		#endregion Properties

		#region Subscribe methods with user-defined handlers

		/// <inheritdoc/>
		public IClientSubscription Subscribe(IPublisher publisher) {
			// Uses the default chunk size of 500 and the packet buffer's default timeout.
			return Subscribe(publisher, DefaultDequeueChunkSize, PacketBuffer.DefaultTimeout);
		}

		/// <inheritdoc/>
		public IClientSubscription Subscribe(IPublisher publisher, int dequeueChunkSize, TimeSpan timeout) {
			CheckPublisher(publisher);
			// This chunked data-logging variant is registered, and no handler is attached here.
			return ClientSubscription<ISubscriptionHandler>.Create(this, true, SubscriptionPurpose.DataLogging, dequeueChunkSize, timeout, publisher);
		}

		/// <inheritdoc/>
		public IClientSubscription Subscribe(IPublisher publisher, TimeSpan timeout, int bufferCapacity) {
			CheckPublisher(publisher);
			return ClientSubscription<ISubscriptionHandler>.Create(this, true, SubscriptionPurpose.DataLogging, timeout, bufferCapacity, publisher);
		}

		/// <inheritdoc/>
		public IClientSubscription<THandler> Subscribe<THandler>(
			ISubscriptionHandlerFactory<THandler> subscriptionHandlerFactory,
			SubscriptionNotification notification,
			IPublisher publisher)
			where THandler : class, ISubscriptionHandler {
			return Subscribe(subscriptionHandlerFactory, notification, publisher, DefaultDequeueChunkSize, PacketBuffer.DefaultTimeout);
		}

		/// <inheritdoc/>
		public IClientSubscription<THandler> Subscribe<THandler>(
			ISubscriptionHandlerFactory<THandler> subscriptionHandlerFactory,
			SubscriptionNotification notification,
			IPublisher publisher,
			int dequeueChunkSize,
			TimeSpan timeout)
			where THandler : class, ISubscriptionHandler {

			if (subscriptionHandlerFactory == null) {
				throw new ArgumentNullException(nameof(subscriptionHandlerFactory));
			}
			CheckPublisher(publisher);
			// The subscription is created and registered first, then the handler is attached. If
			// the factory returns null, the subscription created here stays registered.
			var subscription = ClientSubscription<THandler>.Create(this, true, SubscriptionPurpose.DataLogging, dequeueChunkSize, timeout, publisher);
			CreateHandlerWithNotification(subscriptionHandlerFactory, notification, subscription);
			return subscription;
		}

		/// <inheritdoc/>
		public IClientSubscription<THandler> Subscribe<THandler>(
			ISubscriptionHandlerFactory<THandler> subscriptionHandlerFactory,
			SubscriptionNotification notification,
			IPublisher publisher,
			TimeSpan timeout,
			int bufferCapacity)
			where THandler : class, ISubscriptionHandler {

			if (subscriptionHandlerFactory == null) {
				throw new ArgumentNullException(nameof(subscriptionHandlerFactory));
			}
			CheckPublisher(publisher);
			var subscription = ClientSubscription<THandler>.Create(this, true, SubscriptionPurpose.DataLogging, timeout, bufferCapacity, publisher);
			CreateHandlerWithNotification(subscriptionHandlerFactory, notification, subscription);
			return subscription;
		}



		/// <inheritdoc/>
		public ISubscriptionGroup<THandler> Subscribe<THandler>(
			ISubscriptionHandlerFactory<THandler> subscriptionHandlerFactory,
			SubscriptionNotification notification,
			int dequeueChunkSize,
			TimeSpan timeout,
			params IPublisher[] publishers)
			where THandler : class, ISubscriptionHandler {

			// A chunk size of zero is refused. The group gets 0 for the buffer capacity, which
			// this overload does not take.
			if (dequeueChunkSize == 0) {
				ArgumentExceptionHelper.ThrowOutOfRange(nameof(dequeueChunkSize), 0u, "Dequeue chunk size must be greater than zero");
			}
			return new SubscriptionGroup<THandler>(
				this,
				subscriptionHandlerFactory,
				notification,
				dequeueChunkSize,
				timeout,
				0,
				publishers);
		}
		/// <inheritdoc/>
		public ISubscriptionGroup<THandler> Subscribe<THandler>(
			ISubscriptionHandlerFactory<THandler> subscriptionHandlerFactory,
			SubscriptionNotification notification,
			TimeSpan timeout,
			int bufferCapacity,
			params IPublisher[] publishers)
			where THandler : class, ISubscriptionHandler {

			// A buffer capacity of zero is refused. The group gets 0 for the chunk size, which
			// this overload does not take.
			if (bufferCapacity == 0) {
				ArgumentExceptionHelper.ThrowOutOfRange(nameof(bufferCapacity), 0u, "Buffer capacity must be greater than zero");
			}
			return new SubscriptionGroup<THandler>(
				this,
				subscriptionHandlerFactory,
				notification,
				0,
				timeout,
				bufferCapacity,
				publishers);
		}


		#endregion Subscribe methods with user-defined handlers

		#region SubscribeEvent

		/// <inheritdoc/>
		public IClientSubscription SubscribeEvent(IPublisher publisher) {
			// Defaults flow down the chain: the packet buffer's default timeout, then a capacity
			// of 1000 events.
			return SubscribeEvent(publisher, PacketBuffer.DefaultTimeout);
		}

		/// <inheritdoc/>
		public IClientSubscription SubscribeEvent(IPublisher publisher, TimeSpan timeout) {
			return SubscribeEvent(publisher, timeout, DefaultEventCapacity);
		}

		/// <inheritdoc/>
		public IClientSubscription SubscribeEvent(IPublisher publisher, TimeSpan timeout, int bufferCapacity) {
			CheckPublisher(publisher);
			return EventSubscription<ISubscriptionHandler>.Create(this, timeout, bufferCapacity, publisher);
		}

		/// <inheritdoc/>
		public IClientSubscription<THandler> SubscribeEvent<THandler>(
			ISubscriptionHandlerFactory<THandler> subscriptionHandlerFactory,
			SubscriptionNotification notification,
			IPublisher publisher)
			where THandler : class, ISubscriptionHandler {
			return SubscribeEvent(subscriptionHandlerFactory, notification, publisher, PacketBuffer.DefaultTimeout);
		}

		/// <inheritdoc/>
		public IClientSubscription<THandler> SubscribeEvent<THandler>(
			ISubscriptionHandlerFactory<THandler> subscriptionHandlerFactory,
			SubscriptionNotification notification,
			IPublisher publisher,
			TimeSpan timeout)
			where THandler : class, ISubscriptionHandler {
			return SubscribeEvent(subscriptionHandlerFactory, notification, publisher, timeout, DefaultEventCapacity);
		}

		/// <inheritdoc/>
		public IClientSubscription<THandler> SubscribeEvent<THandler>(
			ISubscriptionHandlerFactory<THandler> subscriptionHandlerFactory,
			SubscriptionNotification notification,
			IPublisher publisher,
			TimeSpan timeout,
			int bufferCapacity)
			where THandler : class, ISubscriptionHandler {

			if (subscriptionHandlerFactory == null) {
				throw new ArgumentNullException(nameof(subscriptionHandlerFactory));
			}
			CheckPublisher(publisher);
			// Unlike the data-logging overloads, no registration flag is passed to
			// EventSubscription.Create here.
			var subscription = EventSubscription<THandler>.Create(this, timeout, bufferCapacity, publisher);
			CreateHandlerWithNotification(subscriptionHandlerFactory, notification, subscription);
			return subscription;
		}

		#endregion SubscribeEvent
	}
}
