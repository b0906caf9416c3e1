using System;
using Melbenex.TriaLink.Subscriptions;

namespace Melbenex.Tam.Subscriptions {
	/// <summary>The subscription speed and samples per packet.</summary>
	public struct PublishSpeed {
		internal const int MaxHighspeedSamplesPerPacket = 5;

		/// <summary>Initializes a new instance of the <see cref="PublishSpeed" /> struct.</summary>
		/// <param name="speed">The speed.</param>
		/// <param name="upsampling">The upsampling.</param>
		/// <param name="samplesPerPacket">The samples per packet.</param>
		internal PublishSpeed(SubscriptionSpeed speed, int upsampling, int samplesPerPacket) {
			Speed = speed;
			Upsampling = upsampling;
			SamplesPerPacket = samplesPerPacket;
		}

		/// <summary>Gets the subscription speed.</summary>
		/// <value>The subscription speed.</value>
		public SubscriptionSpeed Speed { get; }
		
		/// <summary>Gets the upsampling.</summary>
		/// <value>The upsampling.</value>
		public int Upsampling { get; }
		
		/// <summary>Gets the samples per packet.</summary>
		/// <value>The samples per packet.</value>
		public int SamplesPerPacket { get; }

		/// <summary>Creates a publish speed.</summary>
		/// <param name="ratio">The ratio published to all.</param>
		/// <param name="speed">The subscription speed.</param>
		/// <returns>The publish speed or <see cref="Unsupported"/>.</returns>
		public static PublishSpeed Create(int ratio, SubscriptionSpeed speed) {
			// Regular speed or a ratio of 1 or less always maps to Regular, never to Unsupported.
			if (speed <= SubscriptionSpeed.Regular || ratio <= 1)
				return Regular;

			var quickestResponse = 1;
			var requestedSpeed = SubscriptionSpeed.Fast;
			var best = Unsupported;
			// Tries divisor splits of ratio in increasing order; each usable split, in turn, takes
			// the next faster SubscriptionSpeed beginning at Fast.
			for (var inOutCalls = 1; inOutCalls < ratio && best == Unsupported; inOutCalls++) {
				if (ratio % inOutCalls != 0)
					continue;
				// going once
				var samples = ratio / inOutCalls;
				for (var samplesPerCall = 1; samplesPerCall < samples && best == Unsupported; samplesPerCall++) {
					var quotient = Math.DivRem(samples, samplesPerCall, out var remainder);

					// going twice
					if (remainder != 0)
						continue;

					var upsampling = inOutCalls * quotient; // upsampling is in fact downsampling of DataSource

					// A split is usable only if it has at most 5 samples per packet and at least
					// doubles the upsampling of the previous usable split, so each faster speed is
					// at least twice the last one.
					if (quotient > MaxHighspeedSamplesPerPacket || upsampling < 2 * quickestResponse)
						continue;

					// usable ;-)

					quickestResponse = upsampling;

					var currentSpeed = requestedSpeed;
					requestedSpeed++;

					// Returns the split whose position matches the requested speed; if fewer
					// usable splits exist, Unsupported is returned.
					if (currentSpeed == speed)
						best = new PublishSpeed(speed, upsampling, quotient);
				}
			}
			return best;
		}

		public static bool operator ==(PublishSpeed speed1, PublishSpeed speed2) {
			// Speed is ignored here, so two values with the same upsampling and samples per packet
			// compare equal even when their speeds differ.
			return (speed1.Upsampling == speed2.Upsampling) && (speed1.SamplesPerPacket == speed2.SamplesPerPacket);
		}

		public static bool operator !=(PublishSpeed speed1, PublishSpeed speed2) {
			return !(speed1 == speed2);
		}

		public override bool Equals(object obj) {
			return obj is PublishSpeed ? this == (PublishSpeed)obj : false;
		}

		public override int GetHashCode() {
			// Consistent with equality because it uses only the two compared fields.
			return Upsampling + (SamplesPerPacket << 16);
		}

		/// <summary>Represents a publish speed of regular.</summary>
		public static readonly PublishSpeed Regular = new PublishSpeed(SubscriptionSpeed.Regular, 1, 1);

		/// <summary>Represents no supported publish speed.</summary>
		public static readonly PublishSpeed Unsupported;
	}
}
