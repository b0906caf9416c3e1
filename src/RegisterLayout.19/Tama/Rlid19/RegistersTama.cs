namespace Melbenex.Tama.Rlid19 {
	using System.CodeDom.Compiler;
	using System.ComponentModel;
	using System.Runtime.CompilerServices;
	using Melbenex.Tama.Registers;

	[GeneratedCode("RegistersToTama.xsl", "41765")]
	public enum Channel {
		///<summary> publishing is disabled </summary>
		Disabled = 0,

		///<summary> Publish to/from channel 1 </summary>
		Channel1 = 1,

		///<summary> Publish to/from channel 2 </summary>
		Channel2 = 2,

		///<summary> Publish to/from channel 3 </summary>
		Channel3 = 3,

		///<summary> Publish to/from channel 4 </summary>
		Channel4 = 4,

		///<summary> Publish to/from channel 5 </summary>
		Channel5 = 5,

		///<summary> Publish to/from channel 6 </summary>
		Channel6 = 6,

		///<summary> Publish to/from channel 7 </summary>
		Channel7 = 7,

		///<summary> Publish to/from channel 8 </summary>
		Channel8 = 8,

		///<summary> Publish to/from channel 9 </summary>
		Channel9 = 9,

		///<summary> Publish to/from channel 10 </summary>
		Channel10 = 10,

		///<summary> Publish to/from channel 11 </summary>
		Channel11 = 11,

		///<summary> Publish to/from channel 12 </summary>
		Channel12 = 12,

		///<summary> Publish to/from channel 13 </summary>
		Channel13 = 13,

		///<summary> Publish to/from channel 14 </summary>
		Channel14 = 14,

		///<summary> Publish to/from channel 15 </summary>
		Channel15 = 15,

		///<summary> Publish to/from channel 16 </summary>
		Channel16 = 16,

	}

	/// <summary>Compensation Axis activation</summary>
	[GeneratedCode("RegistersToTama.xsl", "41765")]
	public enum CompensationAxisActivation {
		/// <summary>No command</summary>
		Disabled = 0,

		/// <summary>Activate the function but do not add to the encoders</summary>
		Evaluate = 1,

		/// <summary>Activate the function and add the compensation output to the encoders</summary>
		AddToEncoders = 2,

	}

	[GeneratedCode("RegistersToTama.xsl", "41765")]
	public enum CoggingSource {
		///<summary> The function is disabled </summary>
		Disabled = 0,

		///<summary> Encoder 0 is used as source </summary>
		Encoder0 = 1,

		///<summary> Encoder 1 is used as source </summary>
		Encoder1 = 2,

		///<summary> The commutation angle is used as source </summary>
		CommutationAngle = 3,

		///<summary> The motor turn is used as source </summary>
		MotorTurn = 4,

	}

	/// <summary>The operating mode of the current controller</summary>
	[GeneratedCode("RegistersToTama.xsl", "41765")]
	public enum CurrentControllerMode {
		/// <summary>The controller and PWM is disabled</summary>
		Disabled = 0,

		/// <summary>The controller is enabled</summary>
		Enabled = 1,

		/// <summary>The controller is enabled in stopping mode with stopping PWM</summary>
		Stopping = 2,

	}

	[GeneratedCode("RegistersToTama.xsl", "41765")]
	public interface AxisCompensationOutput {
		float Output {
			[TamaRegisterLoad(Offset = 0u)]
			get;
		}

		float Dim1Index {
			[TamaRegisterLoad(Offset = 4u)]
			get;
		}

		float Dim2Index {
			[TamaRegisterLoad(Offset = 8u)]
			get;
		}

		float Dim3Index {
			[TamaRegisterLoad(Offset = 12u)]
			get;
		}

	}

	[GeneratedCode("RegistersToTama.xsl", "41765")]
	public interface AxisCompensationParameters {
		SourceTable Table {
			[TamaRegisterLoad(Offset = 0u)]
			get;
			[TamaRegisterStore(Offset = 0u)]
			set;
		}

		uint Dim1Source {
			[TamaRegisterLoad(Offset = 4u)]
			get;
			[TamaRegisterStore(Offset = 4u)]
			set;
		}

		uint Dim2Source {
			[TamaRegisterLoad(Offset = 8u)]
			get;
			[TamaRegisterStore(Offset = 8u)]
			set;
		}

		uint Dim3Source {
			[TamaRegisterLoad(Offset = 12u)]
			get;
			[TamaRegisterStore(Offset = 12u)]
			set;
		}

	}

	[GeneratedCode("RegistersToTama.xsl", "41765")]
	public interface ChannelPublisherParameters {
		Channel Channel {
			[TamaRegisterLoad(Offset = 0u)]
			get;
			[TamaRegisterStore(Offset = 0u)]
			set;
		}

		uint Uri1 {
			[TamaRegisterLoad(Offset = 4u)]
			get;
			[TamaRegisterStore(Offset = 4u)]
			set;
		}

		uint Uri2 {
			[TamaRegisterLoad(Offset = 8u)]
			get;
			[TamaRegisterStore(Offset = 8u)]
			set;
		}

		uint Uri3 {
			[TamaRegisterLoad(Offset = 12u)]
			get;
			[TamaRegisterStore(Offset = 12u)]
			set;
		}

		uint Uri4 {
			[TamaRegisterLoad(Offset = 16u)]
			get;
			[TamaRegisterStore(Offset = 16u)]
			set;
		}

		uint Uri5 {
			[TamaRegisterLoad(Offset = 20u)]
			get;
			[TamaRegisterStore(Offset = 20u)]
			set;
		}

		uint Uri6 {
			[TamaRegisterLoad(Offset = 24u)]
			get;
			[TamaRegisterStore(Offset = 24u)]
			set;
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		int Pad {
			[TamaRegisterLoad(Offset = 28u)]
			get;
			[TamaRegisterStore(Offset = 28u)]
			set;
		}

	}

	[GeneratedCode("RegistersToTama.xsl", "41765")]
	public interface ChannelSubscriberParameters {
		Channel Channel {
			[TamaRegisterLoad(Offset = 0u)]
			get;
			[TamaRegisterStore(Offset = 0u)]
			set;
		}

		uint Uri1 {
			[TamaRegisterLoad(Offset = 4u)]
			get;
			[TamaRegisterStore(Offset = 4u)]
			set;
		}

		uint Uri2 {
			[TamaRegisterLoad(Offset = 8u)]
			get;
			[TamaRegisterStore(Offset = 8u)]
			set;
		}

		uint Uri3 {
			[TamaRegisterLoad(Offset = 12u)]
			get;
			[TamaRegisterStore(Offset = 12u)]
			set;
		}

		uint Uri4 {
			[TamaRegisterLoad(Offset = 16u)]
			get;
			[TamaRegisterStore(Offset = 16u)]
			set;
		}

		uint Uri5 {
			[TamaRegisterLoad(Offset = 20u)]
			get;
			[TamaRegisterStore(Offset = 20u)]
			set;
		}

		uint Uri6 {
			[TamaRegisterLoad(Offset = 24u)]
			get;
			[TamaRegisterStore(Offset = 24u)]
			set;
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		int Pad {
			[TamaRegisterLoad(Offset = 28u)]
			get;
			[TamaRegisterStore(Offset = 28u)]
			set;
		}

	}

	[GeneratedCode("RegistersToTama.xsl", "41765")]
	public interface ChannelSubscriberSignals {
		int Counts {
			[TamaRegisterLoad(Offset = 0u)]
			get;
		}

		int Source {
			[TamaRegisterLoad(Offset = 4u)]
			get;
		}

		int State {
			[TamaRegisterLoad(Offset = 8u)]
			get;
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		int Pad {
			[TamaRegisterLoad(Offset = 12u)]
			get;
		}

	}

	[GeneratedCode("RegistersToTama.xsl", "41765")]
	public interface CoggingCompensationOutput {
		float Output {
			[TamaRegisterLoad(Offset = 0u)]
			get;
		}

		float Dim1Index {
			[TamaRegisterLoad(Offset = 4u)]
			get;
		}

	}

	[GeneratedCode("RegistersToTama.xsl", "41765")]
	public interface CoggingCompensationParameters {
		SourceTable Table {
			[TamaRegisterLoad(Offset = 0u)]
			get;
			[TamaRegisterStore(Offset = 0u)]
			set;
		}

		CoggingSource Source {
			[TamaRegisterLoad(Offset = 4u)]
			get;
			[TamaRegisterStore(Offset = 4u)]
			set;
		}

		bool DirectionDependent {
			[TamaRegisterLoad(Offset = 8u)]
			get;
			[TamaRegisterStore(Offset = 8u)]
			set;
		}

		float VelocityThreshold {
			[TamaRegisterLoad(Offset = 12u)]
			get;
			[TamaRegisterStore(Offset = 12u)]
			set;
		}

	}

	[GeneratedCode("RegistersToTama.xsl", "41765")]
	public interface CommutationOutput {
		CommutationStateType State {
			[TamaRegisterLoad(Offset = 0u)]
			get;
		}

		float AngleSearchAmplitude {
			[TamaRegisterLoad(Offset = 4u)]
			get;
		}

		float AngleSearchAngle {
			[TamaRegisterLoad(Offset = 8u)]
			get;
		}

		float Angle {
			[TamaRegisterLoad(Offset = 12u)]
			get;
		}

		float Velocity {
			[TamaRegisterLoad(Offset = 16u)]
			get;
		}

		float PhiCosine {
			[TamaRegisterLoad(Offset = 20u)]
			get;
		}

		float PhiSine {
			[TamaRegisterLoad(Offset = 24u)]
			get;
		}

		float OffsetAngle {
			[TamaRegisterLoad(Offset = 28u)]
			get;
		}

		long PersistentOffsetDrive {
			[TamaRegisterLoad(Offset = 32u)]
			get;
		}

		long CommutationCount {
			[TamaRegisterLoad(Offset = 40u)]
			get;
		}

		long Offset {
			[TamaRegisterLoad(Offset = 48u)]
			get;
		}

		bool StartTimePhase {
			[TamaRegisterLoad(Offset = 56u)]
			get;
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		float Pad {
			[TamaRegisterLoad(Offset = 60u)]
			get;
		}

	}

	[GeneratedCode("RegistersToTama.xsl", "41765")]
	public interface CommutationParameter {
		CommutationPhasingMethod PhasingMethod {
			[TamaRegisterLoad(Offset = 0u)]
			get;
			[TamaRegisterStore(Offset = 0u)]
			set;
		}

		EnablingMethod EnablingMethod {
			[TamaRegisterLoad(Offset = 4u)]
			get;
			[TamaRegisterStore(Offset = 4u)]
			set;
		}

		float Angle {
			[TamaRegisterLoad(Offset = 8u)]
			get;
			[TamaRegisterStore(Offset = 8u)]
			set;
		}

		float StartTime {
			[TamaRegisterLoad(Offset = 12u)]
			get;
			[TamaRegisterStore(Offset = 12u)]
			set;
		}

		float RampRiseTime {
			[TamaRegisterLoad(Offset = 16u)]
			get;
			[TamaRegisterStore(Offset = 16u)]
			set;
		}

		float RampConstTime {
			[TamaRegisterLoad(Offset = 20u)]
			get;
			[TamaRegisterStore(Offset = 20u)]
			set;
		}

		float CurrentAmplitude {
			[TamaRegisterLoad(Offset = 24u)]
			get;
			[TamaRegisterStore(Offset = 24u)]
			set;
		}

		float SineAmplitude {
			[TamaRegisterLoad(Offset = 28u)]
			get;
			[TamaRegisterStore(Offset = 28u)]
			set;
		}

		float SineFrequency {
			[TamaRegisterLoad(Offset = 32u)]
			get;
			[TamaRegisterStore(Offset = 32u)]
			set;
		}

		CommutationSource Source {
			[TamaRegisterLoad(Offset = 36u)]
			get;
			[TamaRegisterStore(Offset = 36u)]
			set;
		}

	}

	/// <summary>Compensation Axis activation</summary>
	[GeneratedCode("RegistersToTama.xsl", "41765")]
	public interface CompensationAxisCommands {
		/// <summary>AxisCompensation activation</summary>
		CompensationAxisActivation Activation {
			[TamaRegisterLoad(Offset = 0u)]
			get;
			[TamaRegisterStore(Offset = 0u)]
			set;
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		int Pad {
			[TamaRegisterLoad(Offset = 4u)]
			get;
		}

	}

	/// <summary>Axis compensation commands</summary>
	[GeneratedCode("RegistersToTama.xsl", "41765")]
	public interface CompensationsCommands {
		/// <summary>Axis compensation commands</summary>
		CompensationAxisCommands Axis {
			[TamaRegisterComposite(Offset = 0u, ShadowOffset = 0u)]
			get;
		}

	}

	[GeneratedCode("RegistersToTama.xsl", "41765")]
	public interface CompensationsOutput {
		AxisCompensationOutput Axis {
			[TamaRegisterComposite(Offset = 0u, ShadowOffset = 0u)]
			get;
		}

		CoggingCompensationOutput Cogging {
			[TamaRegisterComposite(Offset = 16u, ShadowOffset = 16u)]
			get;
		}

	}

	[GeneratedCode("RegistersToTama.xsl", "41765")]
	public interface CompensationsParameters {
		AxisCompensationParameters Axis {
			[TamaRegisterComposite(Offset = 0u, ShadowOffset = 0u)]
			get;
		}

		CoggingCompensationParameters Cogging {
			[TamaRegisterComposite(Offset = 16u, ShadowOffset = 16u)]
			get;
		}

	}

	[GeneratedCode("RegistersToTama.xsl", "41765")]
	public interface ContinuousCurrentDiagnostics {
		float MotorMax {
			[TamaRegisterLoad(Offset = 0u)]
			get;
		}

		float DriveMax {
			[TamaRegisterLoad(Offset = 4u)]
			get;
		}

		float MotorU {
			[TamaRegisterLoad(Offset = 8u)]
			get;
		}

		float MotorV {
			[TamaRegisterLoad(Offset = 12u)]
			get;
		}

		float MotorW {
			[TamaRegisterLoad(Offset = 16u)]
			get;
		}

		float DriveU {
			[TamaRegisterLoad(Offset = 20u)]
			get;
		}

		float DriveV {
			[TamaRegisterLoad(Offset = 24u)]
			get;
		}

		float DriveW {
			[TamaRegisterLoad(Offset = 28u)]
			get;
		}

	}

}
