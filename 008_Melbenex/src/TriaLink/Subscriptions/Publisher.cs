using System.ComponentModel;
using Melbenex.TriaLink.Groups;

namespace Melbenex.TriaLink.Subscriptions {

	/// <summary>
	/// Represents the publisher side of a subscription
	/// </summary>
	[EditorBrowsable(EditorBrowsableState.Advanced)]
	public class Publisher : SubscriptionParticipant {

		/// <summary>
		/// A publisher with no registers counts as implicit and is sent a stop command instead of a
		/// start.
		/// </summary>
		internal bool IsImplicit => RegisterCount == 0;

	}
}
