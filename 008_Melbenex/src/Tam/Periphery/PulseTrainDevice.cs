namespace Melbenex.Tam.Periphery {
    using System;
    using System.CodeDom.Compiler;
    using System.Resources;
    using Melbenex.TriaLink;

    /// <summary>Pulse train registers.</summary>
    public sealed class PulseTrainDevice : PeripheryDevice {
        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
        public const PeripheryDeviceIdentification IDENTIFICATION = PeripheryDeviceIdentification.PulseTrain;
        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
        public const string DESCRIPTION = "Pulse train registers.";
        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
        public PeripheryBool Enable { get; }
        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
        [Obsolete(@"As of FPGA firmware release 2150, this register is no longer supported.")]
        public PeripheryPulseTrainBaseConfiguration BaseConfiguration { get; }
        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
        [Obsolete(@"As of FPGA firmware release 2150, this register is no longer supported.")]
        public PeripheryUInt DownsamplingFactor { get; }
        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
        public PeripherySInt PositionOrVelocity { get; }
    }
}
