namespace Melbenex.Tam
{
    using System;
    using System.ComponentModel;
    using Melbenex.Configuration;
    using Melbenex.Firmware;
    using Melbenex.Tam.Configuration;
    using Melbenex.Tam.Firmware;
    using Melbenex.Tam.Registers;
    using Melbenex.Tam.Requests;
    using Melbenex.TriaLink;
    using Melbenex.TriaLink.Groups;
    using Melbenex.Tam.Periphery;

    /// <summary>
    /// Part of the station class optionally implementing the <see cref="IFlashArea"/> interface to expose a
    /// design time description of a flash area containing the firmware of a station.
    /// </summary>
    public sealed partial class TamStation
    {
        /// <summary>
        /// Gets the flash area of the device.
        /// </summary>
        /// <exception cref="InvalidOperationException">FirmwareDownloader is not supported.</exception>
        FirmwareDownloader? IFlashArea.FirmwareDownloader => FirmwareDownloader;

        /// <summary>
        /// Gets or sets a value identifying the firmware present on a station.
        /// </summary>
        [Category("Behavior")]
        [DisplayName("FPGA firmware")]
        [Description("The firmware identification.")]
        public FirmwareInfo FirmwareInfo => station!.FirmwareInfo;

        /// <summary>
        /// Same fixed name as the device flash area; the two are told apart by their owners.
        /// </summary>
        string IFlashArea.FlashName => "Firmware";
        ProductInfo ITamFlashArea.ProductInfo => ProductInfo;
        string IFlashArea.Position => "";
        /// <summary>
        /// The major revision is taken from the upper 12 bits of the flash area info. For example,
        /// 0x00300000 gives 3.
        /// </summary>
        ushort IFlashArea.MajorRevision => (ushort)(TamRegister.FlashAreaInfo.Value >> 20);

        /// <summary>
        /// Gets the identification of the product.
        /// </summary>
        [Category("Identification")]
        [DisplayName("Product information")]
        [NonAdvanced]
        [Description("The identification about the product.")]
        public ProductInfo ProductInfo => station!.ProductInfo;
    }

    public sealed partial class TamStation : IPeripheryLayoutFlash
    {
        /// <summary>
        /// Creates a validation parameters for configuration validation.
        /// </summary>
        IFlashValidationParameters IPeripheryLayoutFlash.CreateValidationParameters() => FirmwareInfo.CreateValidationParameters();

        /// <summary>
        /// Connection to Tria-Link ring.
        /// </summary>
        TriaLinkStation IPeripheryLayoutFlash.Station => TriaLinkStation;
    }
}
