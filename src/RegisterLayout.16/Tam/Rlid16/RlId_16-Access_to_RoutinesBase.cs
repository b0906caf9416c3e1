namespace Melbenex.Tam.Rlid16 {
	#region enum EncoderType

	/// <summary>
	/// Characterization of the connected encoder
	/// </summary>
	[global::System.ComponentModel.Description("Characterization of the connected encoder")]
	[global::System.CodeDom.Compiler.GeneratedCode("RegistersToCsharp.xsl", "24974")]
	public enum EncoderType {

		/// <summary>
		/// No encoder used
		/// </summary>
		[global::System.ComponentModel.Description("No encoder used")]
		NoEncoder = 0,

		/// <summary>
		/// First digital encoder used
		/// </summary>
		[global::System.ComponentModel.Description("First digital encoder used")]
		Digital1 = 1,

		/// <summary>
		/// Second digital encoder used
		/// </summary>
		[global::System.ComponentModel.Description("Second digital encoder used")]
		Digital2 = 2,

		/// <summary>
		/// Analog encoder used
		/// </summary>
		[global::System.ComponentModel.Description("Analog encoder used")]
		Analog = 4,
	}
	#endregion

	#region enum FirmwareFeatureType

	/// <summary>
	/// Selection for special firmware features
	/// </summary>
	[global::System.ComponentModel.Description("Selection for special firmware features")]
	[global::System.CodeDom.Compiler.GeneratedCode("RegistersToCsharp.xsl", "24974")]
	public enum FirmwareFeatureType {

		/// <summary>
		/// Standard behaviour, no special feature active
		/// </summary>
		[global::System.ComponentModel.Description("Standard behaviour, no special feature active")]
		Standard = 0,

		/// <summary>
		/// Supports special feature for two stage position control and field weakening(former FW version _1)
		/// </summary>
		[global::System.ComponentModel.Description("Supports special feature for two stage position control and field weakening(former FW version _1)")]
		TwoStageControlAndFieldWeakening = 1,

		/// <summary>
		/// Supports special feature for nonlinear output voltage for linearisation of the PWM output stage (former FW version _2)
		/// </summary>
		[global::System.ComponentModel.Description("Supports special feature for nonlinear output voltage for linearisation of the PWM output s" +
			"tage (former FW version _2)")]
		NonlinearPwmCompensation = 2,
	}
	#endregion
}
namespace Melbenex.Tama.Rlid16 {
	#region AxisRegisters

	/// <summary>
	/// Accessor for the axis registers.
	/// </summary>
	public interface Axis {

		/// <summary>
		/// Gets the value of <c>Axis.Parameters</c>.
		/// </summary>
		AxisParameters Parameters { [global::Melbenex.Tama.Registers.TamaRegisterCompositeAttribute(ShadowOffset=0x00000000u , Offset=0x000000D0u)] get; }

		/// <summary>
		/// Gets the value of <c>Axis.Commands</c>.
		/// </summary>
		AxisCommands Commands { [global::Melbenex.Tama.Registers.TamaRegisterCompositeAttribute(ShadowOffset=0x000001A0u , Offset=0x000001A0u)] get; }

		/// <summary>
		/// Gets the value of <c>Axis.Signals</c>.
		/// </summary>
		AxisSignals Signals { [global::Melbenex.Tama.Registers.TamaRegisterCompositeAttribute(ShadowOffset=0x00000210u , Offset=0x00000210u)] get; }
	}
	#endregion

	#region AxisCommands

	/// <summary>
	/// Accessor for the commands of a particular tama axis.
	/// </summary>
	public interface AxisCommands {

		/// <summary>
		/// Gets the value of <c>AxisCommands.General</c>.
		/// </summary>
		GeneralAxisCommands General { [global::Melbenex.Tama.Registers.TamaRegisterCompositeAttribute(ShadowOffset=0x00000000u , Offset=0x00000000u)] get; }

		/// <summary>
		/// Gets the value of <c>AxisCommands.PathPlanner</c>.
		/// </summary>
		PathPlannerCommands PathPlanner { [global::Melbenex.Tama.Registers.TamaRegisterCompositeAttribute(ShadowOffset=0x00000010u , Offset=0x00000010u)] get; }

