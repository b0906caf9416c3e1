using Melbenex.Tama;
using Melbenex.Tama.Registers;
using System.Diagnostics.CodeAnalysis;
using System.CodeDom.Compiler;

namespace Melbenex.Tama.Rlid6 {
	/// <summary>
	/// General axis commands
	/// </summary>
	public interface AxisCommands {

		/// <summary>
		/// General commands
		/// </summary>
		GeneralAxisCommands General {
			// The spacing of the offsets gives the block sizes: General is 16 bytes, PathPlanner
			// 48, PositionController 32 and OriginTranslation 16.
			[TamaRegisterComposite(Offset = 0, ShadowOffset=0)]
			get;
		}

		/// <summary>
		/// Path planner commands
		/// </summary>
		PathPlannerCommands PathPlanner {
			[TamaRegisterComposite(Offset = 16, ShadowOffset=16)]
			get;
		}

		/// <summary>
		/// Position controller inputs
		/// </summary>
		PositionControllerCommands PositionController {
			[TamaRegisterComposite(Offset = 64, ShadowOffset=64)]
			get;
		}

		/// <summary>
		/// Origintranslation commands
		/// </summary>
		OriginTranslationCommands OriginTranslation {
			[TamaRegisterComposite(Offset = 96, ShadowOffset=96)]
			get;
		}

		/// <summary>
		/// Current controller commands
		/// </summary>
		CurrentControllerCommands CurrentController {
			// This is the last command block and starts at 112. Together with Axis.Commands it
			// must end by 148, where Signals begin.
			[TamaRegisterComposite(Offset = 112, ShadowOffset=112)]
			get;
		}
	}
}
