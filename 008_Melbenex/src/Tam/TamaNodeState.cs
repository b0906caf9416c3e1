namespace Melbenex.Tam {

    /// <summary>
    /// A Tama node moves from Unverified through Downloading to Verified.
    /// </summary>
    internal enum TamaNodeState {
        /// <summary>
        /// The node is operational and a download may begin. A new state machine starts here.
        /// </summary>
        Operational,

        /// <summary>
        /// The contents was not yet verified.
        /// </summary>
        Unverified,

        /// <summary>
        /// The contents is being downloaded.
        /// </summary>
        Downloading,

        /// <summary>
        /// The contents could be verified.
        /// </summary>
        Verified,

        /// <summary>
        /// A download is in progress.
        /// </summary>
        Download,

        /// <summary>
        /// The last download was aborted. A download may begin again.
        /// </summary>
        Error
    }

}
