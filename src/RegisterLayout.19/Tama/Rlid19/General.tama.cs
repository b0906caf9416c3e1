#region Unit tama/Rlid/General
using System;
using Melbenex.Tama.Registers;
using System.CodeDom.Compiler;

namespace Melbenex.Tama.Rlid19 {
	[GeneratedCode("RegistersToTama.xsl", "24974")]
	public interface General {

		#region InvalidAddress
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		Double InvalidAddress {
			[TamaRegisterLoad(Offset = 0)]
			get;
		}
		#endregion

		#region Generic Parameters
		GeneralParameters Parameters {
			[TamaRegisterComposite(Offset = 424, ShadowOffset = 8)]
			get;
		}
		#endregion

		#region Commands
		GeneralCommands Commands {
			[TamaRegisterComposite(Offset = 840, ShadowOffset = 840)]
			get;
		}
		#endregion

		#region Signals
		GeneralSignals Signals {
			[TamaRegisterComposite(Offset = 1096, ShadowOffset = 1096)]
			get;
		}
		#endregion
	}
}
#endregion
