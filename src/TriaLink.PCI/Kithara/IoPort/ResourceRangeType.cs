namespace Melbenex.Kithara.IoPort {
    /// <summary>
    /// Categories of the hardware resources.
    /// </summary>
    public enum ResourceRangeType : uint {

        /// <summary>
        /// Invalid range type.
        /// </summary>
        NONE = 0,
        /// <summary>
        /// I/O port resource type.
        /// </summary>
        PORT = 1,
        /// <summary>
        /// Interrupt resource type.
        /// </summary>
        INTERRUPT = 2,
        /// <summary>
        /// On-board memory resource type.
        /// </summary>
        MEMORY = 3,
        /// <summary>
        /// Resource identifier is of type string.
        /// </summary>
        STRING = 0xff
    }
}
