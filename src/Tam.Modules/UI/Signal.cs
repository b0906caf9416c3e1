namespace Melbenex.UI {
    /// <summary>
    /// State shown by a soft LED (see <see cref="SignalSpecification"/>).
    /// </summary>
    /// <remarks>
    /// The names used by the axis control are aliases of the shown appearance: a ready axis is lit,
    /// a failure of unknown cause shows the error image.
    /// </remarks>
    internal enum Signal {
        /// <summary>
        /// Not lit.
        /// </summary>
        Off,

        /// <summary>
        /// Lit green.
        /// </summary>
        On,

        /// <summary>
        /// Ready for operation; lit green.
        /// </summary>
        OkReady = On,

        /// <summary>
        /// Shown as the warning image.
        /// </summary>
        Warning,

        /// <summary>
        /// Shown as the error image.
        /// </summary>
        HardError,

        /// <summary>
        /// Failed or unknown state; shown as the error image.
        /// </summary>
        Unknown = HardError,
    }
}
