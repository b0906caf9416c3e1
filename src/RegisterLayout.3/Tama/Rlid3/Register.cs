using System.CodeDom.Compiler;
using System.ComponentModel;
using Melbenex.Tama.Registers;
namespace Melbenex.Tama.Rlid3 {

#region Enumerations
[GeneratedCode("RegistersToTama.xsl", "24974")]
public enum CommutationPhasingMethod : int {
	NoPhasing                                                      = 0,
	RotorAlignmentThenEncoder                                      = 1,
	RotorAngleSearchThenEncoder                                    = 2,
	PhaseAtPositionThenEncoder                                     = 3,
}
[GeneratedCode("RegistersToTama.xsl", "24974")]
public enum EnablingMethod : int {
	ForcePhasing                                                   = 0,
	Automatic                                                      = 1,
}
[GeneratedCode("RegistersToTama.xsl", "24974")]
public enum EncoderType : int {
	NoEncoder                                                      = 0,
	Digital1                                                       = 1,
	Digital2                                                       = 2,
	Analog                                                         = 4,
}
[GeneratedCode("RegistersToTama.xsl", "24974")]
public enum FilterType : int {
	Bypassed                                                       = 0,
	Lowpass1                                                       = 1,
	HighPass1                                                      = 2,
	LeadLag1                                                       = 3,
	Lowpass2                                                       = 4,
	HighPass2                                                      = 5,
	BandPass2                                                      = 6,
	Notch2                                                         = 7,
}
#endregion

#region Axis


[GeneratedCode("RegistersToTama.xsl", "24974")]
public interface GeneralAxisOutput {
	Melbenex.TriaLink.AxisState AxisState { [TamaRegisterLoad(Offset = 0U)] get; }
	Melbenex.TriaLink.AxisErrorIdentification AxisError { [TamaRegisterLoad(Offset = 4U)] get; }
	int TamRequest { [TamaRegisterLoad(Offset = 8U)] get; }
	uint CommandTimestamp { [TamaRegisterLoad(Offset = 12U)] get; }
	bool EncoderIndex { [TamaRegisterLoad(Offset = 16U)] get; }
	bool EncoderIndexLatch { [TamaRegisterLoad(Offset = 20U)] get; }
	float AnalogEncoderSine { [TamaRegisterLoad(Offset = 24U)] get; }
	float AnalogEncoderCosine { [TamaRegisterLoad(Offset = 28U)] get; }
	int LatchedPositionCount { [TamaRegisterLoad(Offset = 32U)] get; }
	int LatchedPositionCountHigh { [TamaRegisterLoad(Offset = 36U)] get; }
	int CommutationAngleCount { [TamaRegisterLoad(Offset = 40U)] get; }
	int ActualPositionCount { [TamaRegisterLoad(Offset = 44U)] get; }
	int ActualPositionCountHigh { [TamaRegisterLoad(Offset = 48U)] get; }
	float ActualCurrentA { [TamaRegisterLoad(Offset = 52U)] get; }
	float ActualCurrentC { [TamaRegisterLoad(Offset = 56U)] get; }
	float OffsetCommutationAngleEncoderAngle {
		[TamaRegisterLoad(Offset = 60U)] get;
		[TamaRegisterStore(Offset = 60U)] set;
	}
}
[GeneratedCode("RegistersToTama.xsl", "24974")]
public interface AngleSearchSignalOutput {
	float SignalAmplitude { [TamaRegisterLoad(Offset = 0U)] get; }
	float SignalAngle { [TamaRegisterLoad(Offset = 4U)] get; }
}
[GeneratedCode("RegistersToTama.xsl", "24974")]
public interface AxisSignals {
	GeneralAxisOutput General { [TamaRegisterComposite(Offset = 0U, ShadowOffset = 0U)] get; }
	PathPlannerOutput PathPlanner { [TamaRegisterComposite(Offset = 64U, ShadowOffset = 64U)] get; }
	PositionControllerOutput PositionController { [TamaRegisterComposite(Offset = 96U, ShadowOffset = 96U)] get; }
	AngleSearchSignalOutput AngleSearch { [TamaRegisterComposite(Offset = 156U, ShadowOffset = 156U)] get; }
	PathInterpolatorOutput PathInterpolator { [TamaRegisterComposite(Offset = 164U, ShadowOffset = 164U)] get; }
	CurrentControllerOutput CurrentController { [TamaRegisterComposite(Offset = 180U, ShadowOffset = 180U)] get; }
}
[GeneratedCode("RegistersToTama.xsl", "24974")]
public interface GeneralAxisCommands {
	bool EncoderIndexLatchClear {
		[TamaRegisterLoad(Offset = 0U)] get;
		[TamaRegisterStore(Offset = 0U)] set;
	}
	int TamRequest {
		[TamaRegisterLoad(Offset = 4U)] get;
		[TamaRegisterStore(Offset = 4U)] set;
	}
	Melbenex.TriaLink.AxisEvent Event { [TamaRegisterLoad(Offset = 8U)] get; }
	int EventParameter { [TamaRegisterLoad(Offset = 12U)] get; }
}
[GeneratedCode("RegistersToTama.xsl", "24974")]
public interface AngleSearchParameter {
	float StartTime {
		[TamaRegisterLoad(Offset = 0U)] get;
		[TamaRegisterStore(Offset = 0U)] set;
	}
	float RampRiseTime {
		[TamaRegisterLoad(Offset = 4U)] get;
		[TamaRegisterStore(Offset = 4U)] set;
	}
	float RampConstTime {
		[TamaRegisterLoad(Offset = 8U)] get;
		[TamaRegisterStore(Offset = 8U)] set;
	}
	float CurrentAmplitude {
		[TamaRegisterLoad(Offset = 12U)] get;
		[TamaRegisterStore(Offset = 12U)] set;
	}
	float SineAmplitude {
		[TamaRegisterLoad(Offset = 16U)] get;
		[TamaRegisterStore(Offset = 16U)] set;
	}
	float SineFrequency {
		[TamaRegisterLoad(Offset = 20U)] get;
		[TamaRegisterStore(Offset = 20U)] set;
	}
}
[GeneratedCode("RegistersToTama.xsl", "24974")]
public interface AxisParameters {
	EnvironmentParameter Environment { [TamaRegisterComposite(Offset = 0U, ShadowOffset = 0U)] get; }
	PathPlannerParameter PathPlanner { [TamaRegisterComposite(Offset = 52U, ShadowOffset = 52U)] get; }
	PositionControllerParameter PositionController { [TamaRegisterComposite(Offset = 84U, ShadowOffset = 84U)] get; }
	PositionControllerParameter AngleTuningController { [TamaRegisterComposite(Offset = 192U, ShadowOffset = 192U)] get; }
	AngleSearchParameter AngleSearch { [TamaRegisterComposite(Offset = 300U, ShadowOffset = 300U)] get; }
	CurrentControllerParameter CurrentController { [TamaRegisterComposite(Offset = 324U, ShadowOffset = 324U)] get; }
}
[GeneratedCode("RegistersToTama.xsl", "24974")]
public interface CurrentControllerCommands {
	bool CommitParameter {
		[TamaRegisterLoad(Offset = 0U)] get;
		[TamaRegisterStore(Offset = 0U)] set;
	}
	CurrentControllerTestSignalCommands TestSignal { [TamaRegisterComposite(Offset = 4U, ShadowOffset = 4U)] get; }
}
[GeneratedCode("RegistersToTama.xsl", "24974")]
public interface CurrentControllerTestSignalCommands {
	Melbenex.TriaLink.CurrentControllerTestSignalCommand Command {
		[TamaRegisterLoad(Offset = 0U)] get;
		[TamaRegisterStore(Offset = 0U)] set;
	}
	float Frequency {
		[TamaRegisterLoad(Offset = 4U)] get;
		[TamaRegisterStore(Offset = 4U)] set;
	}
	float Amplitude {
		[TamaRegisterLoad(Offset = 8U)] get;
		[TamaRegisterStore(Offset = 8U)] set;
	}
	float SignalOffset {
		[TamaRegisterLoad(Offset = 12U)] get;
		[TamaRegisterStore(Offset = 12U)] set;
	}
	float Angle {
		[TamaRegisterLoad(Offset = 16U)] get;
		[TamaRegisterStore(Offset = 16U)] set;
	}
	int FrameSize {
		[TamaRegisterLoad(Offset = 20U)] get;
		[TamaRegisterStore(Offset = 20U)] set;
	}
	int WaitSize {
		[TamaRegisterLoad(Offset = 24U)] get;
		[TamaRegisterStore(Offset = 24U)] set;
	}
	bool AddTestSignalToInput {
		[TamaRegisterLoad(Offset = 28U)] get;
		[TamaRegisterStore(Offset = 28U)] set;
	}
}
[GeneratedCode("RegistersToTama.xsl", "24974")]
public interface Float40 {
	float Float32 {
		[TamaRegisterLoad(Offset = 0U)] get;
		[TamaRegisterStore(Offset = 0U)] set;
	}
	int Extension {
		[TamaRegisterLoad(Offset = 4U)] get;
		[TamaRegisterStore(Offset = 4U)] set;
	}
}
[GeneratedCode("RegistersToTama.xsl", "24974")]
public interface CurrentControllerOutput {
	float ActualCurrentD { [TamaRegisterLoad(Offset = 0U)] get; }
	float CurrentErrorD { [TamaRegisterLoad(Offset = 4U)] get; }
	float ControlOutputVoltageD { [TamaRegisterLoad(Offset = 8U)] get; }
	float ActualCurrentQ { [TamaRegisterLoad(Offset = 12U)] get; }
	float CurrentErrorQ { [TamaRegisterLoad(Offset = 16U)] get; }
	float ControllerOutputQ { [TamaRegisterLoad(Offset = 20U)] get; }
	float ControlOutputVoltageQ { [TamaRegisterLoad(Offset = 24U)] get; }
	float PosControlOutputCurrentQAndTestSignal { [TamaRegisterLoad(Offset = 28U)] get; }
	float TestSignal { [TamaRegisterLoad(Offset = 32U)] get; }
	int TestSignalFrameCount { [TamaRegisterLoad(Offset = 36U)] get; }
	int TestSignalFrameCountSampled { [TamaRegisterLoad(Offset = 40U)] get; }
	float CommutationAngle { [TamaRegisterLoad(Offset = 44U)] get; }
	float CosinePhi { [TamaRegisterLoad(Offset = 48U)] get; }
	float SinePhi { [TamaRegisterLoad(Offset = 52U)] get; }
	bool Enabled { [TamaRegisterLoad(Offset = 56U)] get; }
	bool Error { [TamaRegisterLoad(Offset = 60U)] get; }
}
[GeneratedCode("RegistersToTama.xsl", "24974")]
public interface CurrentControllerParameter {
	float KrD {
		[TamaRegisterLoad(Offset = 0U)] get;
		[TamaRegisterStore(Offset = 0U)] set;
	}
	float TnD {
		[TamaRegisterLoad(Offset = 4U)] get;
		[TamaRegisterStore(Offset = 4U)] set;
	}
	float CurrentErrorLimitD {
		[TamaRegisterLoad(Offset = 8U)] get;
		[TamaRegisterStore(Offset = 8U)] set;
	}
	float IntegratorOutputLimitD {
		[TamaRegisterLoad(Offset = 12U)] get;
		[TamaRegisterStore(Offset = 12U)] set;
	}
	float OutputLimitD {
		[TamaRegisterLoad(Offset = 16U)] get;
		[TamaRegisterStore(Offset = 16U)] set;
	}
	float KrQ {
		[TamaRegisterLoad(Offset = 20U)] get;
		[TamaRegisterStore(Offset = 20U)] set;
	}
	float TnQ {
		[TamaRegisterLoad(Offset = 24U)] get;
		[TamaRegisterStore(Offset = 24U)] set;
	}
	float CurrentErrorLimitQ {
		[TamaRegisterLoad(Offset = 28U)] get;
		[TamaRegisterStore(Offset = 28U)] set;
	}
	float IntegratorOutputLimitQ {
		[TamaRegisterLoad(Offset = 32U)] get;
		[TamaRegisterStore(Offset = 32U)] set;
	}
	float OutputLimitQ {
		[TamaRegisterLoad(Offset = 36U)] get;
		[TamaRegisterStore(Offset = 36U)] set;
	}
}
[GeneratedCode("RegistersToTama.xsl", "24974")]
public interface EnvironmentParameter {
	Melbenex.Tama.Rlid3.CommutationPhasingMethod CommutationPhasingMethod {
		[TamaRegisterLoad(Offset = 0U)] get;
		[TamaRegisterStore(Offset = 0U)] set;
	}
	Melbenex.Tama.Rlid3.EnablingMethod EnablingMethod {
		[TamaRegisterLoad(Offset = 4U)] get;
		[TamaRegisterStore(Offset = 4U)] set;
	}
	Melbenex.Tam.Registers.MotorBrakeReleaseAction MotorBrakeReleaseAction {
		[TamaRegisterLoad(Offset = 8U)] get;
		[TamaRegisterStore(Offset = 8U)] set;
	}
	int MotorNumberOfPolePairs {
		[TamaRegisterLoad(Offset = 12U)] get;
		[TamaRegisterStore(Offset = 12U)] set;
	}
	bool MotorInvertDirection {
		[TamaRegisterLoad(Offset = 16U)] get;
		[TamaRegisterStore(Offset = 16U)] set;
	}
	Melbenex.Tama.Rlid3.EncoderType EncoderType {
		[TamaRegisterLoad(Offset = 20U)] get;
		[TamaRegisterStore(Offset = 20U)] set;
	}
	float EncoderPitch {
		[TamaRegisterLoad(Offset = 24U)] get;
		[TamaRegisterStore(Offset = 24U)] set;
	}
	int EncoderCountsPerRevolution {
		[TamaRegisterLoad(Offset = 28U)] get;
		[TamaRegisterStore(Offset = 28U)] set;
	}
	bool EncoderInvertDirection {
		[TamaRegisterLoad(Offset = 32U)] get;
		[TamaRegisterStore(Offset = 32U)] set;
	}
	float NominalCurrent {
		[TamaRegisterLoad(Offset = 36U)] get;
		[TamaRegisterStore(Offset = 36U)] set;
	}
	float I2tLimitTime {
		[TamaRegisterLoad(Offset = 40U)] get;
		[TamaRegisterStore(Offset = 40U)] set;
	}
	float ReferencePosition {
		[TamaRegisterLoad(Offset = 44U)] get;
		[TamaRegisterStore(Offset = 44U)] set;
	}
	bool DoIndexLatchHoming {
		[TamaRegisterLoad(Offset = 48U)] get;
		[TamaRegisterStore(Offset = 48U)] set;
	}
}
[GeneratedCode("RegistersToTama.xsl", "24974")]
public interface AxisCommands {
	GeneralAxisCommands General { [TamaRegisterComposite(Offset = 0U, ShadowOffset = 0U)] get; }
	PathPlannerCommands PathPlanner { [TamaRegisterComposite(Offset = 16U, ShadowOffset = 16U)] get; }
	PositionControllerCommands PositionController { [TamaRegisterComposite(Offset = 64U, ShadowOffset = 64U)] get; }
	OriginTranslationCommands OriginTranslation { [TamaRegisterComposite(Offset = 96U, ShadowOffset = 96U)] get; }
	CurrentControllerCommands CurrentController { [TamaRegisterComposite(Offset = 112U, ShadowOffset = 112U)] get; }
}
[GeneratedCode("RegistersToTama.xsl", "24974")]
public interface Axis {
	AxisParameters Parameters { [TamaRegisterComposite(Offset = 364U, ShadowOffset = 0U)] get; }
	AxisCommands Commands { [TamaRegisterComposite(Offset = 728U, ShadowOffset = 728U)] get; }
	AxisSignals Signals { [TamaRegisterComposite(Offset = 876U, ShadowOffset = 876U)] get; }
}

#endregion

[GeneratedCode("RegistersToTama.xsl", "24974")]
public interface General {
	[EditorBrowsable(EditorBrowsableState.Never)]
	int InvalidAddress { [TamaRegisterLoad(Offset = 0U)] get; }
	Subscriptions Subscriptions { [TamaRegisterComposite(Offset = 4U, ShadowOffset = 4U)] get; }
	GeneralParameters Parameters { [TamaRegisterComposite(Offset = 752U, ShadowOffset = 692U)] get; }
	GeneralCommands Commands { [TamaRegisterComposite(Offset = 812U, ShadowOffset = 812U)] get; }
	GeneralSignals Signals { [TamaRegisterComposite(Offset = 880U, ShadowOffset = 880U)] get; }
}
}