		/// <summary>
		/// Gets the value of <c>AxisCommands.PositionController</c>.
		/// </summary>
		PositionControllerCommands PositionController { [global::Melbenex.Tama.Registers.TamaRegisterCompositeAttribute(ShadowOffset=0x00000040u , Offset=0x00000040u)] get; }

		/// <summary>
		/// Gets the value of <c>AxisCommands.OriginTranslation</c>.
		/// </summary>
		OriginTranslationCommands OriginTranslation { [global::Melbenex.Tama.Registers.TamaRegisterCompositeAttribute(ShadowOffset=0x00000060u , Offset=0x00000060u)] get; }
	}
	#endregion

	#region AxisInputSignalSource

	/// <summary>
	/// Enumeration of signal sources for cyclic position input
	/// </summary>
	public enum AxisInputSignalSource {

		/// <summary>
		/// No signal source: bypass of cyclic position (LEGACY)
		/// </summary>
		None = 0,

		/// <summary>
		/// Use path planner position
		/// </summary>
		PathPlanner = 1,

		/// <summary>
		/// Use encoder position
		/// </summary>
		Encoder = 2,

		/// <summary>
		/// Use controller input
		/// </summary>
		Controller = 3,

		/// <summary>
		/// Use Analog input 1
		/// </summary>
		AnalogInput1 = 4,

		/// <summary>
		/// Use Analog input 2
		/// </summary>
		AnalogInput2 = 5,

		/// <summary>
		/// Use Analog input 3
		/// </summary>
		AnalogInput3 = 6,

		/// <summary>
		/// Use Analog input 4
		/// </summary>
		AnalogInput4 = 7,
	}
	#endregion

	#region AxisParameters

	/// <summary>
	/// Accessor for the parameters of a particular tama axis.
	/// </summary>
	public interface AxisParameters {

		/// <summary>
		/// Gets the value of <c>AxisParameters.Environment</c>.
		/// </summary>
		EnvironmentParameter Environment { [global::Melbenex.Tama.Registers.TamaRegisterCompositeAttribute(ShadowOffset=0x00000000u , Offset=0x00000000u)] get; }

		/// <summary>
		/// Gets the value of <c>AxisParameters.PathPlanner</c>.
		/// </summary>
		PathPlannerParameter PathPlanner { [global::Melbenex.Tama.Registers.TamaRegisterCompositeAttribute(ShadowOffset=0x00000014u , Offset=0x00000014u)] get; }

		/// <summary>
		/// Gets the value of <c>AxisParameters.PositionController</c>.
		/// </summary>
		PositionControllerParameter PositionController { [global::Melbenex.Tama.Registers.TamaRegisterCompositeAttribute(ShadowOffset=0x00000034u , Offset=0x00000034u)] get; }
	}
	#endregion

	#region AxisSignals

	/// <summary>
	/// Accessor for the signals of a particular tama axis.
	/// </summary>
	public interface AxisSignals {

		/// <summary>
		/// Gets the value of <c>AxisSignals.General</c>.
		/// </summary>
		GeneralAxisOutput General { [global::Melbenex.Tama.Registers.TamaRegisterCompositeAttribute(ShadowOffset=0x00000000u , Offset=0x00000000u)] get; }

		/// <summary>
		/// Gets the value of <c>AxisSignals.PathPlanner</c>.
		/// </summary>
		PathPlannerOutput PathPlanner { [global::Melbenex.Tama.Registers.TamaRegisterCompositeAttribute(ShadowOffset=0x0000002Cu , Offset=0x0000002Cu)] get; }

		/// <summary>
		/// Gets the value of <c>AxisSignals.PositionController</c>.
		/// </summary>
		PositionControllerOutput PositionController { [global::Melbenex.Tama.Registers.TamaRegisterCompositeAttribute(ShadowOffset=0x0000004Cu , Offset=0x0000004Cu)] get; }

		/// <summary>
		/// Gets the value of <c>AxisSignals.PathInterpolator</c>.
		/// </summary>
		PathInterpolatorOutput PathInterpolator { [global::Melbenex.Tama.Registers.TamaRegisterCompositeAttribute(ShadowOffset=0x0000007Cu , Offset=0x0000007Cu)] get; }
	}
	#endregion

	#region BiquadFilter

	/// <summary>
	/// Accessor for a particular biquad filter.
	/// </summary>
	public interface BiquadFilter {

