namespace Melbenex.Tam {

    /// <summary>
    /// Describes the boot state of a bootable object.
    /// </summary>
    public enum BootState {
        /// <summary>
        /// The object is reset.
        /// </summary>
        Reset = 0,

        /// <summary>
        /// The object is booting.
        /// </summary>
        Booting = 1,

        /// <summary>
        /// The object is booted.
        /// </summary>
        Booted = 2
    }
}
