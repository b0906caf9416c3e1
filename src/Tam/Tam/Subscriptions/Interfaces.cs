using System;
using System.Collections.Generic;
using System.ComponentModel;
using Melbenex.TriaLink;
using Melbenex.TriaLink.Packets;

namespace Melbenex.Tam.Subscriptions {

	/// <summary>
	/// Represents a register that can be published or subscribed to: a value of a TAM station at a
	/// register offset.
	/// </summary>
	public interface ISubscribable {
		/// <summary>
		/// Gets the TAM station that holds the register.
		/// </summary>
		TamStation Station { get; }

		/// <summary>
		/// Gets the register offset (address) on the station.
		/// </summary>
		uint Offset { get; }

		/// <summary>
		/// Gets the size in bytes that a subscription transfers (4 or 8).
		/// </summary>
		uint Size { get; }

		/// <summary>
		/// Gets the type of the register value.
		/// </summary>
		Type ValueType { get; }
	}

	/// <summary>
	/// Represents a subscribable that stands for a part of another (master) subscribable.
	/// </summary>
	public interface IDependentSubscribable : ISubscribable {
		/// <summary>
		/// Gets the subscribable that this one depends on.
		/// </summary>
		ISubscribable Master { get; }
	}

	/// <summary>
	/// Represents the registers of one TAM station that take part in a subscription.
	/// </summary>
	public interface ISubscriptionParticipant : IList<ISubscribable> {
		/// <summary>
		/// Gets the Tria-Link that all subscribables belong to.
		/// </summary>
		TamLink Link { get; }

		/// <summary>
		/// Obsolete. The property is implicitly handled by wrapping the <see cref="ISubscribable"/>
		/// instances having a value type of <see cref="Float40"/>.
		/// </summary>
		[Obsolete("The property is implicitly handled by wrapping the ISubscribable instances having ValueType=Float40."), EditorBrowsable(EditorBrowsableState.Never)]
		bool AlwaysUseSingleWord { get; }
	}

	/// <summary>
	/// Represents the registers that are published by a TAM station.
	/// </summary>
	public interface IPublisher : ISubscriptionParticipant {
		/// <summary>
		/// Gets the downsampling: the sample rate is the fast task rate divided by it.
		/// </summary>
		ushort Downsampling { get; }

		/// <summary>
		/// Gets the publishing speed.
		/// </summary>
		PublishSpeed Speed { get; }

		/// <summary>
		/// Gets the underlying Tria-Link publisher.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		Melbenex.TriaLink.Subscriptions.Publisher TriaLinkPublisher { get; }

		/// <summary>
		/// Gets the index of a published subscribable's value in the packets of a subscription.
		/// </summary>
		ushort GetValueIndex(ISubscribable subscribable);

		/// <summary>
		/// Obsolete. Use the <see cref="PublishSpeed.Speed"/> property of <see cref="Speed"/>.
		/// </summary>
		[Obsolete("Use the Speed property of this instance's Speed property."), EditorBrowsable(EditorBrowsableState.Never)]
		bool IsHighspeed { get; }

		/// <summary>
		/// Obsolete. Use the <see cref="PublishSpeed.SamplesPerPacket"/> property of <see cref="Speed"/>.
		/// </summary>
		[Obsolete("Use the SamplesPerPacket property of this instance's Speed property."), EditorBrowsable(EditorBrowsableState.Never)]
		int SamplesPerPacket { get; }
	}

	/// <summary>
	/// Represents the registers of a TAM station that receive published values.
	/// </summary>
	public interface ISubscriber : ISubscriptionParticipant {
		/// <summary>
		/// Gets the subscribable where timestamps are stored, or <c>null</c>.
		/// </summary>
		ISubscribable TimestampDestination { get; }
	}

	/// <summary>
	/// Defines the operations common to a subscription and a group of subscriptions.
	/// </summary>
	public interface ISubscriptionBase : IDisposable {
		/// <summary>
		/// Gets the subscription manager that provided this subscription.
		/// </summary>
		ISubscriptionManager Manager { get; }

		/// <summary>
		/// Gets the state.
		/// </summary>
		SubscriptionState State { get; }

		/// <summary>
		/// Gets a value indicating whether the publication is enabled.
		/// </summary>
		bool Enabled { get; }

		/// <summary>
		/// Gets a value indicating whether the publisher reports the dates of enabling and disabling.
		/// </summary>
		bool IsEnableDateSupported { get; }

		/// <summary>
		/// Gets the trigger condition; valid only while enabled.
		/// </summary>
		PublicationCommand TriggerCondition { get; }

		/// <summary>
		/// Gets the trigger register; valid only while enabled.
		/// </summary>
		ISubscribable Trigger { get; }

		/// <summary>
		/// Gets the trigger level; valid only while enabled.
		/// </summary>
		TamValue32 TriggerLevel { get; }

		/// <summary>
		/// Enables the publication unconditionally.
		/// </summary>
		/// <returns>The time the publication was enabled.</returns>
		Timestamp Enable();

