namespace Melbenex.TriaLink.Sessions {
    /// <summary>
    /// Represents an object that can process a response to a subscription command
    /// (publish, subscribe, enable subscription).
    /// </summary>
    public interface ISubscriptionResponseHandler {
    }
}
