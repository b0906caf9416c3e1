using System.CodeDom.Compiler;
using System.Text;
using Melbenex.TriaLink;
using NotNullWhenAttribute = System.Diagnostics.CodeAnalysis.NotNullWhenAttribute;
namespace Melbenex.Tam.Periphery
{
    /// <summary>
    /// Represents the Monitor device.
    /// </summary>
    public sealed class MonitorDevice : PeripheryDevice
    {
        /// <summary>
        /// The device identification.
        /// </summary>
        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
        public const PeripheryDeviceIdentification IDENTIFICATION = PeripheryDeviceIdentification.Monitor;
        /// <summary>
        /// The device description.
        /// </summary>
        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
        public const string DESCRIPTION = "Voltage/Temperature monitor registers";
        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
        readonly PeripheryReadonlyUInt registerPBridgeGround;
        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
        readonly PeripheryReadonlyUInt registerLogicPrimary7;
        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
        readonly PeripheryReadonlyUInt registerDigitalVoltage3p3;
        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
        readonly PeripheryReadonlyUInt registerEncoderVoltage;
        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
        readonly PeripheryReadonlyUInt registerPBridge;
        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
        readonly PeripheryReadonlySInt registerRemoteTemperature1;
        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
        readonly PeripheryReadonlySInt registerMonitorTemperature;
        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
        readonly PeripheryReadonlySInt registerRemoteTemperature2;
        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
        readonly PeripheryUInt registerConfigurationRegister1;
        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
        readonly PeripheryReadonlyInterruptStatus1Errors registerInterruptStatus1;
        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
        readonly PeripheryReadonlyInterruptStatus2Errors registerInterruptStatus2;
        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
        readonly PeripheryReadonlyUInt registerHardwareRevisionBackupId;
        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
        readonly PeripheryUInt registerPBridgeGroundLowLimit;
        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
        readonly PeripheryUInt registerPBridgeGroundHighLimit;
        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
        readonly PeripheryUInt registerLogicPrimary7LowLimit;
        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
        readonly PeripheryUInt registerLogicPrimary7HighLimit;
        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
        readonly PeripheryUInt registerDigitalVoltage3p3LowLimit;
        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
        readonly PeripheryUInt registerDigitalVoltage3p3HighLimit;
        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
        readonly PeripheryUInt registerEncoderVoltageLowLimit;
        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
        readonly PeripheryUInt registerEncoderVoltageHighLimit;
        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
        readonly PeripheryUInt registerPBridgeLowLimit;
        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
        readonly PeripheryUInt registerPBridgeHighLimit;
        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
        readonly PeripherySInt registerRemoteTemperature1LowLimit;
        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
        readonly PeripherySInt registerRemoteTemperature1HighLimit;
        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
        readonly PeripherySInt registerMonitorTemperatureLowLimit;
        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
        readonly PeripherySInt registerMonitorTemperatureHighLimit;
        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
        readonly PeripherySInt registerRemoteTemperature2LowLimit;
        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
        readonly PeripherySInt registerRemoteTemperature2HighLimit;
        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
        readonly PeripheryReadonlySInt registerBridgeTemperature;
        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
        internal MonitorDevice(PeripheryLayout layout, int index) : base(layout, Melbenex.TriaLink.PeripheryDeviceIdentification.Monitor, index, null, "Voltage/Temperature monitor registers") {
            registerPBridgeGround = new PeripheryReadonlyUInt(this, "PBridgeGround", "Power bridge ground voltage (5V)", "Volts", PeripheryAccess.Read, 32, 8, 0, 0.026f);
            registerLogicPrimary7 = new PeripheryReadonlyUInt(this, "LogicPrimary7", "Primary logic voltage unregulated(7V) ", "Volts", PeripheryAccess.Read, 33, 8, 0, 0.0365f);
            registerDigitalVoltage3p3 = new PeripheryReadonlyUInt(this, "DigitalVoltage3p3", "Digital voltage (3.3V)", "Volts", PeripheryAccess.Read, 34, 8, 0, 0.0172f);
            registerEncoderVoltage = new PeripheryReadonlyUInt(this, "EncoderVoltage", "Encoder voltage (5V)", "Volts", PeripheryAccess.Read, 35, 8, 0, 0.026f);
            registerPBridge = new PeripheryReadonlyUInt(this, "PBridge", "Bridge voltage (105V max.)", "Volts", PeripheryAccess.Read, 36, 8, 0, 0.5573f);
            registerRemoteTemperature1 = new PeripheryReadonlySInt(this, "RemoteTemperature1", "Remote temperature 1", "Deg. Celsius", PeripheryAccess.Read, 37, 8, 0, 1);
            registerMonitorTemperature = new PeripheryReadonlySInt(this, "MonitorTemperature", "Monitor internal temperature", "Deg. Celsius", PeripheryAccess.Read, 38, 8, 0, 1);
            registerRemoteTemperature2 = new PeripheryReadonlySInt(this, "RemoteTemperature2", "Remote temperature 2", "Deg. Celsius", PeripheryAccess.Read, 39, 8, 0, 1);
            registerConfigurationRegister1 = new PeripheryUInt(this, "ConfigurationRegister1", "Configuration of monitor device", "", PeripheryAccess.ReadWrite, 64, 8, 0, 1);
            registerInterruptStatus1 = new PeripheryReadonlyInterruptStatus1Errors(this, "InterruptStatus1", "Interrupt status 1", PeripheryAccess.Read, 65);
            registerInterruptStatus2 = new PeripheryReadonlyInterruptStatus2Errors(this, "InterruptStatus2", "Interrupt status 2", PeripheryAccess.Read, 66);
            registerHardwareRevisionBackupId = new PeripheryReadonlyUInt(this, "HardwareRevisionBackupId", "The least significant bits of the hardware revision Id", "1", PeripheryAccess.Read, 67, 5);
            registerPBridgeGroundLowLimit = new PeripheryUInt(this, "PBridgeGroundLowLimit", "Power bridge ground voltage low limit", "Volts", PeripheryAccess.ReadWrite, 68, 8, 0, 0.026f);
            registerPBridgeGroundHighLimit = new PeripheryUInt(this, "PBridgeGroundHighLimit", "Power bridge ground voltage high limit", "Volts", PeripheryAccess.ReadWrite, 69, 8, 0, 0.026f);
            registerLogicPrimary7LowLimit = new PeripheryUInt(this, "LogicPrimary7LowLimit", "Primary logic voltage low limit", "Volts", PeripheryAccess.ReadWrite, 70, 8, 0, 0.0365f);
            registerLogicPrimary7HighLimit = new PeripheryUInt(this, "LogicPrimary7HighLimit", "Primary logic voltage high limit", "Volts", PeripheryAccess.ReadWrite, 71, 8, 0, 0.0365f);
            registerDigitalVoltage3p3LowLimit = new PeripheryUInt(this, "DigitalVoltage3p3LowLimit", "Digital voltage low limit", "Volts", PeripheryAccess.ReadWrite, 72, 8, 0, 0.0172f);
            registerDigitalVoltage3p3HighLimit = new PeripheryUInt(this, "DigitalVoltage3p3HighLimit", "Digital voltage high limit", "Volts", PeripheryAccess.ReadWrite, 73, 8, 0, 0.0172f);
            registerEncoderVoltageLowLimit = new PeripheryUInt(this, "EncoderVoltageLowLimit", "Encoder voltage low limit", "Volts", PeripheryAccess.ReadWrite, 74, 8, 0, 0.026f);
            registerEncoderVoltageHighLimit = new PeripheryUInt(this, "EncoderVoltageHighLimit", "Encoder voltage high limit", "Volts", PeripheryAccess.ReadWrite, 75, 8, 0, 0.026f);
            registerPBridgeLowLimit = new PeripheryUInt(this, "PBridgeLowLimit", "Power bridge voltage low limit", "Volts", PeripheryAccess.ReadWrite, 76, 8, 0, 0.557f);
            registerPBridgeHighLimit = new PeripheryUInt(this, "PBridgeHighLimit", "Power bridge voltage high limit", "Volts", PeripheryAccess.ReadWrite, 77, 8, 0, 0.557f);
            registerRemoteTemperature1LowLimit = new PeripherySInt(this, "RemoteTemperature1LowLimit", "Remote temperature 1 low limit", "Deg. Celsius", PeripheryAccess.ReadWrite, 78, 8, 0, 1);
            registerRemoteTemperature1HighLimit = new PeripherySInt(this, "RemoteTemperature1HighLimit", "Remote temperature 1 high limit", "Deg. Celsius", PeripheryAccess.ReadWrite, 79, 8, 0, 1);
            registerMonitorTemperatureLowLimit = new PeripherySInt(this, "MonitorTemperatureLowLimit", "Monitor internal temperature low limit", "Deg. Celsius", PeripheryAccess.ReadWrite, 80, 8, 0, 1);
            registerMonitorTemperatureHighLimit = new PeripherySInt(this, "MonitorTemperatureHighLimit", "Monitor internal temperature high limit", "Deg. Celsius", PeripheryAccess.ReadWrite, 81, 8, 0, 1);
            registerRemoteTemperature2LowLimit = new PeripherySInt(this, "RemoteTemperature2LowLimit", "Remote temperature 2 low limit", "Deg. Celsius", PeripheryAccess.ReadWrite, 82, 8, 0, 1);
            registerRemoteTemperature2HighLimit = new PeripherySInt(this, "RemoteTemperature2HighLimit", "Remote temperature 2 high limit", "Deg. Celsius", PeripheryAccess.ReadWrite, 83, 8, 0, 1);
            registerBridgeTemperature = new PeripheryReadonlySInt(this, "BridgeTemperature", "Brigde temperature sensor 1 (LM73)", "Deg. Celsius", PeripheryAccess.Read, 256, 8, 0, 2);
        }
        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
        public IPeripheryReadonlySingle PBridgeGround => registerPBridgeGround;
        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
        public IPeripheryReadonlySingle LogicPrimary7 => registerLogicPrimary7;
        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
        public IPeripheryReadonlySingle DigitalVoltage3p3 => registerDigitalVoltage3p3;
        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
        public IPeripheryReadonlySingle EncoderVoltage => registerEncoderVoltage;
        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
        public IPeripheryReadonlySingle PBridge => registerPBridge;
        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
        public IPeripheryReadonlySingle RemoteTemperature1 => registerRemoteTemperature1;
        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
        public IPeripheryReadonlySingle MonitorTemperature => registerMonitorTemperature;
        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
        public IPeripheryReadonlySingle RemoteTemperature2 => registerRemoteTemperature2;
        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
        public IPeripherySingle ConfigurationRegister1 => registerConfigurationRegister1;
        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
        public PeripheryReadonlyInterruptStatus1Errors InterruptStatus1 => registerInterruptStatus1;
        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
        public PeripheryReadonlyInterruptStatus2Errors InterruptStatus2 => registerInterruptStatus2;
        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
        public PeripheryReadonlyUInt HardwareRevisionBackupId => registerHardwareRevisionBackupId;
        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
        public IPeripherySingle PBridgeGroundLowLimit => registerPBridgeGroundLowLimit;
        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
        public IPeripherySingle PBridgeGroundHighLimit => registerPBridgeGroundHighLimit;
        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
        public IPeripherySingle LogicPrimary7LowLimit => registerLogicPrimary7LowLimit;
        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
        public IPeripherySingle LogicPrimary7HighLimit => registerLogicPrimary7HighLimit;
        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
        public IPeripherySingle DigitalVoltage3p3LowLimit => registerDigitalVoltage3p3LowLimit;
        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
        public IPeripherySingle DigitalVoltage3p3HighLimit => registerDigitalVoltage3p3HighLimit;
        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
        public IPeripherySingle EncoderVoltageLowLimit => registerEncoderVoltageLowLimit;
        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
        public IPeripherySingle EncoderVoltageHighLimit => registerEncoderVoltageHighLimit;
        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
        public IPeripherySingle PBridgeLowLimit => registerPBridgeLowLimit;
        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
        public IPeripherySingle PBridgeHighLimit => registerPBridgeHighLimit;
        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
        public IPeripherySingle RemoteTemperature1LowLimit => registerRemoteTemperature1LowLimit;
        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
        public IPeripherySingle RemoteTemperature1HighLimit => registerRemoteTemperature1HighLimit;
        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
        public IPeripherySingle MonitorTemperatureLowLimit => registerMonitorTemperatureLowLimit;
        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
        public IPeripherySingle MonitorTemperatureHighLimit => registerMonitorTemperatureHighLimit;
        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
        public IPeripherySingle RemoteTemperature2LowLimit => registerRemoteTemperature2LowLimit;
        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
        public IPeripherySingle RemoteTemperature2HighLimit => registerRemoteTemperature2HighLimit;
        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
        public IPeripheryReadonlySingle BridgeTemperature => registerBridgeTemperature;
    }
}
