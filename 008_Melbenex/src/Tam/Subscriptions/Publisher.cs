namespace Melbenex.Tam.Subscriptions {
	using System;
	using System.ComponentModel;
	using Melbenex.TriaLink.Subscriptions;

	/// <summary>
	/// Represents one Tria-Link publisher.
	/// </summary>
	public class Publisher : SubscriptionParticipant, IPublisher {
		/// <summary>
		/// Gets the downsampling factor.
		/// </summary>
		public ushort Downsampling => TriaLinkPublisher.Downsampling;

		/// <summary>
		/// Gets the speed.
		/// </summary>
		public PublishSpeed Speed => TriaLinkPublisher.Speed;

		/// <summary>
		/// Gets the Tria-Link router based publisher.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public global::Melbenex.TriaLink.Subscriptions.Publisher TriaLinkPublisher { get; }

		/// <inheritdoc />
		public ushort GetValueIndex(ISubscribable subscribable) => TriaLinkPublisher.GetValueIndex(subscribable);

		/// <summary />
		[Obsolete("Use the " + nameof(Speed) + " property of this instance's " + nameof(Speed) + " property.", error: false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public bool IsHighspeed => Speed?.Acceleration == 1;

		/// <summary />
		[Obsolete("Use the " + nameof(PublishSpeed.SamplesPerPacket) + " property of this instance's " + nameof(Speed) + " property.", error: false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public int SamplesPerPacket => Speed?.SamplesPerPacket == 0 ? 1 : Speed.SamplesPerPacket;

		/// <summary />
		[Obsolete("Use the " + nameof(PublishSpeed.SamplesPerPacket) + " and " + nameof(PublishSpeed.Upsampling) + " properties of this instance's "
			+ nameof(Speed) + " property.", error: true)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public uint IsochronousBasePeriod => (uint)(Speed.SamplesPerPacket / Speed.Upsampling);
	}
}
