using System;
using System.CodeDom.Compiler;
using Melbenex.TamMath;
using Melbenex.TriaLink;
using Melbenex.Tam;
namespace Melbenex.Tam.Periphery
{
	public sealed partial class EncoderDevice : PeripheryDevice {
    /// <remarks/>
    [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
    public const PeripheryDeviceIdentification IDENTIFICATION = PeripheryDeviceIdentification.Encoder;/// <remarks/>
    [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
    public const string DESCRIPTION = "General encoder registers";

    /// <remarks/>
    [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
    private readonly PeripheryBool registerPower;
    /// <remarks/>
    [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
    private readonly PeripheryEncoderDataSelection registerDataSelector;
    /// <remarks/>
    [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
    private readonly PeripheryEncoderSourceFull registerEncoderSource;
    /// <remarks/>
    [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
    private readonly PeripheryEncoderAnalogConfiguration registerAnalogConfiguration;
    /// <remarks/>
    [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
    private readonly PeripheryEncoderGeneralConfiguration registerGeneralConfiguration;
    /// <remarks/>
    [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
    private readonly PeripheryEncoderSerialHardwareSource registerSerialEncoderSource;
    /// <remarks/>
    [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
    private readonly PeripheryExternalEncoderIO registerExternalEncoderIO;
    /// <remarks/>
    [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
    private readonly PeripheryReadonlyUInt registerEncoderAnalogSignalA;
    /// <remarks/>
    [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
    private readonly PeripheryReadonlyUInt registerEncoderAnalogSignalB;
    /// <remarks/>
    [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
    private readonly PeripheryReadonlyUInt registerEncoderAnalogOffset;
    /// <remarks/>
    [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
    private readonly PeripheryReadonlySInt registerEncoderAnalogSignalACorrected;
    /// <remarks/>
    [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
    private readonly PeripheryReadonlySInt registerEncoderAnalogSignalBCorrected;
    /// <remarks/>
    [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
    private readonly PeripheryReadonlySInt registerAutoEllipseCorrectionC1;
    /// <remarks/>
    [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
    private readonly PeripheryReadonlySInt registerAutoEllipseCorrectionC2;
    /// <remarks/>
    [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
    private readonly PeripheryReadonlySInt registerAutoEllipseCorrectionA11;
    /// <remarks/>
    [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
    private readonly PeripheryReadonlySInt registerAutoEllipseCorrectionA12;
    /// <remarks/>
    [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
    private readonly PeripheryReadonlySInt registerAutoEllipseCorrectionA21;
    /// <remarks/>
    [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
    private readonly PeripheryReadonlySInt registerAutoEllipseCorrectionA22;

    /// <summary>
    /// Creates a new instance of <see cref="EncoderDevice"/>.
    /// </summary>
    /// <param name="layout">The layout containing this device.</param>
    /// <param name="index">The index of the device in the peripheral layout.</param>
    [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
    internal EncoderDevice(PeripheryLayout layout, int index) : base(layout, PeripheryDeviceIdentification.Encoder, index, null, DESCRIPTION) {
      registerPower = new PeripheryBool(
        this,
        "Power",
        "A flag indicating whether the encoder power supply is on.",
        PeripheryAccess.ReadWrite,
        32,
        1);
      registerDataSelector = new PeripheryEncoderDataSelection(
        this,
        "DataSelector",
        "Flags configuring which encoder signals are sent to the DSP. Only valid for the DigitalAnalogSplit encoder architecture.",
        PeripheryAccess.ReadWrite,
        48);
      registerEncoderSource = new PeripheryEncoderSourceFull(
        this,
        "EncoderSource",
        "Encoder source which is used for position measurement. Only valid for the Full encoder architecture.",
        PeripheryAccess.ReadWrite,
        48);
      registerAnalogConfiguration = new PeripheryEncoderAnalogConfiguration(
        this,
        "AnalogConfiguration",
        "Encoder source which is used for position measurement. Only valid for the DigitalAnalogSplit encoder architecture.",
        PeripheryAccess.ReadWrite,
        49);
      registerGeneralConfiguration = new PeripheryEncoderGeneralConfiguration(
        this,
        "GeneralConfiguration",
        "General encoder configuration.",
        PeripheryAccess.ReadWrite,
        64);
      registerSerialEncoderSource = new PeripheryEncoderSerialHardwareSource(
        this,
        "SerialEncoderSource",
        "Serial encoder hardware source configuration. Only valid for the DigitalAnalogSplit encoder architecture.",
        PeripheryAccess.ReadWrite,
        65);
      registerExternalEncoderIO = new PeripheryExternalEncoderIO(
        this,
        "ExternalEncoderIO",
        "The usage of the external inputs/outputs of the encoder. Only valid for the DigitalAnalogSplit encoder architecture.",
        PeripheryAccess.ReadWrite,
        66);
      registerEncoderAnalogSignalA = new PeripheryReadonlyUInt(
        this,
        name:"EncoderAnalogSignalA",
        description:"Analog encoder channel A: -1..1",
        unit:"-",
        access:PeripheryAccess.Read,
        address:96,
        width:16,
        offset:0f,
        scale:3.0518e-05f);
      registerEncoderAnalogSignalB = new PeripheryReadonlyUInt(
        this,
        name:"EncoderAnalogSignalB",
        description:"Analog encoder channel B: -1..1",
        unit:"-",
        access:PeripheryAccess.Read,
        address:97,
        width:16,
        offset:0f,
        scale:3.0518e-05f);
      registerEncoderAnalogOffset = new PeripheryReadonlyUInt(
        this,
        name:"EncoderAnalogOffset",
        description:"Analog encoder channel Offset: -1..1",
        unit:"-",
        access:PeripheryAccess.Read,
        address:98,
        width:16,
        offset:0f,
        scale:3.0518e-05f);
      registerEncoderAnalogSignalACorrected = new PeripheryReadonlySInt(
        this,
        name:"EncoderAnalogSignalACorrected",
        description:"Analog encoder channel A, corrected: -1..1",
        unit:"-",
        access:PeripheryAccess.Read,
        address:100,
        width:16,
        offset:0f,
        scale:3.94e-05f);
      registerEncoderAnalogSignalBCorrected = new PeripheryReadonlySInt(
        this,
        name:"EncoderAnalogSignalBCorrected",
        description:"Analog encoder channel B, corrected: -1..1",
        unit:"-",
        access:PeripheryAccess.Read,
        address:101,
        width:16,
        offset:0f,
        scale:3.94e-05f);
      registerAutoEllipseCorrectionC1 = new PeripheryReadonlySInt(
        this,
        name:"AutoEllipseCorrectionC1",
        description:"Autocalibration ellipse correction offset for channel A.",
        unit:"V",
        access:PeripheryAccess.Read,
        address:112,
        width:16,
        offset:0f,
        scale:2.9572e-05f);
      registerAutoEllipseCorrectionC2 = new PeripheryReadonlySInt(
        this,
        name:"AutoEllipseCorrectionC2",
        description:"Autocalibration ellipse correction offset for channel B.",
        unit:"V",
        access:PeripheryAccess.Read,
        address:113,
        width:16,
        offset:0f,
        scale:2.9572e-05f);
      registerAutoEllipseCorrectionA11 = new PeripheryReadonlySInt(
        this,
        name:"AutoEllipseCorrectionA11",
        description:"Autocalibration ellipse correction scale for channel A.",
        unit:"1",
        access:PeripheryAccess.Read,
        address:114,
        width:16,
        offset:0f,
        scale:6.1035e-05f);
      registerAutoEllipseCorrectionA12 = new PeripheryReadonlySInt(
        this,
        name:"AutoEllipseCorrectionA12",
        description:"Autocalibration ellipse correction cross scale between channel A and B. Currently not calculated.",
        unit:"1",
        access:PeripheryAccess.Read,
        address:115,
        width:16,
        offset:0f,
        scale:6.1035e-05f);
      registerAutoEllipseCorrectionA21 = new PeripheryReadonlySInt(
        this,
        name:"AutoEllipseCorrectionA21",
        description:"Autocalibration ellipse correction cross scale between channel B and A.",
        unit:"1",
        access:PeripheryAccess.Read,
        address:116,
        width:16,
        offset:0f,
        scale:6.1035e-05f);
      registerAutoEllipseCorrectionA22 = new PeripheryReadonlySInt(
        this,
        name:"AutoEllipseCorrectionA22",
        description:"Autocalibration ellipse correction scale for channel B.",
        unit:"1",
        access:PeripheryAccess.Read,
        address:117,
        width:16,
        offset:0f,
        scale:6.1035e-05f);
    }

    /// <summary>A flag indicating whether the encoder power supply is on.<br />Corresponds to bit #1 (read-write access).</summary>
    [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
    public PeripheryBool Power {
      get {
        return registerPower;
      }
    }
    /// <summary>Flags configuring which encoder signals are sent to the DSP. Only valid for the DigitalAnalogSplit encoder architecture.<br />Corresponds to 7 bits in a 32-bit word (read-write access).</summary>
    [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
    public PeripheryEncoderDataSelection DataSelector {
      get {
        return registerDataSelector;
      }
    }
    /// <summary>Encoder source which is used for position measurement. Only valid for the Full encoder architecture.<br />Corresponds to 2 bits in a 32-bit word (read-write access).</summary>
    [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
    public PeripheryEncoderSourceFull EncoderSource {
      get {
        return registerEncoderSource;
      }
    }
    /// <summary>Encoder source which is used for position measurement. Only valid for the DigitalAnalogSplit encoder architecture.<br />Corresponds to 32 bits in a 32-bit word (read-write access).</summary>
    [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
    public PeripheryEncoderAnalogConfiguration AnalogConfiguration {
      get {
        return registerAnalogConfiguration;
      }
    }
    /// <summary>General encoder configuration.<br />Corresponds to 16 bits in a 32-bit word (read-write access).</summary>
    [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
    public PeripheryEncoderGeneralConfiguration GeneralConfiguration {
      get {
        return registerGeneralConfiguration;
      }
    }
    /// <summary>Serial encoder hardware source configuration. Only valid for the DigitalAnalogSplit encoder architecture.<br />Corresponds to 5 bits in a 32-bit word (read-write access).</summary>
    [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
    public PeripheryEncoderSerialHardwareSource SerialEncoderSource {
      get {
        return registerSerialEncoderSource;
      }
    }
    /// <summary>The usage of the external inputs/outputs of the encoder. Only valid for the DigitalAnalogSplit encoder architecture.<br />Corresponds to 3 bits in a 32-bit word (read-write access).</summary>
    [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
    public PeripheryExternalEncoderIO ExternalEncoderIO {
      get {
        return registerExternalEncoderIO;
      }
    }
    /// <summary>[-1 ... +1] - Analog encoder channel A in encoder reference unit.<br />Corresponds to 16 bits in a 32-bit word (read access).</summary>
    [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
    public IPeripheryReadonlySingle EncoderAnalogSignalA {
      get {
        return registerEncoderAnalogSignalA;
      }
    }
    /// <summary>[-1 ... +1] - Analog encoder channel B in encoder reference unit.<br />Corresponds to 16 bits in a 32-bit word (read access).</summary>
    [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
    public IPeripheryReadonlySingle EncoderAnalogSignalB {
      get {
        return registerEncoderAnalogSignalB;
      }
    }
    /// <summary>[-1 ... +1] - Analog encoder channel Offset in encoder reference unit.<br />Corresponds to 16 bits in a 32-bit word (read access).</summary>
    [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
    public IPeripheryReadonlySingle EncoderAnalogOffset {
      get {
        return registerEncoderAnalogOffset;
      }
    }
    /// <summary>[-1 ... +1] - Analog encoder channel A, corrected, in encoder reference unit.<br />Corresponds to 16 bits in a 32-bit word (read access).</summary>
    [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
    public IPeripheryReadonlySingle EncoderAnalogSignalACorrected {
      get {
        return registerEncoderAnalogSignalACorrected;
      }
    }
    /// <summary>[-1 ... +1] - Analog encoder channel B, corrected, in encoder reference unit.<br />Corresponds to 16 bits in a 32-bit word (read access).</summary>
    [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
    public IPeripheryReadonlySingle EncoderAnalogSignalBCorrected {
      get {
        return registerEncoderAnalogSignalBCorrected;
      }
    }
    /// <summary>Autocalibration ellipse correction offset for channel A in volts.<br />Corresponds to 16 bits in a 32-bit word (read access).</summary>
    [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
    public IPeripheryReadonlySingle AutoEllipseCorrectionC1 {
      get {
        return registerAutoEllipseCorrectionC1;
      }
    }
    /// <summary>Autocalibration ellipse correction offset for channel B in volts.<br />Corresponds to 16 bits in a 32-bit word (read access).</summary>
    [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
    public IPeripheryReadonlySingle AutoEllipseCorrectionC2 {
      get {
        return registerAutoEllipseCorrectionC2;
      }
    }
    /// <summary>Autocalibration ellipse correction scale for channel A (unitless).<br />Corresponds to 16 bits in a 32-bit word (read access).</summary>
    [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
    public IPeripheryReadonlySingle AutoEllipseCorrectionA11 {
      get {
        return registerAutoEllipseCorrectionA11;
      }
    }
    /// <summary>Autocalibration ellipse correction cross scale between channel A and B. Currently not calculated.<br />Corresponds to 16 bits in a 32-bit word (read access).</summary>
    [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
    public IPeripheryReadonlySingle AutoEllipseCorrectionA12 {
      get {
        return registerAutoEllipseCorrectionA12;
      }
    }
    /// <summary>Autocalibration ellipse correction cross scale between channel B and A.<br />Corresponds to 16 bits in a 32-bit word (read access).</summary>
    [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
    public IPeripheryReadonlySingle AutoEllipseCorrectionA21 {
      get {
        return registerAutoEllipseCorrectionA21;
      }
    }
    /// <summary>Autocalibration ellipse correction scale for channel B (unitless).<br />Corresponds to 16 bits in a 32-bit word (read access).</summary>
    [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
    public IPeripheryReadonlySingle AutoEllipseCorrectionA22 {
      get {
        return registerAutoEllipseCorrectionA22;
      }
    }
  }
}
