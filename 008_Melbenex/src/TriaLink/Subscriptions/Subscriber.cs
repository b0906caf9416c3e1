using System;
using Melbenex.TriaLink.Groups;

namespace Melbenex.TriaLink.Subscriptions {
	/// <summary>
	/// Represents a subscriber side of a subscription
	/// </summary>
	sealed class Subscriber : SubscriptionParticipant {

		/// <summary>
		/// Register offset that indicates that no/ignore.
		/// </summary>
		public const UInt32 InvalidOffset = 0;

		/// <summary>
		/// Gets the offset (in octets) of the timestamp register.
		/// </summary>
		public UInt32 TimestampRegisterOffset { get; }
	}
}
