using System;
using System.CodeDom.Compiler;                 // GeneratedCodeAttribute
using Melbenex.Tama.Registers;                  // TamaAttributes
namespace Melbenex.Tama.Rlid19 {
  /// <summary>
  /// Declares all registers.
  /// </summary>
  [GeneratedCode("RegistersToTama.xsl", "24974")]
  [TamaRegisterLayout(RegisterLayoutId, Alignment = 8)]
  public static class Register {
    /// <summary>
    /// RegisterLayout Id
    /// </summary>
    public const UInt32 RegisterLayoutId = 0x00000013;
    /// <summary>
    /// ApplicationParFloat Count
    /// </summary>
    public const UInt32 NumberOfApplicationParFloat = 0x00000100;
    /// <summary>
    /// ApplicationParDouble Count
    /// </summary>
    public const UInt32 NumberOfApplicationParDouble = 0x00000008;
    /// <summary>
    /// ApplicationParBool Count
    /// </summary>
    public const UInt32 NumberOfApplicationParBool = 0x00000008;
    /// <summary>
    /// ApplicationParInt Count
    /// </summary>
    public const UInt32 NumberOfApplicationParInt = 0x00000010;
    /// <summary>
    /// ApplicationVarFloat Count
    /// </summary>
    public const UInt32 NumberOfApplicationVarFloat = 0x00000020;
    /// <summary>
    /// ApplicationVarDouble Count
    /// </summary>
    public const UInt32 NumberOfApplicationVarDouble = 0x00000008;
    /// <summary>
    /// ApplicationVarBool Count
    /// </summary>
    public const UInt32 NumberOfApplicationVarBool = 0x00000008;
    /// <summary>
    /// ApplicationVarInt Count
    /// </summary>
    public const UInt32 NumberOfApplicationVarInt = 0x00000008;
    /// <summary>
    /// EthernetTriaLinkConnections Count
    /// </summary>
    public const UInt32 NumberOfEthernetTriaLinkConnections = 0x00000004;
    /// <summary>
    /// Array Size for AnalogOutputSamples
    /// </summary>
    public const UInt32 NumberOfOptionAnalogOutputs = 0x00000004;
    /// <summary>
    /// Array Size for RawInputSamples
    /// </summary>
    public const UInt32 NumberOfOptionRawInputs = 0x00000005;
    /// <summary>
    /// HardwareChannels Count
    /// </summary>
    public const UInt32 NumberOfChannelsA3 = 0x00000004;
    /// <summary>
    /// HardwareChannels Count
    /// </summary>
    public const UInt32 NumberOfChannelsA4 = 0x00000008;
    /// <summary>
    /// Array Size for AnalogInputSamples
    /// </summary>
    public const UInt32 NumberOfOptionAnalogInputs = 0x00000008;
    /// <summary>
    /// Labus Adapter Parameter Count
    /// </summary>
    public const UInt32 NumberOfLocalbusParameters = 0x00000008;
    /// <summary>
    /// BiQuad Filter Count
    /// </summary>
    public const UInt32 NumberOfBiquadFilters = 0x00000005;
    /// <summary>
    /// Array size for a position controller register
    /// </summary>
    public const UInt32 NumberOfPositionControlBranches = 0x00000002;
    /// <summary>
    /// Array size for an axis register
    /// </summary>
    public const UInt32 MaximumNumberOfAxesOnThisDriveType = 0x00000002;
    /// <summary>
    /// Transport Message Length
    /// </summary>
    public const UInt32 NumberOfWordsInTransportMsg = 0x00000006;
    /// <summary>
    /// The size of the high speed subscription buffer
    /// </summary>
    public const UInt32 HighSpeedSubscriptionBufferSize = 0x000000A0;
    /// <summary>
    /// Calculation Unit Count
    /// </summary>
    public const UInt32 NumberOfCalculationUnits = 0x00000008;
    /// <summary>
    /// Supported Number of Values Per Subscription
    /// </summary>
    public const UInt32 MaximumValuesPerSubscription = 0x00000005;
    /// <summary>
    /// Supported Number of Ethercat -&gt; Master Byte
    /// </summary>
    public const UInt32 NumberOfEcatToMaster = 0x00000020;
    /// <summary>
    /// Supported Number of Master -&gt; Ethercat Byte
    /// </summary>
    public const UInt32 NumberOfEcatFromMaster = 0x00000018;
    /// <summary>
    /// OffsetEcatFromMaster
    /// </summary>
    public const UInt32 OffsetEcatFromMaster = 0x00000009;
    /// <summary>
    /// Number of Extensions
    /// </summary>
    public const UInt32 NumberOfEcatExtensions = 0x00000004;
    /// <summary>
    /// Number of Bytes for Ecat PDO Assign
    /// </summary>
    public const UInt32 EcatPdoAssignLength = 0x00000004;
    /// <summary>
    /// Number of Sniffers
    /// </summary>
    public const UInt32 NumberOfSniffers = 0x00000008;
    /// <summary>
    /// The maximum number of subscriptions.
    /// </summary>
    public const UInt32 MaximumNumberOfSubscriptions = 0x00000010;
    /// <summary>
    /// Length of String DomainName (including null terminator)
    /// </summary>
    public const UInt32 StringLengthDomainName = 0x00000006;
    /// <summary>
    /// Length of String ErrorMessage (including null terminator)
    /// </summary>
    public const UInt32 StringLengthErrorMessage = 0x00000018;
    /// <summary>
    /// Length of String EncoderDataFormat (including null terminator)
    /// </summary>
    public const UInt32 StringLengthEncoderDataFormat = 0x00000004;
    /// <summary>
    /// Length of String FactoryTag (including null terminator)
    /// </summary>
    public const UInt32 StringLengthFactoryTag = 0x00000007;
    /// <summary>
    /// Length of String Release (including null terminator)
    /// </summary>
    public const UInt32 StringLengthRelease = 0x00000004;
    /// <summary>
    /// Length of String Product (including null terminator)
    /// </summary>
    public const UInt32 StringLengthProduct = 0x00000007;
    /// <summary>
    /// Size of the code
    /// </summary>
    public const UInt32 CODE_SIZE = 0x00002710;
    private static InvalidOperationException invalidOperationException = new InvalidOperationException();
    /// <summary>
    /// Constant existing in all RegisterLayouts.
    /// </summary>
    public static General General { [TamaRegisterComposite(Offset = 0x00000000u, ShadowOffset = 0x00000000u)] get { throw invalidOperationException; } }
    /// <summary>
    /// All gantry registers
    /// </summary>
    public static Gantry Gantry { [TamaRegisterComposite(Offset = 0x00001608u, ShadowOffset = 0x00001608u)] get { throw invalidOperationException; } }
    /// <summary>
    /// AllAxes
    /// </summary>
    public static Axis Axes_0 { [TamaRegisterComposite(Offset = 0x00001630u, ShadowOffset = 0x00001630u)] get { throw invalidOperationException; } }
    public static Axis Axes_1 { [TamaRegisterComposite(Offset = 0x00002448u, ShadowOffset = 0x00002448u)] get { throw invalidOperationException; } }
    /// <summary>
    /// Application Registers
    /// </summary>
    public static Application Application { [TamaRegisterComposite(Offset = 0x00003260u, ShadowOffset = 0x00003260u)] get { throw invalidOperationException; } }
  }
}