		/// <summary>
		/// Enables the publication on a trigger condition.
		/// </summary>
		/// <returns>The time the publication was enabled.</returns>
		Timestamp Enable(PublicationCommand triggerCondition, ISubscribable trigger, TamValue32 triggerLevel);

		/// <summary>
		/// Disables the publication.
		/// </summary>
		/// <returns>The time the publication was disabled.</returns>
		Timestamp Disable();

		/// <summary>
		/// Removes the subscription from the publishing and subscribing stations.
		/// </summary>
		void Unsubscribe();
	}

	/// <summary>
	/// Represents a subscription from one publisher to its subscribers.
	/// </summary>
	public interface ISubscription : ISubscriptionBase {
		/// <summary>
		/// Gets the publisher.
		/// </summary>
		IPublisher Publisher { get; }

		/// <summary>
		/// Gets the subscribers.
		/// </summary>
		IList<ISubscriber> Subscribers { get; }
	}

	/// <summary>
	/// Represents a subscription whose packets are received by the client (the adapter station).
	/// </summary>
	public interface IClientSubscription : ISubscription {
		/// <summary>
		/// Gets or sets the handler that processes the received packets.
		/// </summary>
		ISubscriptionHandler Handler { get; set; }

		/// <summary>
		/// Gets or sets when the handler is notified.
		/// </summary>
		SubscriptionNotification Notification { get; set; }

		/// <summary>
		/// Gets the buffer of received packets.
		/// </summary>
		IPacketSender PacketSender { get; }

		/// <summary>
		/// Disables the publication and optionally waits until the remaining packets are received.
		/// </summary>
		Timestamp Disable(bool purge);

		/// <summary>
		/// Waits until the first packet after enabling was received.
		/// </summary>
		/// <returns><c>true</c> if the trigger was met in time.</returns>
		bool WaitForTrigger(TimeSpan maximalWaitingPeriod);
	}

	/// <summary>
	/// Represents a client subscription with a handler of a specific type.
	/// </summary>
	public interface IClientSubscription<THandler> : IClientSubscription
		where THandler : class, ISubscriptionHandler {
		/// <summary>
		/// Gets or sets the handler that processes the received packets.
		/// </summary>
		new THandler Handler { get; set; }
	}

	/// <summary>
	/// Represents a group of client subscriptions that are enabled and disabled together.
	/// </summary>
	public interface ISubscriptionGroup<THandler> : ISubscriptionBase, IList<IClientSubscription<THandler>>
		where THandler : class, ISubscriptionHandler {
		/// <summary>
		/// Disables all subscriptions and optionally waits until the remaining packets are received.
		/// </summary>
		Timestamp Disable(bool purge);
	}

	/// <summary>
	/// Processes the packets of a client subscription.
	/// </summary>
	public interface ISubscriptionHandler {
		/// <summary>
		/// Called when packets are available.
		/// </summary>
		void ProcessPackets();
	}

	/// <summary>
	/// Creates the handler of a client subscription.
	/// </summary>
	public interface ISubscriptionHandlerFactory<THandler>
		where THandler : class, ISubscriptionHandler {
		/// <summary>
		/// Creates a handler for the subscription.
		/// </summary>
		THandler CreateSubscriptionHandler(IClientSubscription<THandler> subscription);
	}

	/// <summary>
	/// Provides the subscriptions of a Tria-Link.
	/// </summary>
	public interface ISubscriptionManager : IDisposable {
		/// <summary>
		/// Gets the Tria-Link.
		/// </summary>
		TamLink Link { get; }

		/// <summary>
		/// Gets the registered subscriptions.
		/// </summary>
		ICollection<ISubscriptionBase> Subscriptions { get; }

		/// <summary>
		/// Gets the maximum downsampling.
		/// </summary>
		ushort MaxDownsampling { get; }

		/// <summary>
		/// Subscribes registers of one station to the publisher (device to device).
		/// </summary>
		ISubscription Subscribe(IPublisher publisher, params ISubscriber[] subscribers);

		/// <summary>
		/// Subscribes registers of one station to the publisher for event tracking.
		/// </summary>
		ISubscription SubscribeEvent(IPublisher publisher, params ISubscriber[] subscribers);

		/// <summary>
		/// Subscribes the client to the publisher.
		/// </summary>
		IClientSubscription Subscribe(IPublisher publisher);

		/// <summary>
		/// Subscribes the client to the publisher.
		/// </summary>
		IClientSubscription Subscribe(IPublisher publisher, int dequeueChunkSize, TimeSpan timeout);

		/// <summary>
		/// Subscribes the client to the publisher with a buffer holding the given duration in milliseconds.
		/// </summary>
		IClientSubscription Subscribe(IPublisher publisher, TimeSpan timeout, int bufferCapacity);

		/// <summary>
		/// Subscribes the client to the publisher with a handler.
		/// </summary>
		IClientSubscription<THandler> Subscribe<THandler>(ISubscriptionHandlerFactory<THandler> subscriptionHandlerFactory, SubscriptionNotification notification, IPublisher publisher)
			where THandler : class, ISubscriptionHandler;

