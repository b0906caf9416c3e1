namespace Melbenex.Tam.Subscriptions {
	using Melbenex.TriaLink.Subscriptions;

	/// <summary>
	/// Represents a Tria-Link subscriber.
	/// </summary>
	public class Subscriber : SubscriptionParticipant, ISubscriber {
		/// <summary>
		/// Refers to the router based Tria-Link subscriber.
		/// </summary>
		internal global::Melbenex.TriaLink.Subscriptions.Subscriber TriaLinkSubscriber { get; }

		/// <inheritdoc />
		public ISubscribable TimestampDestination => TriaLinkSubscriber.TimestampDestination;
	}
}
