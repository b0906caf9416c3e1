namespace Melbenex.Tam.Periphery;

using System.CodeDom.Compiler;
using Melbenex.TriaLink;

public sealed class AnalogEncoderDevice : PeripheryDevice {
	#region Fields
	[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
	public const PeripheryDeviceIdentification IDENTIFICATION = PeripheryDeviceIdentification.AnalogEncoder;

	[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
	public const string DESCRIPTION = "Analog encoder registers";

	[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
	readonly PeripheryReadonlyEncoderADConfigurationTypes registerEncoderADConfiguration;

	[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
	readonly PeripheryReadonlyEncoderADMuxTypes registerEncoderADMux;

	[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
	readonly PeripheryChannelGain registerChannelAGain;

	[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
	readonly PeripheryChannelGain registerChannelMidGain;

	[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
	readonly PeripheryChannelGain registerChannelBGain;

	[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
	readonly PeripheryMInt registerChannelAOffset;

	[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
	readonly PeripheryMInt registerChannelMidOffset;

	[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
	readonly PeripheryMInt registerChannelBOffset;

	#endregion // Fields

	#region Construction

	[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
	internal AnalogEncoderDevice(PeripheryLayout layout, int index)
		:  base(layout, PeripheryDeviceIdentification.AnalogEncoder, index, null, "Analog encoder registers") {
		registerEncoderADConfiguration = new PeripheryReadonlyEncoderADConfigurationTypes(this, "EncoderADConfiguration", "Configuration", PeripheryAccess.Read, 0);
		registerEncoderADMux = new PeripheryReadonlyEncoderADMuxTypes(this, "EncoderADMux", "MUX", PeripheryAccess.Read, 1);
		registerChannelAGain = new PeripheryChannelGain(this, "ChannelAGain", "Channel A Gain: 1..5.7", "1", PeripheryAccess.ReadWrite, 2, 6);
		registerChannelMidGain = new PeripheryChannelGain(this, "ChannelMidGain", "Channel Mid Gain: 1..5.7", "1", PeripheryAccess.ReadWrite, 3, 6);
		registerChannelBGain = new PeripheryChannelGain(this, "ChannelBGain", "Channel B Gain: 1..5.7", "1", PeripheryAccess.ReadWrite, 4, 6);
		registerChannelAOffset = new PeripheryMInt(this, "ChannelAOffset", "Channel A Offset: -0.35..0.35", "fraction full scale", PeripheryAccess.ReadWrite, 5, 9, 0f, 0.00137255f);
		registerChannelMidOffset = new PeripheryMInt(this, "ChannelMidOffset", "Channel Mid Offset: -0.35..0.35", "fraction full scale", PeripheryAccess.ReadWrite, 6, 9, 0f, 0.00137255f);
		registerChannelBOffset = new PeripheryMInt(this, "ChannelBOffset", "Channel B Offset: -0.35..0.35", "fraction full scale", PeripheryAccess.ReadWrite, 7, 9, 0f, 0.00137255f);
	}

	#endregion // Construction

	#region Properties
	
	[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
	internal PeripheryReadonlyEncoderADConfigurationTypes EncoderADConfiguration=> registerEncoderADConfiguration;

	[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
	internal PeripheryReadonlyEncoderADMuxTypes EncoderADMux=> registerEncoderADMux;

	[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
	public PeripheryChannelGain ChannelAGain=> registerChannelAGain;

	[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
	public PeripheryChannelGain ChannelMidGain => registerChannelMidGain;

	[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
	public PeripheryChannelGain ChannelBGain => registerChannelBGain;

	[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
	public IPeripherySingle ChannelAOffset => registerChannelAOffset;

	[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
	public IPeripherySingle ChannelMidOffset => registerChannelMidOffset;

	[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
	public IPeripherySingle ChannelBOffset => registerChannelBOffset;

	#endregion // Properties
}
