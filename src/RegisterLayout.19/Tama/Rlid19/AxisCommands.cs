using System;
using Melbenex.Tam.Rlid19;
using Melbenex.Tama.Registers;

namespace Melbenex.Tama.Rlid19 {
	/// <summary>
	/// Collection of all registers of a Tama axis.
	/// </summary>
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("RegistersToTama.xsl", "24974")]
	public interface Axis {

		Information Information {
			// Information spans 144 bytes before Parameters. Parameters spans 1744 bytes (144 to
			// 1888), and Commands spans 360 (1888 to 2248).
			[TamaRegisterComposite(Offset = 0U, ShadowOffset = 0U, IsAxisSpecific = true)]
			get;
		}

		AxisParameters Parameters {
			[TamaRegisterComposite(Offset = 144U, ShadowOffset = 144U, IsAxisSpecific = true)]
			get;
		}

		AxisCommands Commands {
			[TamaRegisterComposite(Offset = 1888U, ShadowOffset = 1888U, IsAxisSpecific = true)]
			get;
		}

		AxisSignals Signals {
			[TamaRegisterComposite(Offset = 2248U, ShadowOffset = 2248U, IsAxisSpecific = true)]
			get;
		}

	}

	/// <summary>
	/// Collection of all writeable registers used to control a Tama axis.
	/// </summary>
	/// <remarks>
	/// Plato path: Axis/Commands.
	/// </remarks>
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("RegistersToTama.xsl", "24974")]
	public interface AxisCommands {

		/// <remarks>
		/// Plato path: Axis/Commands:General at 0
		/// </remarks>
		GeneralAxisCommands General {
			// General gets 48 bytes. The following blocks take 88, 112, 16, 24, 32 and 24 bytes,
			// and Homing keeps the last 16 before Signals at 2248.
			[TamaRegisterComposite(Offset = 0U, ShadowOffset = 0U)]
			get;
		}

		/// <remarks>
		/// Plato path: Axis/Commands:PathPlanner at 48
		/// </remarks>
		PathPlannerCommands PathPlanner {
			[TamaRegisterComposite(Offset = 48U, ShadowOffset = 48U)]
			get;
		}

		/// <remarks>
		/// Plato path: Axis/Commands:PositionController at 136
		/// </remarks>
		PositionControllerCommands PositionController {
			[TamaRegisterComposite(Offset = 136U, ShadowOffset = 136U)]
			get;
		}

		/// <remarks>
		/// Plato path: Axis/Commands:Commutation at 248
		/// </remarks>
		CommutationCommands Commutation {
			[TamaRegisterComposite(Offset = 248U, ShadowOffset = 248U)]
			get;
		}

		/// <remarks>
		/// Plato path: Axis/Commands:CurrentController at 264
		/// </remarks>
		CurrentControllerCommands CurrentController {
			[TamaRegisterComposite(Offset = 264U, ShadowOffset = 264U)]
			get;
		}

		/// <remarks>
		/// Plato path: Axis/Commands:TestGenerator at 288
		/// </remarks>
		TestGeneratorCommands TestGenerator {
			[TamaRegisterComposite(Offset = 288U, ShadowOffset = 288U)]
			get;
		}

		/// <remarks>
		/// Plato path: Axis/Commands:OptionModule at 320
		/// </remarks>
		OptionModuleCommands OptionModule {
			[TamaRegisterComposite(Offset = 320U, ShadowOffset = 320U)]
			get;
		}

		/// <remarks>
		/// Plato path: Axis/Commands:Homing at 344
		/// </remarks>
		HomingCommands Homing {
			[TamaRegisterComposite(Offset = 344U, ShadowOffset = 344U)]
			get;
		}

	}

	/// <summary>
	/// Collection of all readable registers used to supervise the behavior of a Tama axis.
	/// </summary>
	/// <remarks>
	/// Plato path: Axis/Internals.
	/// </remarks>
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("RegistersToTama.xsl", "24974")]
	public interface AxisInternals {

		/// <remarks>
		/// Plato path: Axis/Internals:Slow at 0
		/// </remarks>
		AxisInternalSignals Slow {
			// Slow holds twenty 4-byte fields, 0 to 76, so Fast starts at 80. Fast holds eight,
			// ending at 32, so ActiveMessages starts at 80 + 32 = 112.
			[TamaRegisterComposite(Offset = 0U, ShadowOffset = 0U)]
			get;
		}

		/// <remarks>
		/// Plato path: Axis/Internals:Fast at 80
		/// </remarks>
		AxisInternalSignalsFast Fast {
			[TamaRegisterComposite(Offset = 80U, ShadowOffset = 80U)]
			get;
		}

		/// <remarks>
		/// Plato path: Axis/Internals:ActiveMessages at 112
		/// </remarks>
		AxisActiveMessages ActiveMessages {
			[TamaRegisterComposite(Offset = 112U, ShadowOffset = 112U)]
			get;
		}

	}

	/// <summary>
	/// Slowly updated internal signals of a Tama axis.
	/// </summary>
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("RegistersToTama.xsl", "24974")]
	public interface AxisInternalSignals {

		System.Int32 Signal0 {
			[TamaRegisterLoad(Offset = 0U)]
			get;
		}

		System.Int32 Signal1 {
			[TamaRegisterLoad(Offset = 4U)]
			get;
		}

		System.Int32 Signal2 {
			[TamaRegisterLoad(Offset = 8U)]
			get;
		}

		System.Int32 Signal3 {
			[TamaRegisterLoad(Offset = 12U)]
			get;
		}

		System.Single Signal4 {
			[TamaRegisterLoad(Offset = 16U)]
			get;
		}

		System.Single Signal5 {
			[TamaRegisterLoad(Offset = 20U)]
			get;
		}

		System.Single Signal6 {
			[TamaRegisterLoad(Offset = 24U)]
			get;
		}

		System.Single Signal7 {
			[TamaRegisterLoad(Offset = 28U)]
			get;
		}

		/// <summary>
		/// Pad1 and Pad2 hold no value but keep OptionProgress at 40. Removing them shifts all
		/// later signals.
		/// </summary>
		System.Single Pad1 {
			[TamaRegisterLoad(Offset = 32U)]
			get;
		}

		System.Int32 Pad2 {
			[TamaRegisterLoad(Offset = 36U)]
			get;
		}

		System.Int32 OptionProgress {
			[TamaRegisterLoad(Offset = 40U)]
			get;
		}

		System.Int32 LastDumpEvent {
			[TamaRegisterLoad(Offset = 44U)]
			get;
		}

		/// <summary>
		/// These booleans are read from 4-byte slots, 48 to 60, not from single bytes.
		/// </summary>
		System.Boolean StateChanged {
			[TamaRegisterLoad(Offset = 48U)]
			get;
		}

		System.Boolean SafeStopActive {
			[TamaRegisterLoad(Offset = 52U)]
			get;
		}

		System.Boolean Tracking {
			[TamaRegisterLoad(Offset = 56U)]
			get;
		}

		System.Boolean PhasingFinished {
			[TamaRegisterLoad(Offset = 60U)]
			get;
		}

		/// <summary>
		/// AxisEvent and MasterState are read as 4-byte values at 64 and 68.
		/// </summary>
		Melbenex.TriaLink.AxisEvent AxisEvent {
			[TamaRegisterLoad(Offset = 64U)]
			get;
		}

		MasterState MasterState {
			[TamaRegisterLoad(Offset = 68U)]
			get;
		}

		System.Int32 CommitState {
			[TamaRegisterLoad(Offset = 72U)]
			get;
		}

		System.Int32 OptionState {
			[TamaRegisterLoad(Offset = 76U)]
			get;
		}

	}

	/// <summary>
	/// Fast updated internal signals of a Tama axis.
	/// </summary>
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("RegistersToTama.xsl", "24974")]
	public interface AxisInternalSignalsFast {

		System.Int32 Signal0 {
			[TamaRegisterLoad(Offset = 0U)]
			get;
		}

		System.Int32 Signal1 {
			[TamaRegisterLoad(Offset = 4U)]
			get;
		}

		System.Single Signal2 {
			[TamaRegisterLoad(Offset = 8U)]
			get;
		}

		System.Single Signal3 {
			[TamaRegisterLoad(Offset = 12U)]
			get;
		}

		System.Single Signal4 {
			[TamaRegisterLoad(Offset = 16U)]
			get;
		}

		System.Single Signal5 {
			[TamaRegisterLoad(Offset = 20U)]
			get;
		}

		System.Int32 Commits {
			[TamaRegisterLoad(Offset = 24U)]
			get;
		}

		System.Int32 ControllerTopologyState {
			[TamaRegisterLoad(Offset = 28U)]
			get;
		}

	}

	/// <summary>
	/// Active messages of a Tama axis.
	/// </summary>
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("RegistersToTama.xsl", "24974")]
	public interface AxisActiveMessages {

		/// <summary>
		/// Each of these is a 64-bit integer, so the three follow at 8-byte steps and end at 24.
		/// </summary>
		System.UInt64 ErrorsEncoder6784 {
			[TamaRegisterLoad(Offset = 0U)]
			get;
		}

		System.UInt64 ErrorsAxis6272 {
			[TamaRegisterLoad(Offset = 8U)]
			get;
		}

		System.UInt64 ErrorsAxis6336 {
			[TamaRegisterLoad(Offset = 16U)]
			get;
		}

	}

	/// <summary>
	/// Collection of all registers changeable by application software to control the behavior of a Tama axis
	/// </summary>
	/// <remarks>
	/// Plato path: Axis/Parameters.
	/// </remarks>
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("RegistersToTama.xsl", "24974")]
	public interface AxisParameters {

		/// <summary>
		/// ACS wide parameters generic
		/// </summary>
		/// <remarks>
		/// Plato path: Axis/Parameters:General at 16
		/// </remarks>
		GeneralAxisParameters General {
			// Offset and ShadowOffset differ in this block, so the shadow layout is packed on its
			// own. General is at 16 but shadowed at 0, and Motor is at 96 but shadowed at 32.
			// Neither offset can be computed from the other.
			[TamaRegisterComposite(Offset = 16U, ShadowOffset = 0U)]
			get;
		}

		/// <summary>
		/// ACS wide parameters motor aspect
		/// </summary>
		/// <remarks>
		/// Plato path: Axis/Parameters:Motor at 96
		/// </remarks>
		MotorParameter Motor {
			[TamaRegisterComposite(Offset = 96U, ShadowOffset = 32U)]
			get;
		}

		/// <remarks>
		/// Plato path: Axis/Parameters:PathPlanner at 240
		/// </remarks>
		PathPlannerParameter PathPlanner {
			[TamaRegisterComposite(Offset = 240U, ShadowOffset = 160U)]
			get;
		}

		/// <remarks>
		/// Plato path: Axis/Parameters:PositionController at 768
		/// </remarks>
		PositionControllerParameter PositionController {
			[TamaRegisterComposite(Offset = 768U, ShadowOffset = 320U)]
			get;
		}

		/// <summary>
		/// Commutation control register collection
		/// </summary>
		/// <remarks>
		/// Plato path: Axis/Parameters:Commutation at 1256
		/// </remarks>
		AngleSearchParameter Commutation {
			// Commutation has 120 bytes here (1256 to 1376) but only 80 in the shadow layout (1216
			// to 1296). The 40-byte AngleSearchParameter fits both.
			[TamaRegisterComposite(Offset = 1256U, ShadowOffset = 1216U)]
			get;
		}

		/// <summary>
		/// Current controller related control registers
		/// </summary>
		/// <remarks>
		/// Plato path: Axis/Parameters:CurrentController at 1376
		/// </remarks>
		CurrentControllerParameter CurrentController {
			[TamaRegisterComposite(Offset = 1376U, ShadowOffset = 1296U)]
			get;
		}

		/// <remarks>
		/// Plato path: Axis/Parameters:OptionModule at 1560
		/// </remarks>
		OptionModuleParameter OptionModule {
			[TamaRegisterComposite(Offset = 1560U, ShadowOffset = 1456U)]
			get;
		}

		/// <remarks>
		/// Plato path: Axis/Parameters:Homing at 1664
		/// </remarks>
		HomingParameter Homing {
			// Unlike the other members, Homing has the same value, 1664, for both offsets. It
			// holds the last 80 bytes before Commands: 144 + 1664 + 80 = 1888.
			[TamaRegisterComposite(Offset = 1664U, ShadowOffset = 1664U)]
			get;
		}

	}

}
