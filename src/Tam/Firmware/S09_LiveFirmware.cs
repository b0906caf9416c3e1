namespace Melbenex.Firmware {
    /// <summary> Information about a firmware. </summary>
    internal sealed class S09_LiveFirmware {
        /// <summary>
        /// Property names match the database table columns the records are read into, so renaming
        /// them breaks reading.
        /// </summary>
        public string HWID { get; set; }
        public string FwType { get; set; }
        public string Description { get; set; }
    }
}
