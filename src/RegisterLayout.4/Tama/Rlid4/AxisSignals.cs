namespace Melbenex.Tama.Rlid4 {
	using Melbenex.Tama;
	using Melbenex.Tama.Registers;
	using System.Diagnostics.CodeAnalysis;
	using System.CodeDom.Compiler;

	/// <summary>
	/// General axis outputs
	/// </summary>
	public interface AxisSignals {

		/// <summary>
		/// General outputs
		/// </summary>
		GeneralAxisOutput General {
			// General takes 64 bytes, PathPlanner 32, PositionController 60, AngleSearch 8 and
			// PathInterpolator 16. Each offset is the previous offset plus that block's size.
			[TamaRegisterComposite(Offset = 0, ShadowOffset=0)]
			get;
		}

		/// <summary>
		/// Path planner outputs
		/// </summary>
		PathPlannerOutput PathPlanner {
			[TamaRegisterComposite(Offset = 64, ShadowOffset=64)]
			get;
		}

		/// <summary>
		/// (Cascaded) position controller output
		/// </summary>
		PositionControllerOutput PositionController {
			[TamaRegisterComposite(Offset = 96, ShadowOffset=96)]
			get;
		}

		/// <summary>
		/// Angle search signals
		/// </summary>
		AngleSearchSignalOutput AngleSearch {
			// The 8 bytes here match the two floats of AngleSearchSignalOutput. PathInterpolator
			// starts right after it, at 164.
			[TamaRegisterComposite(Offset = 156, ShadowOffset=156)]
			get;
		}

		/// <summary>
		/// Path interpolator outputs
		/// </summary>
		PathInterpolatorOutput PathInterpolator {
			[TamaRegisterComposite(Offset = 164, ShadowOffset=164)]
			get;
		}

		/// <summary>
		/// Current controller outputs
		/// </summary>
		CurrentControllerOutput CurrentController {
			// This is the last signal block, and any growth must fit the space Axis allots after
			// offset 748.
			[TamaRegisterComposite(Offset = 180, ShadowOffset=180)]
			get;
		}
	}
}
