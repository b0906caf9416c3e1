namespace Melbenex.Tam.Periphery {
    using System.CodeDom.Compiler;
    using System.Resources;
    using Melbenex.TriaLink;

    /// <summary>Voltage/Temperature monitor registers</summary>
    public sealed class MonitorDevice : PeripheryDevice {
        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
        public const PeripheryDeviceIdentification IDENTIFICATION = PeripheryDeviceIdentification.Monitor;
        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
        public const string DESCRIPTION = "Voltage/Temperature monitor registers";
        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
        public IPeripheryReadonlySingle PBridgeGround { get; }
        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
        public IPeripheryReadonlySingle LogicPrimary7 { get; }
        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
        public IPeripheryReadonlySingle DigitalVoltage3p3 { get; }
        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
        public IPeripheryReadonlySingle EncoderVoltage { get; }
        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
        public IPeripheryReadonlySingle PBridge { get; }
        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
        public IPeripheryReadonlySingle RemoteTemperature1 { get; }
        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
        public IPeripheryReadonlySingle MonitorTemperature { get; }
        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
        public IPeripheryReadonlySingle RemoteTemperature2 { get; }
        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
        public IPeripherySingle ConfigurationRegister1 { get; }
        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
        public PeripheryReadonlyInterruptStatus1Errors InterruptStatus1 { get; }
        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
        public PeripheryReadonlyInterruptStatus2Errors InterruptStatus2 { get; }
        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
        public PeripheryReadonlyUInt HardwareRevisionBackupId { get; }
        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
        public IPeripherySingle PBridgeGroundLowLimit { get; }
        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
        public IPeripherySingle PBridgeGroundHighLimit { get; }
        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
        public IPeripherySingle LogicPrimary7LowLimit { get; }
        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
        public IPeripherySingle LogicPrimary7HighLimit { get; }
        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
        public IPeripherySingle DigitalVoltage3p3LowLimit { get; }
        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
        public IPeripherySingle DigitalVoltage3p3HighLimit { get; }
        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
        public IPeripherySingle EncoderVoltageLowLimit { get; }
        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
        public IPeripherySingle EncoderVoltageHighLimit { get; }
        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
        public IPeripherySingle PBridgeLowLimit { get; }
        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
        public IPeripherySingle PBridgeHighLimit { get; }
        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
        public IPeripherySingle RemoteTemperature1LowLimit { get; }
        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
        public IPeripherySingle RemoteTemperature1HighLimit { get; }
        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
        public IPeripherySingle MonitorTemperatureLowLimit { get; }
        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
        public IPeripherySingle MonitorTemperatureHighLimit { get; }
        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
        public IPeripherySingle RemoteTemperature2LowLimit { get; }
        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
        public IPeripherySingle RemoteTemperature2HighLimit { get; }
        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
        public IPeripheryReadonlySingle BridgeTemperature { get; }
    }
}
