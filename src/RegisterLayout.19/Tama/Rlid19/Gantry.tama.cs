#region Unit tama/Rlid/Gantry
using Melbenex.Tama.Registers;
using System.CodeDom.Compiler;

namespace Melbenex.Tama.Rlid19 {
	[GeneratedCode("RegistersToTama.xsl", "24974")]
	public interface Gantry {

		#region Parameters
		GantryParameters Parameters {
			[TamaRegisterComposite(Offset = 0, ShadowOffset = 0)]
			get;
		}
		#endregion

		#region Signals
		GantrySignals Signals {
			[TamaRegisterComposite(Offset = 24, ShadowOffset = 24)]
			get;
		}
		#endregion
	}
}
#endregion
