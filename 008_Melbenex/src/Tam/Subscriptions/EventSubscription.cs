namespace Melbenex.Tam.Subscriptions {

	using System;
	using System.Diagnostics.CodeAnalysis;
	using Melbenex.TriaLink.Subscriptions;

	/// <summary>
	/// Defines a subscription to events emitted from subscribables and counts them.
	/// </summary>
	/// <typeparam name="THandler">
	/// The type of the handler that will receive the counted packets.
	/// </typeparam>
	[SuppressMessage("Microsoft.Design", "CA1005:AvoidExcessiveParametersOnGenericTypes")]
	sealed partial class EventSubscription<THandler> : ClientSubscription<THandler> where THandler : class, ISubscriptionHandler {

		/// <summary>
		/// The arguments are passed to the constructor unchanged. Timeout and buffer capacity are
		/// not checked here.
		/// </summary>
		internal static EventSubscription<THandler> Create(SubscriptionManager manager, TimeSpan timeout, int bufferCapacity, IPublisher publisher)
			=> new EventSubscription<THandler>(manager, timeout, bufferCapacity, publisher);
	}
}