		/// <summary>
		/// Subscribes the client to the publisher with a handler.
		/// </summary>
		IClientSubscription<THandler> Subscribe<THandler>(ISubscriptionHandlerFactory<THandler> subscriptionHandlerFactory, SubscriptionNotification notification, IPublisher publisher, int dequeueChunkSize, TimeSpan timeout)
			where THandler : class, ISubscriptionHandler;

		/// <summary>
		/// Subscribes the client to the publisher with a handler and a buffer holding the given duration in milliseconds.
		/// </summary>
		IClientSubscription<THandler> Subscribe<THandler>(ISubscriptionHandlerFactory<THandler> subscriptionHandlerFactory, SubscriptionNotification notification, IPublisher publisher, TimeSpan timeout, int bufferCapacity)
			where THandler : class, ISubscriptionHandler;

		/// <summary>
		/// Subscribes the client to several publishers with one handler each.
		/// </summary>
		ISubscriptionGroup<THandler> Subscribe<THandler>(ISubscriptionHandlerFactory<THandler> subscriptionHandlerFactory, SubscriptionNotification notification, int dequeueChunkSize, TimeSpan timeout, params IPublisher[] publishers)
			where THandler : class, ISubscriptionHandler;

		/// <summary>
		/// Subscribes the client to several publishers with one handler each and buffers holding the given duration in milliseconds.
		/// </summary>
		ISubscriptionGroup<THandler> Subscribe<THandler>(ISubscriptionHandlerFactory<THandler> subscriptionHandlerFactory, SubscriptionNotification notification, TimeSpan timeout, int bufferCapacity, params IPublisher[] publishers)
			where THandler : class, ISubscriptionHandler;

		/// <summary>
		/// Subscribes the client to the publisher for event tracking.
		/// </summary>
		IClientSubscription SubscribeEvent(IPublisher publisher);

		/// <summary>
		/// Subscribes the client to the publisher for event tracking.
		/// </summary>
		IClientSubscription SubscribeEvent(IPublisher publisher, TimeSpan timeout);

		/// <summary>
		/// Subscribes the client to the publisher for event tracking.
		/// </summary>
		IClientSubscription SubscribeEvent(IPublisher publisher, TimeSpan timeout, int bufferCapacity);

		/// <summary>
		/// Subscribes the client to the publisher for event tracking with a handler.
		/// </summary>
		IClientSubscription<THandler> SubscribeEvent<THandler>(ISubscriptionHandlerFactory<THandler> subscriptionHandlerFactory, SubscriptionNotification notification, IPublisher publisher)
			where THandler : class, ISubscriptionHandler;

		/// <summary>
		/// Subscribes the client to the publisher for event tracking with a handler.
		/// </summary>
		IClientSubscription<THandler> SubscribeEvent<THandler>(ISubscriptionHandlerFactory<THandler> subscriptionHandlerFactory, SubscriptionNotification notification, IPublisher publisher, TimeSpan timeout)
			where THandler : class, ISubscriptionHandler;

		/// <summary>
		/// Subscribes the client to the publisher for event tracking with a handler.
		/// </summary>
		IClientSubscription<THandler> SubscribeEvent<THandler>(ISubscriptionHandlerFactory<THandler> subscriptionHandlerFactory, SubscriptionNotification notification, IPublisher publisher, TimeSpan timeout, int bufferCapacity)
			where THandler : class, ISubscriptionHandler;
	}

	/// <summary>
	/// Defines when the handler of a client subscription is notified.
	/// </summary>
	public enum SubscriptionNotification {
		/// <summary>
		/// The handler is never notified; the client polls the packets.
		/// </summary>
		Never = 0,

		/// <summary>
		/// The handler is notified whenever packets are available.
		/// </summary>
		OnPacketsAvailable = 1,
	}

	/// <summary>
	/// Defines what a subscription is used for.
	/// </summary>
	public enum SubscriptionPurpose {
		/// <summary>
		/// Cyclic data, e.g. for acquisitions.
		/// </summary>
		DataLogging = 0,

		/// <summary>
		/// Sporadic events, e.g. state changes.
		/// </summary>
		EventTracking = 1,
	}

	/// <summary>
	/// Defines the states of a subscription.
	/// </summary>
	public enum SubscriptionState {
		/// <summary>
		/// Not subscribed at the stations.
		/// </summary>
		Unsubscribed = 0,

		/// <summary>
		/// Being removed from the stations.
		/// </summary>
		Unsubscribing,

		/// <summary>
		/// Subscribed at the stations, publication disabled.
		/// </summary>
		Subscribed,

		/// <summary>
		/// The publication is being enabled.
		/// </summary>
		Enabling,

		/// <summary>
		/// The publication is being disabled.
		/// </summary>
		Disabling,

		/// <summary>
		/// The publication is enabled.
		/// </summary>
		Enabled,

		/// <summary>
		/// Disposed.
		/// </summary>
		Disposed,
	}
}
