namespace Melbenex.Tam.Periphery {
    using System.CodeDom.Compiler;
    using System.Resources;
    using Melbenex.TriaLink;

    /// <summary>FPGA service registers</summary>
    public sealed class ServiceDevice : PeripheryDevice {
        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
        public const PeripheryDeviceIdentification IDENTIFICATION = PeripheryDeviceIdentification.Service;
        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
        public const string DESCRIPTION = "FPGA service registers";
        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
        public PeripheryReadonlyInputBits Inputs { get; }
        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
        public PeripheryReadonlyOutputBits Outputs { get; }
        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
        public PeripheryReadonlySupervisionErrors Supervision { get; }
    }
}
