/*
 * Holds an immutable description of how broadcasts are issued: a subscription speed, an upsampling
 * ratio and a sample count per packet, with fixed Regular and Unsupported values. Equality and
 * hashing look only at speed and upsampling.
 */
using Melbenex.TriaLink;
using Melbenex.TriaLink.Subscriptions;

namespace Melbenex.Tam.Subscriptions {
    /// <summary>
    /// Describes how broadcasts are issued.
    /// </summary>
    public struct PublishSpeed {
        internal const int MaxHighspeedSamplesPerPacket = 5;

        public static readonly PublishSpeed Regular = new PublishSpeed(SubscriptionSpeed.Regular, 128, 1);
        /// <summary>
        /// The default struct value, so upsampling and samples per packet are both 0.
        /// </summary>
        public static readonly PublishSpeed Unsupported = new PublishSpeed();
        readonly SubscriptionSpeed speed;
        readonly int upsampling;
        readonly int samplesPerPacket;

        internal PublishSpeed(SubscriptionSpeed speed, int upsampling, int samplesPerPacket) {
            this.speed = speed;
            this.upsampling = upsampling;
            this.samplesPerPacket = samplesPerPacket;
        }

        public SubscriptionSpeed Speed => speed;

        public int Upsampling => upsampling;

        public int SamplesPerPacket => samplesPerPacket;

        /// <summary>
        /// The ratio becomes the upsampling, and samples per packet is always 1.
        /// </summary>
        public static PublishSpeed Create(int ratio, SubscriptionSpeed speed) {
            return new PublishSpeed(speed, ratio, 1);
        }

        public static bool operator ==(PublishSpeed speed1, PublishSpeed speed2) {
            // SamplesPerPacket is ignored, so two values that differ only in it compare equal.
            return speed1.speed == speed2.speed && speed1.Upsampling == speed2.Upsampling;
        }

        public static bool operator !=(PublishSpeed speed1, PublishSpeed speed2) {
            return !(speed1 == speed2);
        }

        public override bool Equals(object obj) {
            if (!(obj is PublishSpeed))
                return false;
            var other = (PublishSpeed)obj;
            return this.speed == other.Speed && this.Upsampling == other.Upsampling;
        }

        public override int GetHashCode() {
            // Combines exactly the two fields that equality compares, so equal values get equal
            // hashes.
            return speed.GetHashCode() + upsampling.GetHashCode();
        }
    }
}
