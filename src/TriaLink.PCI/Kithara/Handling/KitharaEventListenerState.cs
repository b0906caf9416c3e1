namespace Melbenex.Kithara.Handling {
    /// <summary>
    /// Defines the state of an event listener.
    /// </summary>
    public enum KitharaEventListenerState {

        /// <summary>
        /// The event listener is stopped.
        /// </summary>
        Stopped,
        /// <summary>
        /// The event listener is starting.
        /// </summary>
        Starting,
        /// <summary>
        /// The event listener is running.
        /// </summary>
        Running,
        /// <summary>
        /// The event listener is stopping.
        /// </summary>
        Stopping,
        /// <summary>
        /// The event listener is in error state.
        /// </summary>
        Error,
    }
}
