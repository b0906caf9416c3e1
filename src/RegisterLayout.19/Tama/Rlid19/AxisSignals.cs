using Melbenex.Tam.Rlid19;
using Melbenex.Tama.Registers;

namespace Melbenex.Tama.Rlid19 {
	/// <summary>
	/// Collection of all readable registers used to supervise the behavior of a Tama axis.
	/// </summary>
	/// <remarks>
	/// Plato path: Axis/Signals.
	/// </remarks>
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("RegistersToTama.xsl", "24974")]
	public interface AxisSignals {

		/// <remarks>
		/// Plato path: Axis/Signals:General at 0
		/// </remarks>
		GeneralAxisOutput General {
			// General spans 352 bytes. Offset and ShadowOffset match throughout this interface.
			[TamaRegisterComposite(Offset = 0U, ShadowOffset = 0U)]
			get;
		}

		/// <remarks>
		/// Plato path: Axis/Signals:PathPlanner at 352
		/// </remarks>
		PathPlannerOutput PathPlanner {
			[TamaRegisterComposite(Offset = 352U, ShadowOffset = 352U)]
			get;
		}

		/// <remarks>
		/// Plato path: Axis/Signals:PathInterpolator at 432
		/// </remarks>
		PathInterpolatorOutput PathInterpolator {
			[TamaRegisterComposite(Offset = 432U, ShadowOffset = 432U)]
			get;
		}

		/// <remarks>
		/// Plato path: Axis/Signals:PositionController at 456
		/// </remarks>
		PositionControllerOutput PositionController {
			[TamaRegisterComposite(Offset = 456U, ShadowOffset = 456U)]
			get;
		}

		/// <summary>
		/// Commutation status
		/// </summary>
		/// <remarks>
		/// Plato path: Axis/Signals:Commutation at 904
		/// </remarks>
		AngleSearchSignalOutput Commutation {
			// The commutation block is 56 bytes, since its last field is an Int64 at 48. That is
			// why CurrentController follows at 960.
			[TamaRegisterComposite(Offset = 904U, ShadowOffset = 904U)]
			get;
		}

		/// <remarks>
		/// Plato path: Axis/Signals:CurrentController at 960
		/// </remarks>
		CurrentControllerOutput CurrentController {
			[TamaRegisterComposite(Offset = 960U, ShadowOffset = 960U)]
			get;
		}

		/// <remarks>
		/// Plato path: Axis/Signals:TestGenerator at 1256
		/// </remarks>
		TestGeneratorOutput TestGenerator {
			// TestGenerator gets only 8 bytes (1256 to 1264), and OptionModule gets 80 (1264 to
			// 1344).
			[TamaRegisterComposite(Offset = 1256U, ShadowOffset = 1256U)]
			get;
		}

		/// <remarks>
		/// Plato path: Axis/Signals:OptionModule at 1264
		/// </remarks>
		OptionModuleOutput OptionModule {
			[TamaRegisterComposite(Offset = 1264U, ShadowOffset = 1264U)]
			get;
		}

		/// <remarks>
		/// Plato path: Axis/Signals:Homing at 1344
		/// </remarks>
		HomingOutput Homing {
			[TamaRegisterComposite(Offset = 1344U, ShadowOffset = 1344U)]
			get;
		}

	}

}
