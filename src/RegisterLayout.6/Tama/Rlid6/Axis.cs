using Melbenex.Tama;
using Melbenex.Tama.Registers;
using System.Diagnostics.CodeAnalysis;
using System.CodeDom.Compiler;

namespace Melbenex.Tama.Rlid6 {
	/// <summary>
	/// Axis
	/// </summary>
	public interface Axis {

		/// <summary>
        /// Axis parameters
        /// </summary>
        AxisParameters Parameters {
			// Parameters sit at offset 300 but shadow offset 0. The 300 bytes up to Commands at
			// 600 must hold all the parameter blocks.
			[TamaRegisterComposite(Offset = 300, ShadowOffset=0)]
			get;
		}

		/// <summary>
        /// Axis commands
        /// </summary>
        AxisCommands Commands {
			// For commands the offset and shadow offset are equal. This block spans 600 to 748,
			// which is 148 bytes before Signals begins.
			[TamaRegisterComposite(Offset = 600, ShadowOffset=600)]
			get;
		}

		/// <summary>
        /// Axis outputs
        /// </summary>
        AxisSignals Signals {
			// Signals start where Commands end. Growing the command blocks would require moving
			// this offset.
			[TamaRegisterComposite(Offset = 748, ShadowOffset=748)]
			get;
		}
	}
}
