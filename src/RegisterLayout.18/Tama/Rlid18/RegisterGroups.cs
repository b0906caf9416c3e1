namespace Melbenex.Tama.Rlid18 {
	using System;
	using System.CodeDom.Compiler;
	using System.ComponentModel;
	using System.Diagnostics.CodeAnalysis;
	using System.Runtime.CompilerServices;
	using Melbenex.Tama.Registers;
	using Melbenex.TriaLink;

	[GeneratedCode("RegistersToTama.xsl", "24974")]
	public interface AnalogInputs {
		float AI1 {
			[TamaRegisterLoad(Offset=0)]
			get;
		}

		float AI2 {
			[TamaRegisterLoad(Offset=4)]
			get;
		}

		float AI3 {
			[TamaRegisterLoad(Offset=8)]
			get;
		}

		float AI4 {
			[TamaRegisterLoad(Offset=12)]
			get;
		}

		float AI5 {
			[TamaRegisterLoad(Offset=16)]
			get;
		}

		float AI6 {
			[TamaRegisterLoad(Offset=20)]
			get;
		}

		float AI7 {
			[TamaRegisterLoad(Offset=24)]
			get;
		}

		float AI8 {
			[TamaRegisterLoad(Offset=28)]
			get;
		}

		ITamaReadOnlyArray<global::System.Int32> Raw {
			[TamaRegisterComposite(Offset=32, ShadowOffset=32, Length=8)]
			get;
		}
	}

	[GeneratedCode("RegistersToTama.xsl", "24974")]
	public interface AnalogInputsHS {
		float AIHS1 {
			[TamaRegisterLoad(Offset=0)]
			get;
		}

		float AIHS2 {
			[TamaRegisterLoad(Offset=4)]
			get;
		}

		ITamaReadOnlyArray<global::System.Int32> RawHS1 {
			[TamaRegisterComposite(Offset=8, ShadowOffset=8, Length=8)]
			get;
		}

		ITamaReadOnlyArray<global::System.Int32> RawHS2 {
			[TamaRegisterComposite(Offset=40, ShadowOffset=40, Length=8)]
			get;
		}
	}

	[GeneratedCode("RegistersToTama.xsl", "24974")]
	public interface Application {
		Tama TamaControl {
			[TamaRegisterComposite(Offset=0, ShadowOffset=0)]
			get;
		}

		ApplicationParameters Parameters {
			[TamaRegisterComposite(Offset=40032, ShadowOffset=40032)]
			get;
		}

		ApplicationVariables Variables {
			[TamaRegisterComposite(Offset=41184, ShadowOffset=41184)]
			get;
		}
	}

	[GeneratedCode("RegistersToTama.xsl", "24974")]
	public interface ApplicationParameters {
		ITamaArray<double> Doubles {
			[TamaRegisterComposite(Offset=0, ShadowOffset=0, Length=8)]
			get;
		}

		ITamaArray<float> Floats {
			[TamaRegisterComposite(Offset=64, ShadowOffset=64, Length=256)]
			get;
		}

		ITamaArray<int> Integers {
			[TamaRegisterComposite(Offset=1088, ShadowOffset=1088, Length=16)]
			get;
		}
	}

	[GeneratedCode("RegistersToTama.xsl", "24974")]
	public interface ApplicationVariables {
		ITamaArray<double> Doubles {
			[TamaRegisterComposite(Offset=0, ShadowOffset=0, Length=8)]
			get;
		}

		ITamaArray<float> Floats {
			[TamaRegisterComposite(Offset=64, ShadowOffset=64, Length=32)]
			get;
		}

		ITamaArray<int> Integers {
			[TamaRegisterComposite(Offset=192, ShadowOffset=192, Length=8)]
			get;
		}
	}

	[GeneratedCode("RegistersToTama.xsl", "24974")]
	public interface BiquadFilter {
		Melbenex.Tam.Registers.FilterType FilterType {
			[TamaRegisterLoad(Offset=0)]
			get;
			[TamaRegisterStore(Offset=0)]
			set;
		}

		float EdgeFrequency1 {
			[TamaRegisterLoad(Offset=4)]
			get;
			[TamaRegisterStore(Offset=4)]
			set;
		}

		float DampingFactor1 {
			[TamaRegisterLoad(Offset=8)]
			get;
			[TamaRegisterStore(Offset=8)]
			set;
		}

		float EdgeFrequency2 {
			[TamaRegisterLoad(Offset=12)]
			get;
			[TamaRegisterStore(Offset=12)]
			set;
		}

		float DampingFactor2 {
			[TamaRegisterLoad(Offset=16)]
			get;
			[TamaRegisterStore(Offset=16)]
			set;
		}
		[EditorBrowsable(EditorBrowsableState.Never)]

		int Pad {
			[TamaRegisterLoad(Offset=20)]
			get;
		}
	}

	[GeneratedCode("RegistersToTama.xsl", "24974")]
	public interface DigInSignals {
		int InputA {
			[TamaRegisterLoad(Offset=0)]
			get;
		}

		int InputB {
			[TamaRegisterLoad(Offset=4)]
			get;
		}
	}

	[GeneratedCode("RegistersToTama.xsl", "24974")]
	public interface DigOutCommands {
		bool OutputA1 {
			[TamaRegisterLoad(Offset=0)]
			get;
			[TamaRegisterStore(Offset=0)]
			set;
		}

		bool OutputA2 {
			[TamaRegisterLoad(Offset=4)]
			get;
			[TamaRegisterStore(Offset=4)]
			set;
		}

		bool OutputB1 {
			[TamaRegisterLoad(Offset=8)]
			get;
			[TamaRegisterStore(Offset=8)]
			set;
		}

		bool OutputB2 {
			[TamaRegisterLoad(Offset=12)]
			get;
			[TamaRegisterStore(Offset=12)]
			set;
		}
	}

	[GeneratedCode("RegistersToTama.xsl", "24974")]
	public interface DigitalConnectors {
		DigOutCommands Commands {
			[TamaRegisterComposite(Offset=0, ShadowOffset=0)]
			get;
		}

		DigInSignals Signals {
			[TamaRegisterComposite(Offset=16, ShadowOffset=16)]
			get;
		}
	}

	[GeneratedCode("RegistersToTama.xsl", "24974")]
	public interface Encoder {
		EncoderParameters Parameters {
			[TamaRegisterComposite(Offset=0, ShadowOffset=0, IsAxisSpecific=true)]
			get;
		}

		EncoderCommands Commands {
			[TamaRegisterComposite(Offset=64, ShadowOffset=64, IsAxisSpecific=true)]
			get;
		}

		EncoderSignals Signals {
			[TamaRegisterComposite(Offset=88, ShadowOffset=88, IsAxisSpecific=true)]
			get;
		}
	}

	[GeneratedCode("RegistersToTama.xsl", "24974")]
	public interface EncoderCommands {
		bool PositionLatchEnable {
			[TamaRegisterLoad(Offset=0)]
			get;
			[TamaRegisterStore(Offset=0)]
			set;
		}

		bool CommitSetPosition {
			[TamaRegisterLoad(Offset=4)]
			get;
			[TamaRegisterStore(Offset=4)]
			set;
		}

		double Position {
			[TamaRegisterLoad(Offset=8)]
			get;
			[TamaRegisterStore(Offset=8)]
			set;
		}
		[EditorBrowsable(EditorBrowsableState.Never)]

		int Pad1 {
			[TamaRegisterLoad(Offset=16)]
			get;
		}
		[EditorBrowsable(EditorBrowsableState.Never)]

		int Pad2 {
			[TamaRegisterLoad(Offset=20)]
			get;
		}
	}

	[GeneratedCode("RegistersToTama.xsl", "24974")]
	public interface EncoderParameters {
		EncoderType EncoderType {
			[TamaRegisterLoad(Offset=0)]
			get;
			[TamaRegisterStore(Offset=0)]
			set;
		}

		bool EncoderInvertDirection {
			[TamaRegisterLoad(Offset=4)]
			get;
			[TamaRegisterStore(Offset=4)]
			set;
		}

		double EncoderPitch {
			[TamaRegisterLoad(Offset=8)]
			get;
			[TamaRegisterStore(Offset=8)]
			set;
		}

		double ModuloPositionMaximum {
			[TamaRegisterLoad(Offset=16)]
			get;
			[TamaRegisterStore(Offset=16)]
			set;
		}

		double ModuloPositionMinimum {
			[TamaRegisterLoad(Offset=24)]
			get;
			[TamaRegisterStore(Offset=24)]
			set;
		}
		[EditorBrowsable(EditorBrowsableState.Never)]

		int Pad1 {
			[TamaRegisterLoad(Offset=32)]
			get;
		}
		[EditorBrowsable(EditorBrowsableState.Never)]

		int Pad2 {
			[TamaRegisterLoad(Offset=36)]
			get;
		}
		[EditorBrowsable(EditorBrowsableState.Never)]

		int Pad3 {
			[TamaRegisterLoad(Offset=40)]
			get;
		}
		[EditorBrowsable(EditorBrowsableState.Never)]

		int Pad4 {
			[TamaRegisterLoad(Offset=44)]
			get;
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		double PositionResolutionH {
			[TamaRegisterLoad(Offset=48)]
			get;
		}

		double PositionResolution {
			[TamaRegisterLoad(Offset=56)]
			get;
		}
	}

	[GeneratedCode("RegistersToTama.xsl", "24974")]
	public interface EncoderSignals {
		double ActualPosition {
			[TamaRegisterLoad(Offset=0)]
			get;
		}

		float ActualPositionFloat {
			[TamaRegisterLoad(Offset=8)]
			get;
		}

		int EncoderAmplitudeState {
			[TamaRegisterLoad(Offset=12)]
			get;
		}

		double LatchedPosition {
			[TamaRegisterLoad(Offset=16)]
			get;
		}

		float LatchedPositionFloat {
			[TamaRegisterLoad(Offset=24)]
			get;
		}

		bool EncoderIndex {
			[TamaRegisterLoad(Offset=28)]
			get;
		}

		bool EncoderIndexLatch {
			[TamaRegisterLoad(Offset=32)]
			get;
		}
		[EditorBrowsable(EditorBrowsableState.Never)]

		int Pad1 {
			[TamaRegisterLoad(Offset=36)]
			get;
		}
		[EditorBrowsable(EditorBrowsableState.Never)]

		int Pad2 {
			[TamaRegisterLoad(Offset=40)]
			get;
		}
		[EditorBrowsable(EditorBrowsableState.Never)]

		int Pad3 {
			[TamaRegisterLoad(Offset=44)]
			get;
		}

		float AnalogEncoderSine {
			[TamaRegisterLoad(Offset=48)]
			get;
		}

		float AnalogEncoderCosine {
			[TamaRegisterLoad(Offset=52)]
			get;
		}

		long LatchedPositionCount {
			[TamaRegisterLoad(Offset=56)]
			get;
		}

		long ActualPositionCount {
			[TamaRegisterLoad(Offset=64)]
			get;
		}
	}

	[GeneratedCode("RegistersToTama.xsl", "24974")]
	public enum EncoderType {
		None = 0,
		Analog = 4,
	}

	[GeneratedCode("RegistersToTama.xsl", "24974")]
	public interface Encoders {
		Encoder Enc1 {
			[TamaRegisterComposite(Offset=0, ShadowOffset=0)]
			get;
		}

		Encoder Enc2 {
			[TamaRegisterComposite(Offset=160, ShadowOffset=160)]
			get;
		}

		Encoder Enc3 {
			[TamaRegisterComposite(Offset=320, ShadowOffset=320)]
			get;
		}

		Encoder Enc4 {
			[TamaRegisterComposite(Offset=480, ShadowOffset=480)]
			get;
		}
	}

	[GeneratedCode("RegistersToTama.xsl", "24974")]
	public interface General {
		[EditorBrowsable(EditorBrowsableState.Never)]
		double InvalidAddress {
			[TamaRegisterLoad(Offset=0)]
			get;
		}

		Subscriptions Subscriptions {
			[TamaRegisterComposite(Offset=8, ShadowOffset=8)]
			get;
		}

		GeneralParameters Parameters {
			[TamaRegisterComposite(Offset=1864, ShadowOffset=1544)]
			get;
		}

		GeneralCommands Commands {
			[TamaRegisterComposite(Offset=2184, ShadowOffset=2184)]
			get;
		}

		GeneralSignals Signals {
			[TamaRegisterComposite(Offset=2328, ShadowOffset=2328)]
			get;
		}
	}
	[GeneratedCode("RegistersToTama.xsl", "24974")]
	public interface GeneralCommands {
		bool CommitParameter {
			[TamaRegisterLoad(Offset=0)]
			get;
			[TamaRegisterStore(Offset=0)]
			set;
		}

		bool ExternalError {
			[TamaRegisterLoad(Offset=4)]
			get;
			[TamaRegisterStore(Offset=4)]
			set;
		}

		LocalbusAccess Localbus {
			[TamaRegisterComposite(Offset=8, ShadowOffset=8)]
			get;
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		bool LocalbusCommit {
			[TamaRegisterLoad(Offset=40)]
			get;
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		int Pad {
			[TamaRegisterLoad(Offset=44)]
			get;
		}

		GeneralInternalCommands Internals {
			[TamaRegisterComposite(Offset=48, ShadowOffset=48)]
			get;
		}
	}

	[GeneratedCode("RegistersToTama.xsl", "24974")]
	public interface GeneralInternalCommands {
		int TamRequest {
			[TamaRegisterLoad(Offset=0)]
			get;
			[TamaRegisterStore(Offset=0)]
			set;
		}

		DeviceEvent Event {
			[TamaRegisterLoad(Offset=4)]
			get;
			[TamaRegisterStore(Offset=4)]
			set;
		}

		int EventParameter {
			[TamaRegisterLoad(Offset=8)]
			get;
			[TamaRegisterStore(Offset=8)]
			set;
		}

		int DebugAddress {
			[TamaRegisterLoad(Offset=12)]
			get;
			[TamaRegisterStore(Offset=12)]
			set;
		}

		int DebugData {
			[TamaRegisterLoad(Offset=16)]
			get;
			[TamaRegisterStore(Offset=16)]
			set;
		}

		bool DebugCommitWrite {
			[TamaRegisterLoad(Offset=20)]
			get;
			[TamaRegisterStore(Offset=20)]
			set;
		}

		bool DebugCommitRead {
			[TamaRegisterLoad(Offset=24)]
			get;
			[TamaRegisterStore(Offset=24)]
			set;
		}
		[EditorBrowsable(EditorBrowsableState.Never)]

		int Pad {
			[TamaRegisterLoad(Offset=28)]
			get;
		}

		GeneralInternalSignalsMonitorsFloat MonitorRow2 {
			[TamaRegisterComposite(Offset=32, ShadowOffset=32)]
			get;
		}

		GeneralInternalSignalsMonitorsFloat MonitorRow3 {
			[TamaRegisterComposite(Offset=64, ShadowOffset=64)]
			get;
		}
	}

	[GeneratedCode("RegistersToTama.xsl", "24974")]
	public interface GeneralInternalSignals {
		float CpuTemperature {
			[TamaRegisterLoad(Offset=0)]
			get;
		}

		int MergedStates {
			[TamaRegisterLoad(Offset=4)]
			get;
		}

		int MergedErrors {
			[TamaRegisterLoad(Offset=8)]
			get;
		}

		int TamRequest {
			[TamaRegisterLoad(Offset=12)]
			get;
		}
		[EditorBrowsable(EditorBrowsableState.Never)]

		int TestSignalNotUsed {
			[TamaRegisterLoad(Offset=16)]
			get;
		}

		bool Persistent {
			[TamaRegisterLoad(Offset=20)]
			get;
		}

		ITamaReadOnlyArray<global::System.Int32> ParameterChecksum {
			[TamaRegisterComposite(Offset=24, ShadowOffset=24, Length=4)]
			get;
		}

		float CycleTimeFast {
			[TamaRegisterLoad(Offset=40)]
			get;
		}

		float CycleTimeFast2 {
			[TamaRegisterLoad(Offset=44)]
			get;
		}

		float CycleTimeSlow {
			[TamaRegisterLoad(Offset=48)]
			get;
		}
		[EditorBrowsable(EditorBrowsableState.Never)]

		int Pad {
			[TamaRegisterLoad(Offset=52)]
			get;
		}

		GeneralSignalsInternalFirmware FirmwareCpu {
			[TamaRegisterComposite(Offset=56, ShadowOffset=56)]
			get;
		}

		GeneralInternalSignalsMonitorsFloat MonitorRow2 {
			[TamaRegisterComposite(Offset=80, ShadowOffset=80)]
			get;
		}

		GeneralInternalSignalsMonitorsFloat MonitorRow3 {
			[TamaRegisterComposite(Offset=112, ShadowOffset=112)]
			get;
		}

		GeneralInternalSignalsMonitorsFloat MonitorRow4 {
			[TamaRegisterComposite(Offset=144, ShadowOffset=144)]
			get;
		}

		GeneralInternalSignalsMonitorsFloat MonitorRow5 {
			[TamaRegisterComposite(Offset=176, ShadowOffset=176)]
			get;
		}

		GeneralInternalSignalsMonitorsInt MonitorRow6 {
			[TamaRegisterComposite(Offset=208, ShadowOffset=208)]
			get;
		}

		GeneralInternalSignalsMonitorsInt MonitorErrors {
			[TamaRegisterComposite(Offset=240, ShadowOffset=240)]
			get;
		}

		GeneralPurposeSignals GeneralSignalsFast {
			[TamaRegisterComposite(Offset=272, ShadowOffset=272)]
			get;
		}

		GeneralPurposeSignals GeneralSignalsSlow {
			[TamaRegisterComposite(Offset=304, ShadowOffset=304)]
			get;
		}
	}

	[GeneratedCode("RegistersToTama.xsl", "24974")]
	public interface GeneralInternalSignalsMonitorsFloat {
		float TcMonitor {
			[TamaRegisterLoad(Offset=0)]
			get;
		}

		float BridgeMonitor {
			[TamaRegisterLoad(Offset=4)]
			get;
		}

		float DigIoMonitor {
			[TamaRegisterLoad(Offset=8)]
			get;
		}

		float SafetyMonitorA {
			[TamaRegisterLoad(Offset=12)]
			get;
		}

		float SafetyMonitorB {
			[TamaRegisterLoad(Offset=16)]
			get;
		}

		float OptionModuleA {
			[TamaRegisterLoad(Offset=20)]
			get;
		}

		float OptionModuleB {
			[TamaRegisterLoad(Offset=24)]
			get;
		}

		int MotorTemperature {
			[TamaRegisterLoad(Offset=28)]
			get;
		}
	}

}
