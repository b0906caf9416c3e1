namespace Melbenex.Tam
{
    using Melbenex.Tam.Periphery;
    using System.CodeDom.Compiler;
    using System.Diagnostics.CodeAnalysis;
    using Diagnostics;
    using Melbenex.TriaLink;
    /// <summary>Represents the TriaLink: PeripherySecondaryFpgaAccessADevice register device.</summary>
    sealed class SecondaryFpgaAccessADevice : PeripheryDevice
    {
        /// <summary>
        /// The identification code of the TriaLink: PeripherySecondaryFpgaAccessA registerdevice.
        /// </summary>
        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
        public const PeripheryDeviceIdentification IDENTIFICATION = PeripheryDeviceIdentification.SecondaryFpgaAccessA;

        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
        public const string DESCRIPTION = "Peripheral device providing access information about a possibly connected secondary FPGA.";

        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
        internal SecondaryFpgaAccessADevice(PeripheryLayout layout, int index)
        : base(layout, PeripheryDeviceIdentification.SecondaryFpgaAccessA, index, null, "Peripheral device providing access information about a possibly connected secondary FPGA.")
        {
        }

        internal SecondaryFpgaAccessADevice(PeripheryLayout layout, PeripheryDeviceIdentification identification)
        : base(layout, identification, 0, null, null)
        {
        }
    }
}
