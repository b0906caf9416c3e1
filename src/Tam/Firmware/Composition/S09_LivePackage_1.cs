namespace Melbenex.Firmware.Composition {
    /// <summary>Information about a firmware package.</summary>
    internal sealed class S09_LivePackage_1 { // The underscore works around a compiler issue
        /// <summary>
        /// Names follow the table columns. The release bounds are strings, so their comparison and
        /// parsing happen where they are read.
        /// </summary>
        public string Product { get; set; }
        public string ProdRevMajor { get; set; }
        public string FlashArea { get; set; }
        public string FwType { get; set; }
        public byte HwCompat { get; set; }
        // ReSharper disable InconsistentNaming
        public string FwReleaseMin { get; set; }
        public string FwReleaseMax { get; set; }
        // ReSharper restore InconsistentNaming
    }
}
