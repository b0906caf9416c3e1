/*
 * Creates TAM-level subscriptions by forwarding to a TriaLink subscription manager with defaults
 * filled in. Streaming, handler and event overloads differ only in the purpose (Normal or Event),
 * timeout, chunk size and buffer capacity they pass; group overloads wrap the link result in a
 * SubscriptionGroup. The publisher-to-subscriber overloads build a Subscription directly,
 * registering Normal ones on the link and leaving Event ones unregistered. Dispose releases the
 * link configuration, then the link manager, then the event listener.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Melbenex.Threading;
using Melbenex.Exceptions;
using Melbenex.TriaLink;
using Melbenex.TriaLink.Sessions;
using Melbenex.TriaLink.Subscriptions;
using Melbenex.TriaLink.Configuration;

namespace Melbenex.Tam.Subscriptions
{
    /// <summary>Provides methods to subscribe to publishing processes.</summary>
    sealed partial class SubscriptionManager : ISubscriptionManager
    {
        /// <summary>
        /// Packets dequeued per chunk when a caller gives no chunk size.
        /// </summary>
        internal const int DefaultDequeueChunkSize = 500;

        /// <summary>
        /// The smallest value CheckDownsampling accepts; streaming and event overloads pass it on.
        /// </summary>
        internal const ushort DefaultDownsampling = 1;

        /// <summary>
        /// Lets Subscription.Create build link subscriptions on the wrapped manager.
        /// </summary>
        internal Melbenex.TriaLink.Subscriptions.SubscriptionManager LinkSubscriptionManager => _linkSubscriptionManager;

        /// <summary>
        /// Buffer capacity used by overloads that take none.
        /// </summary>
        public const int DefaultEventCapacity = 1000;

        /// <summary>The TriaLink abstraction class.</summary>
        public TamLink Link { get; private set; }

        /// <summary>
        /// Returns all the managed <see cref="ISubscriptionBase"/>s in a dictionary.
        /// </summary>
        public ICollection<ISubscriptionBase> Subscriptions => _linkSubscriptionManager.Subscriptions;

        public ushort MaxDownsampling { get; private set; }

        /// <summary>
        /// Resets the link subscription manager only.
        /// </summary>
        internal void Reset() => _linkSubscriptionManager.Reset();
        #region IDisposable implementation

        public void Dispose()
        {
            // Releases the link configuration before disposing the link manager; the listener may
            // be null and is disposed last.
            Melbenex.TriaLink.Subscriptions.SubscriptionManager.TryReleaseConfiguration(Link);
            LinkSubscriptionManager.Dispose();
            EventPacketListener?.Dispose();
        }
        #endregion IDisposable implementation

        /// <summary>
        /// Gets a <see cref="SimpleSynchronizationContext"/> for marshaling
        /// event packets.
        /// </summary>
        internal SimpleSynchronizationContext EventPacketListener { get; private set; }

        internal static void CreateHandlerWithNotification<THandler>(ISubscriptionHandlerFactory<THandler> subscriptionHandlerFactory, SubscriptionNotification notification, IClientSubscription<THandler> subscription) where THandler : class, ISubscriptionHandler
        {
            // The factory creates the handler, which then processes the packets already queued
            // once; the cast needs a SubscriptionHandler, or it throws InvalidCastException.
            var handler = subscriptionHandlerFactory.CreateSubscriptionHandler(subscription);
            handler.ProcessPackets();
            // Assign property value only AFTER the notification is complete.
            // Otherwise clients will already query the property before the
            // notification is actually returned.
            ((SubscriptionHandler)handler).Notification = notification;
        }

        #region Registry
        /// <summary>
        /// Registry calls go straight to the link manager.
        /// </summary>
        internal void Register(ISubscriptionBase subscription) => _linkSubscriptionManager.Register(subscription);

        internal void Unregister(ISubscriptionBase subscription) => _linkSubscriptionManager.Unregister(subscription);
        #endregion Registry

        #region SubscriptionCallbacks

        #region Streaming Subscription

        /// <summary>
        /// Uses a chunk of 500 and no timeout; the chunk-size overload then supplies a capacity of
        /// 1000.
        /// </summary>
        public IClientSubscription Subscribe(IPublisher publisher) => Subscribe(publisher, DefaultDequeueChunkSize, Timeout.InfiniteTimeSpan);

        /// <summary>
        /// The caller gives timeout and capacity; chunk size and downsampling use the defaults.
        /// </summary>
        public IClientSubscription Subscribe(IPublisher publisher, TimeSpan timeout, int bufferCapacity) => _linkSubscriptionManager.Subscribe(publisher, timeout, DefaultDequeueChunkSize, DefaultDownsampling, bufferCapacity, SubscriptionPurpose.Normal, null, null, DefaultNotificationHandler);

        /// <summary>
        /// The caller gives chunk size and timeout; capacity is DefaultEventCapacity.
        /// </summary>
        public IClientSubscription Subscribe(IPublisher publisher, int dequeueChunkSize, TimeSpan timeout) => _linkSubscriptionManager.Subscribe(publisher, timeout, dequeueChunkSize, DefaultDownsampling, DefaultEventCapacity, SubscriptionPurpose.Normal, null, null, DefaultNotificationHandler);

        internal static void CheckDownsampling(ushort value)
        {
            // For a ushort only 0 is below 1, so 0 is the single rejected value.
            if (value < 1)
            {
                throw new ArgumentOutOfRangeException(nameof(value), value, "Downsampling may not be less than 1.");
            }
        }
        #endregion Streaming Subscription

        #region Handler Subscription

        /// <summary>
        /// Handler subscription with no timeout, DefaultEventCapacity and Normal purpose.
        /// </summary>
        public IClientSubscription<THandler> Subscribe<THandler>(
            ISubscriptionHandlerFactory<THandler> subscriptionHandlerFactory,
            SubscriptionNotification notification,
            IPublisher publisher) where THandler : class, ISubscriptionHandler =>
            _linkSubscriptionManager.Subscribe(
                subscriptionHandlerFactory,
                notification,
                publisher,
                Timeout.InfiniteTimeSpan,
                DefaultEventCapacity,
                SubscriptionPurpose.Normal,
                null,
                null,
                DefaultNotificationHandler);

        /// <summary>
        /// Forwards the timeout with DefaultEventCapacity and Normal purpose.
        /// </summary>
        public IClientSubscription<THandler> Subscribe<THandler>(
            ISubscriptionHandlerFactory<THandler> subscriptionHandlerFactory,
            SubscriptionNotification notification,
            IPublisher publisher,
            int dequeueChunkSize,
            TimeSpan timeout) where THandler : class, ISubscriptionHandler =>
            _linkSubscriptionManager.Subscribe(
                subscriptionHandlerFactory,
                notification,
                publisher,
                timeout,
                DefaultEventCapacity,
                SubscriptionPurpose.Normal,
                null,
                null,
                DefaultNotificationHandler);

        /// <summary>
        /// Forwards both the timeout and bufferCapacity.
        /// </summary>
        public IClientSubscription<THandler> Subscribe<THandler>(
            ISubscriptionHandlerFactory<THandler> subscriptionHandlerFactory,
            SubscriptionNotification notification,
            IPublisher publisher,
            TimeSpan timeout,
            int bufferCapacity) where THandler : class, ISubscriptionHandler =>
            _linkSubscriptionManager.Subscribe(
                subscriptionHandlerFactory,
                notification,
                publisher,
                timeout,
                bufferCapacity,
                SubscriptionPurpose.Normal,
                null,
                null,
                DefaultNotificationHandler);

        /// <summary>
        /// bufferCapacity is forwarded to the link manager, and the resulting group is wrapped like
        /// the chunk-size overload does.
        /// </summary>
        public ISubscriptionGroup<THandler> Subscribe<THandler>(
            ISubscriptionHandlerFactory<THandler> subscriptionHandlerFactory,
            SubscriptionNotification notification,
            TimeSpan timeout,
            int bufferCapacity,
            params IPublisher[] publishers) where THandler : class, ISubscriptionHandler => new SubscriptionGroup<THandler>(notification, _linkSubscriptionManager.Subscribe(subscriptionHandlerFactory, notification, publishers, timeout, bufferCapacity, SubscriptionPurpose.Normal, null, null, DefaultNotificationHandler));

        public ISubscriptionGroup<THandler> Subscribe<THandler>(
            ISubscriptionHandlerFactory<THandler> subscriptionHandlerFactory,
            SubscriptionNotification notification,
            int dequeueChunkSize,
            TimeSpan timeout,
            params IPublisher[] publishers) where THandler : class, ISubscriptionHandler
        {
            // The link manager receives the given timeout and DefaultEventCapacity for all
            // publishers.
            var subscriptionGroup = _linkSubscriptionManager.Subscribe(
                subscriptionHandlerFactory,
                notification,
                publishers,
                timeout,
                DefaultEventCapacity,
                SubscriptionPurpose.Normal,
                null,
                null,
                DefaultNotificationHandler);

            // Wraps the link group with the same notification, as the capacity overload does.
            return new SubscriptionGroup<THandler>(notification, subscriptionGroup);
        }
        #endregion Handler Subscription


        #region Event Subscription

        /// <summary>
        /// Event subscriptions default to no timeout and DefaultEventCapacity.
        /// </summary>
        public IClientSubscription SubscribeEvent(IPublisher publisher) => SubscribeEvent(publisher, Timeout.InfiniteTimeSpan, DefaultEventCapacity);

        public IClientSubscription SubscribeEvent(IPublisher publisher, TimeSpan timeout) => SubscribeEvent(publisher, timeout, DefaultEventCapacity);

        /// <summary>
        /// Same link call as the streaming overloads, but with Event purpose.
        /// </summary>
        public IClientSubscription SubscribeEvent(IPublisher publisher, TimeSpan timeout, int bufferCapacity) => _linkSubscriptionManager.Subscribe(publisher, timeout, DefaultDequeueChunkSize, DefaultDownsampling, bufferCapacity, SubscriptionPurpose.Event, null, null, DefaultNotificationHandler);

        /// <summary>
        /// Event handler subscription with no timeout and DefaultEventCapacity.
        /// </summary>
        public IClientSubscription<THandler> SubscribeEvent<THandler>(
            ISubscriptionHandlerFactory<THandler> subscriptionHandlerFactory,
            SubscriptionNotification notification,
            IPublisher publisher) where THandler : class, ISubscriptionHandler =>
            _linkSubscriptionManager.Subscribe(
                subscriptionHandlerFactory,
                notification,
                publisher,
                Timeout.InfiniteTimeSpan,
                DefaultEventCapacity,
                SubscriptionPurpose.Event,
                null,
                null,
                DefaultNotificationHandler);

        /// <summary>
        /// Adds a caller timeout to the event handler subscription.
        /// </summary>
        public IClientSubscription<THandler> SubscribeEvent<THandler>(
            ISubscriptionHandlerFactory<THandler> subscriptionHandlerFactory,
            SubscriptionNotification notification,
            IPublisher publisher,
            TimeSpan timeout) where THandler : class, ISubscriptionHandler =>
            _linkSubscriptionManager.Subscribe(
                subscriptionHandlerFactory,
                notification,
                publisher,
                timeout,
                DefaultEventCapacity,
                SubscriptionPurpose.Event,
                null,
                null,
                DefaultNotificationHandler);

        /// <summary>
        /// Adds both a caller timeout and a capacity.
        /// </summary>
        public IClientSubscription<THandler> SubscribeEvent<THandler>(
            ISubscriptionHandlerFactory<THandler> subscriptionHandlerFactory,
            SubscriptionNotification notification,
            IPublisher publisher,
            TimeSpan timeout,
            int bufferCapacity) where THandler : class, ISubscriptionHandler =>
            _linkSubscriptionManager.Subscribe(
                subscriptionHandlerFactory,
                notification,
                publisher,
                timeout,
                bufferCapacity,
                SubscriptionPurpose.Event,
                null,
                null,
                DefaultNotificationHandler);
        #endregion Event Subscription

        #region TamSubscribe

        public ISubscription Subscribe(IPublisher publisher, params ISubscriber[] subscribers)
        {
            // A null publisher, a null array and an empty array are rejected in that order, before
            // anything is created.
            if (publisher == null)
            {
                throw new ArgumentNullException(nameof(publisher));
            }

            if (subscribers == null)
            {
                throw new ArgumentNullException(nameof(subscribers));
            }

            if (subscribers.Length < 1)
            {
                throw new ArgumentException("Subscription to at least one subscriber must be established.", nameof(subscribers));
            }

            // Each subscriber must be a Subscriber instance, or Cast throws InvalidCastException;
            // the subscription is registered on the link at once.
            return Subscription.Create(this, true, SubscriptionPurpose.Normal, publisher, subscribers.Cast<Subscriber>().ToArray());
        }

        public ISubscription SubscribeEvent(IPublisher publisher, params ISubscriber[] subscribers)
        {
            if (publisher == null)
            {
                throw new ArgumentNullException(nameof(publisher));
            }

            if (subscribers == null)
            {
                throw new ArgumentNullException(nameof(subscribers));
            }

            if (subscribers.Length < 1)
            {
                throw new ArgumentException("Subscription to at least one subscriber must be established.", nameof(subscribers));
            }

            // Event subscriptions are created unregistered, so nothing is subscribed on the link
            // yet.
            return Subscription.Create(this, false, SubscriptionPurpose.Event, publisher, subscribers.Cast<Subscriber>().ToArray());
        }

        #endregion TamSubscribe
        #endregion SubscriptionCallbacks
    }
}
