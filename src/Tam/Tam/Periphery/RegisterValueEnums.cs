using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Xml.Serialization;

namespace Melbenex.Tam.Periphery;

[Flags]
[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
[EditorBrowsable(EditorBrowsableState.Never)]
[XmlType(Namespace = "Excluded", IncludeInSchema = false, TypeName = "ExcludedDigInputLogic")]
public enum DigInputLogic {
	DigInpLogNegative = 0,
	DigInpLogPositive = 1,
}

[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
public enum EncoderSource : uint {
	Analog = 0,
	EnDat = 1,
	Leica = 2,
	Potentiometer = 3,
}

[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
public enum EncoderSourceFull : uint {
	Analog = 0,
	Rs422 = 1,
	Ttl = 2,
	EnDatDigital = 3,
	EnDatAnalog = 4,
}

public enum EndatEncoderType {
	LinearEncoder = 0,
	RotaryEncoder = 1
}

[Flags]
public enum EndatCommandSet {
	None = 0,
	Endat22Supported = 1,
	Endat22NotSupported = 2,
	SafetyRelevantApplicationsSupported = 4,
	SafetyRelevantApplicationsNotSupported = 8,
	ModeCommandCommunicationCommandSupported = 0x10,
	ModeCommandCommunicationCommandNotSupported = 0x20,
	SwitchOffOfCommandSetType22Supported = 0x40,
	SwitchOffOfCommandSetType22NotSupported = 0x80
}

[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
public enum DigitalEncoderCounter {
	Quadrature = 0,
	Hall = 1,
}

[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
public enum AnalogEncoderSource {
	Analog = 0,
	Digital1 = 1,
}

[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
public enum AutoCalibrationState {
	Disabled = 0,
	Enabled = 1,
	Freezed = 2,
}

[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
public enum AutoCalibrationPhaseSource {
	Input = 0,
	CrossOutput = 1,
	Offset = 2,
	Scale = 3,
	CrossScale = 4,
}

[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
public enum AutoCalibrationSampling {
	Slow = 0,
	Fast = 1,
}

[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
public enum DigitalEncoder1Source {
	EncoderSignals = 0,
	ExternalInput = 1,
}

#region TD-Bus

public enum EncoderArchitecture {
  DigitalAnalogSplit = 0,
  Full = 1,
}

[Flags, GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
[XmlType(Namespace = "Excluded", IncludeInSchema = false, TypeName = "ExcludedEncoderADConfigurationTypes")]
public enum EncoderADConfigurationTypes {
	None = 0,
	PowerDown = 4,
	Clamp = 8,
	CdsMode = 16,
	NumberOfChannels = 32,
	InternalVref = 64,
}

[Flags, GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
[XmlType(Namespace = "Excluded", IncludeInSchema = false, TypeName = "ExcludedEncoderADMuxTypes")]
public enum EncoderADMuxTypes {
	None = 0,
	SingleChannelBlue = 16,
	SingleChannelGreen = 32,
	SingleChannelRed = 64,
	ThreeChannelRgb = 128,
}

internal enum AtmelFlashRomProtectionStatus {
  None = 0,
  Some = 1,
  All = 3,
}

#endregion
