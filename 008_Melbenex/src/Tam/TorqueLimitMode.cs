namespace Melbenex.Tam {

    /// <summary>
    /// Describes how the torque is limited.
    /// </summary>
    public enum TorqueLimitMode {
        /// <summary>
        /// The torque is not limited.
        /// </summary>
        Off = 0,

        /// <summary>
        /// The torque is limited while moving.
        /// </summary>
        MoveLimited = 1
    }
}
