namespace Melbenex.Firmware.Composition
{
    /// <summary>
    /// Holds six settable properties with no validation, defaults or cross-checks between them.
    /// </summary>
    class S09_LivePackage
    {
        public string Product { get; set; }
        public string ProdRevMajor { get; set; }
        public string FwType { get; set; }
        public byte HwCompat { get; set; }
        /// <summary>
        /// Both bounds are plain strings, so nothing here enforces that minimum precedes maximum.
        /// </summary>
        public string FwReleaseMin { get; set; }
        public string FwReleaseMax { get; set; }
    }
}
