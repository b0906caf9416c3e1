#pragma warning disable 0618, 1591, 0169
namespace Melbenex.Tam.Rlid17
{
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Diagnostics.CodeAnalysis;
    using Melbenex.Tam.Registers;
    using Melbenex.TriaLink;
    
    [GeneratedCode("RegistersToCsharp.xsl", "24974")]
    [Description("Local bus device type.")]
    public enum LocalbusDeviceType
    {
        [Description("Localbus Device.")]
        NoOperation = 0,
        [Description("Device for the current filter data.")]
        CurrentFilter = 33554432,
        [Description("Device for the position filter data.")]
        PositionFilter = 50331648,
        [Description("Encoder function device on axis 1.")]
        Encoder1 = 67108864,
        [Description("Encoder function device on axis 2.")]
        Encoder2 = 67371008,
        [Description("Analog encoder registers.")]
        AnalogEncoder = 83886080,
        [Description("Ethernet PHY1 device.")]
        PhysicalLink = 117440512,
        [Description("Device for EnDat and other 3d party serial encoder interfaces on axis 1.")]
        SerialEncoder1 = 201326592,
        [Description("Device for EnDat and other 3d party serial encoder interfaces on axis 2.")]
        SerialEncoder2 = 201588736,
        [Description("Device for the link management bus.")]
        Management = 218103808,
        [Description("Device for the PWM output device configuration on axis 1.")]
        Pwm1 = 251658240,
        [Description("Device for the PWM output device configuration on axis 2.")]
        Pwm2 = 251920384,
        [Description("TC monitor.")]
        MonitorTc = 352321536,
        [Description("Bridge monitor.")]
        MonitorBridge = 352583680,
        [Description("Digital I/O monitor.")]
        MonitorDigIo = 352845824,
        [Description("Safety monitor A.")]
        MonitorSafetyA = 353107968,
        [Description("Safety monitor B.")]
        MonitorSafetyB = 353370112,
        [Description("Option module 1.")]
        MonitorOption1 = 353632256,
        [Description("Option module 2.")]
        MonitorOption2 = 353894400,
    }
}
#pragma warning restore 0618, 1591, 0169
