namespace Melbenex.Tam.Modules {
    /// <summary>
    /// States used by <see cref="ITama.TamaStatus"/> to signal <see cref="ITama"/> state.
    /// </summary>
    public enum TamaControlState {
        /// <summary>
        /// Enabled from Tama perspective, asynchronous engine idle but ready.
        /// </summary>
        Enabled,

        /// <summary>
        /// Asynchronous engine executing Tama command, like homing.
        /// </summary>
        Homing,

        /// <summary>
        /// Asynchronous engine going from <see cref="Homing"/> to <see cref="Done"/>.
        /// </summary>
        CancelingHoming,

        /// <summary>
        /// Asynchronous engine idle and ready.
        /// </summary>
        Done
    }
}