		/// <summary>
		/// Gets the value of <c>BiquadFilter.FilterType</c>.
		/// </summary>
		/// <value>
		/// VID_15_ FW version 8
		/// </value>
		global::Melbenex.Tam.Registers.FilterType FilterType { [global::Melbenex.Tama.Registers.TamaRegisterLoadAttribute(Offset=0x00000000u)] get; [global::Melbenex.Tama.Registers.TamaRegisterStoreAttribute(Offset=0x00000000u)] set; }

		/// <summary>
		/// Gets the value of <c>BiquadFilter.EdgeFrequency1</c>.
		/// </summary>
		/// <value>
		/// VID_15_ FW version 8
		/// </value>
		float EdgeFrequency1 { [global::Melbenex.Tama.Registers.TamaRegisterLoadAttribute(Offset=0x00000004u)] get; [global::Melbenex.Tama.Registers.TamaRegisterStoreAttribute(Offset=0x00000004u)] set; }

		/// <summary>
		/// Gets the value of <c>BiquadFilter.DampingFactor1</c>.
		/// </summary>
		/// <value>
		/// VID_15_ FW version 8
		/// </value>
		float DampingFactor1 { [global::Melbenex.Tama.Registers.TamaRegisterLoadAttribute(Offset=0x00000008u)] get; [global::Melbenex.Tama.Registers.TamaRegisterStoreAttribute(Offset=0x00000008u)] set; }

		/// <summary>
		/// Gets the value of <c>BiquadFilter.EdgeFrequency2</c>.
		/// </summary>
		/// <value>
		/// VID_15_ FW version 8
		/// </value>
		float EdgeFrequency2 { [global::Melbenex.Tama.Registers.TamaRegisterLoadAttribute(Offset=0x0000000Cu)] get; [global::Melbenex.Tama.Registers.TamaRegisterStoreAttribute(Offset=0x0000000Cu)] set; }

		/// <summary>
		/// Gets the value of <c>BiquadFilter.DampingFactor2</c>.
		/// </summary>
		/// <value>
		/// VID_15_ FW version 8
		/// </value>
		float DampingFactor2 { [global::Melbenex.Tama.Registers.TamaRegisterLoadAttribute(Offset=0x00000010u)] get; [global::Melbenex.Tama.Registers.TamaRegisterStoreAttribute(Offset=0x00000010u)] set; }
	}
	#endregion

	#region EncoderType

	/// <summary>
	/// Characterization of the connected encoder
	/// </summary>
	public enum EncoderType {

		/// <summary>
		/// No encoder used
		/// </summary>
		NoEncoder = 0,

		/// <summary>
		/// First digital encoder used
		/// </summary>
		Digital1 = 1,

		/// <summary>
		/// Second digital encoder used
		/// </summary>
		Digital2 = 2,

		/// <summary>
		/// Analog encoder used
		/// </summary>
		Analog = 4,
	}
	#endregion

	#region EnvironmentParameter

	/// <summary>
	/// Accessor for the environment parameters of a particular tama axis.
	/// </summary>
	public interface EnvironmentParameter {

		/// <summary>
		/// Gets the value of <c>EnvironmentParameter.EncoderType</c>.
		/// </summary>
		global::Melbenex.Tama.Rlid16.EncoderType EncoderType { [global::Melbenex.Tama.Registers.TamaRegisterLoadAttribute(Offset=0x00000000u)] get; [global::Melbenex.Tama.Registers.TamaRegisterStoreAttribute(Offset=0x00000000u)] set; }

		/// <summary>
		/// Gets the value of <c>EnvironmentParameter.EncoderPitch</c>.
		/// </summary>
		float EncoderPitch { [global::Melbenex.Tama.Registers.TamaRegisterLoadAttribute(Offset=0x00000004u)] get; [global::Melbenex.Tama.Registers.TamaRegisterStoreAttribute(Offset=0x00000004u)] set; }

		/// <summary>
		/// Gets the value of <c>EnvironmentParameter.EncoderInvertDirection</c>.
		/// </summary>
		bool EncoderInvertDirection { [global::Melbenex.Tama.Registers.TamaRegisterLoadAttribute(Offset=0x00000008u)] get; [global::Melbenex.Tama.Registers.TamaRegisterStoreAttribute(Offset=0x00000008u)] set; }

