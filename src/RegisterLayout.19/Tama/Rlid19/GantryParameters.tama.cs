#region Unit tama/Rlid/GantryParameters
using System;
using Melbenex.Tama.Registers;
using System.CodeDom.Compiler;

namespace Melbenex.Tama.Rlid19 {
	[GeneratedCode("RegistersToTama.xsl", "24974")]
	public interface GantryParameters {

		#region Balance Offset
		Single BalanceOffset {
			[TamaRegisterLoad(Offset = 0)]
			get;
			[TamaRegisterStore(Offset = 0)]
			set;
		}
		#endregion

		#region Balance Slope
		Single BalanceSlope {
			[TamaRegisterLoad(Offset = 4)]
			get;
			[TamaRegisterStore(Offset = 4)]
			set;
		}
		#endregion

		#region Current Limit 0
		Single CurrentLimit0 {
			[TamaRegisterLoad(Offset = 8)]
			get;
			[TamaRegisterStore(Offset = 8)]
			set;
		}
		#endregion

		#region Current Limit 1
		Single CurrentLimit1 {
			[TamaRegisterLoad(Offset = 12)]
			get;
			[TamaRegisterStore(Offset = 12)]
			set;
		}
		#endregion

		#region Align after Homing
		bool AlignAfterHoming {
			[TamaRegisterLoad(Offset = 16)]
			get;
			[TamaRegisterStore(Offset = 16)]
			set;
		}
		#endregion

		#region Pad
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		Single Pad {
			[TamaRegisterLoad(Offset = 20)]
			get;
		}
		#endregion
	}
}
#endregion
