namespace Melbenex.Tam.Modules {
    /// <summary>
    /// Members carry implicit values in declaration order, so inserting or reordering entries
    /// shifts every later value and any code comparing or storing them.
    /// </summary>
    enum CouplingState {
        /// <summary>
        /// Coupling inactive, eg. position and velocity are disregarded.
        /// </summary>
        Disabled,

        /// <summary>
        /// Axis in UnvalidatedSynchronized state, eg. not ready for power.
        /// </summary>
        Decoupled,

        /// <summary>
        /// Waiting for subscription activation.
        /// </summary>
        Coupling,

        /// <summary>
        /// At least one subscription is established, state may go back to Coupling.
        /// </summary>
        SubscriptionEstablished,

        /// <summary>
        /// Control axis in state NotSynchronized.
        /// </summary>
        Decoupling,

        /// <summary>
        /// Coupling target active and axis enabled or not switched off.
        /// </summary>
        Coupled,

        DisposingSubscription,

        Disposed
    }
}
