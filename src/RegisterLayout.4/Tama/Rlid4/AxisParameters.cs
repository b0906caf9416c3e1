namespace Melbenex.Tama.Rlid4 {
	using Melbenex.Tama;
	using Melbenex.Tama.Registers;
	using System.Diagnostics.CodeAnalysis;
	using System;
	using System.CodeDom.Compiler;

	/// <summary>
	/// Axis specific parameters
	/// </summary>
	public interface AxisParameters {

		/// <summary>
		/// Environmental settings for the axis
		/// </summary>
		EnvironmentParameter Environment {
			// Environment takes 56 bytes and PathPlanner 32. PositionController has 148 bytes (88
			// to 236), which fits the three 20-byte BiquadFilter stages along with its other
			// fields.
			[TamaRegisterComposite(Offset = 0, ShadowOffset=0)]
			get;
		}

		/// <summary>
		/// Path planner parameters
		/// </summary>
		PathPlannerParameter PathPlanner {
			[TamaRegisterComposite(Offset = 56, ShadowOffset=56)]
			get;
		}

		/// <summary>
		/// (Cascaded) Position controller parameters
		/// </summary>
		PositionControllerParameter PositionController {
			[TamaRegisterComposite(Offset = 88, ShadowOffset=88)]
			get;
		}

		/// <summary>
		/// Angle search parameters.
		/// </summary>
		AngleSearchParameter AngleSearch {
			// This must match the 24-byte size of AngleSearchParameter, because CurrentController
			// follows at 260.
			[TamaRegisterComposite(Offset = 236, ShadowOffset=236)]
			get;
		}

		/// <summary>
		/// Current controller parameters
		/// </summary>
		CurrentControllerParameter CurrentController {
			// This is the last parameter block. It may extend at most to 300, where Axis places
			// Commands relative to Parameters.
			[TamaRegisterComposite(Offset = 260, ShadowOffset=260)]
			get;
		}
	}
}
