namespace Melbenex.TriaLink.Subscriptions
{
    using System.Xml.Serialization;

    /// <summary>
    /// Handles a chunk of subscribed data.
    /// </summary>
    /// <param name="packet">
    /// One single packet.
    /// </param>
    public delegate void SubscriptionChunkHandler(TamValue32[] packet);

    /// <summary>
    /// Speed of a subscription.
    /// </summary>
    public enum SubscriptionSpeed
    {
        /// <summary>
        /// Regular speed.
        /// </summary>
        Regular = 0,

        /// <summary>
        /// Fast speed.
        /// </summary>
        Fast = 1,

        /// <summary>
        /// Super fast speed.
        /// </summary>
        SuperFast = 2,
    }

    /// <summary>
    /// State of a subscription.
    /// </summary>
    [XmlRoot(Namespace = "Melbenex.TriaLink.Subscriptions")]
    enum SubscriptionState
    {
        /// <summary>
        /// Zero is Disposed, so a default-initialized value reads as disposed rather than as any
        /// live state.
        /// </summary>
        Disposed = 0,
        Unsubscribed = 1,
        Subscribing = 2,
        Unsubscribing = 3,
        Subscribed = 4,
        /// <summary>
        /// Enabled is 7, which is every bit of Subscribed, Unsubscribing and Subscribing combined,
        /// so bit tests against those values also match an enabled subscription.
        /// </summary>
        Enabled = 7,
    }
}