		/// <summary>
		/// Defines the difference between motor zero and encoder index.
		/// </summary>
		/// <remarks>
		/// For incremental encoders (RLS, RESR, RTLA) this is the absolute
		/// position carried by the home switch, for absolute encoders it is
		/// the absolute position represented by the absolute value 0.
		/// </remarks>
		/// <example>
		/// For zero encoder angle to occur at 0, 0 and 90 degrees before,
		/// after and at the encoder index, respectively, it is choosen as
		/// follows:
		/// <list type="table">
		///   <listheader>
		///    <term>Encoder</term>
		///    <description>ReferencePosition</description>
		///   </listheader>
		///   <item>
		///    <term>P1-R incremental</term>
		///    <description>0</description>
		///   </item>
		///   <item>
		///    <term>AMO11M-P553-Sxx</term>
		///    <description>0</description>
		///   </item>
		///   <item>
		///    <term>P1-R LAU absolute</term>
		///    <description>Pitch / 4</description>
		///   </item>
		///   <item>
		///    <term>AHMT11B-P553-Sxx</term>
		///    <description>Pitch / 4</description>
		///   </item>
		///   <item>
		///    <term>HD41101/HD41102/HD41104</term>
		///    <description>difference from 2<sup> 31</sup> / <c>centerCount</c></description>
		///   </item>
		///   <item>
		///    <term>RLS LA900</term>
		///    <description>Pitch / 4</description>
		///   </item>
		///   <item>
		///    <term>RTLA40</term>
		///    <description>Pitch / 4</description>
		///   </item>
		///   <item>
		///    <term>ECN1000 EnDat</term>
		///    <description>(Pitch / 4) + 2<sup> 31</sup></description>
		///   </item>
		/// </list>
		/// </example>
		float ReferencePosition { [global::Melbenex.Tama.Registers.TamaRegisterLoadAttribute(Offset=0x0000000Cu)] get; [global::Melbenex.Tama.Registers.TamaRegisterStoreAttribute(Offset=0x0000000Cu)] set; }

		/// <summary>
		/// Forces the position count to be equal to the RefernecePosition parameter as soon as zero marker has been passed. This provides the possibility to home and run the motor in the same state. Only effective on digital encoders (RLS, RTLA, AMO, AHMT, HD), ignored on absolute encoders.
		/// </summary>
		bool DoIndexLatchHoming { [global::Melbenex.Tama.Registers.TamaRegisterLoadAttribute(Offset=0x00000010u)] get; [global::Melbenex.Tama.Registers.TamaRegisterStoreAttribute(Offset=0x00000010u)] set; }
	}
	#endregion

	#region FirmwareFeatureType

	/// <summary>
	/// Selection for special firmware features
	/// </summary>
	public enum FirmwareFeatureType {

		/// <summary>
		/// Standard behaviour, no special feature active
		/// </summary>
		Standard = 0,

		/// <summary>
		/// Supports special feature for two stage position control and field weakening(former FW version _1)
		/// </summary>
		TwoStageControlAndFieldWeakening = 1,

		/// <summary>
		/// Supports special feature for nonlinear output voltage for linearisation of the PWM output stage (former FW version _2)
		/// </summary>
		NonlinearPwmCompensation = 2,
	}
	#endregion

	#region Float40

	/// <summary>
	/// Accessor for a Float40 vector.
	/// </summary>
	public interface Float40 {

		/// <summary>
		/// Gets the value of <c>Float40.Float32</c>.
		/// VID_15_ FW 3
		/// </summary>
		float Float32 { [global::Melbenex.Tama.Registers.TamaRegisterLoadAttribute(Offset=0x00000000u)] get; [global::Melbenex.Tama.Registers.TamaRegisterStoreAttribute(Offset=0x00000000u)] set; }

		/// <summary>
		/// Gets the value of <c>Float40.Extension</c>.
		/// VID_15_ FW 3
		/// </summary>
		int Extension { [global::Melbenex.Tama.Registers.TamaRegisterLoadAttribute(Offset=0x00000004u)] get; [global::Melbenex.Tama.Registers.TamaRegisterStoreAttribute(Offset=0x00000004u)] set; }
	}
	#endregion
}
