namespace Melbenex.TriaLink.Subscriptions
{
    /// <summary>
    /// Interface for subscription manager.
    /// </summary>
    public interface ISubscriptionManager
    {
        /// <summary>
        /// Disables all channels of any subscription manager.
        /// </summary>
        void ResetAny();

        /// <summary>
        /// Disable all channels in this subscription manager.
        /// </summary>
        void ResetOwn();
    }
}
