namespace Melbenex.Tam
{
	using Melbenex.Tam.Periphery;
	using System;
	using System.CodeDom.Compiler;
	using System.Diagnostics.CodeAnalysis;
	using Diagnostics;
	using Melbenex.TriaLink;

    /// <summary>Represents the TriaLink: PeripherySecondaryFpgaInfoDevice register device.</summary>
    sealed class SecondaryFpgaInfoDevice : PeripheryDevice, IUpdatablePeripheryDevice
    {
        /// <summary>
        /// The identification code of the TriaLink: PeripherySecondaryFpgaInfo registerdevice.
        /// </summary>
        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
        public const PeripheryDeviceIdentification IDENTIFICATION = PeripheryDeviceIdentification.Service;
        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
        public const string DESCRIPTION = "First peripheral device of a mapped secondary FPGA.";
        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
        private readonly PeripheryReadonlyUInt registerHardwareId;
        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
        private readonly PeripheryReadonlyUInt registerHardwareRevisionId;
        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
        private readonly PeripheryReadonlyUInt registerFirmwareId;
        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
        private readonly PeripheryReadonlyUInt registerPeripheryLayoutId;

        internal const int HardwareIdAddress = 0;

        internal const int PeripheryLayoutIdAddress = 4;

        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
        internal SecondaryFpgaInfoDevice(PeripheryLayout layout, int index)
        : base(layout, PeripheryDeviceIdentification.Service, index, null, "First peripheral device of a mapped secondary FPGA.")
        {
            this.registerHardwareId = new PeripheryReadonlyUInt(this, "HardwareId", "Hardware identification.", "1", PeripheryAccess.Read, 0U, 32);
            this.registerHardwareRevisionId = new PeripheryReadonlyUInt(this, "HardwareRevisionId", "Hardware revision identification. The least significant byte holds the hardware compatibility identifier.", "1", PeripheryAccess.Read, 1U, 32);
            this.registerFirmwareId = new PeripheryReadonlyUInt(this, "FirmwareId", "FPGA firmware identification.", "1", PeripheryAccess.Read, 3U, 32);
            this.registerPeripheryLayoutId = new PeripheryReadonlyUInt(this, "PeripheryLayoutId", "Periphery register layout identification.", "1", PeripheryAccess.Read, 4U, 32);
        }

        /// <summary>Gets the TriaLink: HardwareId register (0).</summary>
        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
        public PeripheryReadonlyUInt HardwareId
        {
            get
            {
                return this.registerHardwareId;
            }
        }

        /// <summary>Gets the TriaLink: HardwareRevisionId register (1).</summary>
        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
        public PeripheryReadonlyUInt HardwareRevisionId
        {
            get
            {
                return this.registerHardwareRevisionId;
            }
        }

        /// <summary>Gets the TriaLink: FirmwareId register (3).</summary>
        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
        public PeripheryReadonlyUInt FirmwareId
        {
            get
            {
                return this.registerFirmwareId;
            }
        }

        /// <summary>Gets the TriaLink: PeripheryLayoutId register (4).</summary>
        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
        public PeripheryReadonlyUInt PeripheryLayoutId
        {
            get
            {
                return this.registerPeripheryLayoutId;
            }
        }

        public int SecondaryPeripheryIndex { get { return this.Layout.Index; } }

        public override string Name { get { return ((SecondaryPeripheryDeviceIdentification)this.Identification).ToString(); } }

    }
}
