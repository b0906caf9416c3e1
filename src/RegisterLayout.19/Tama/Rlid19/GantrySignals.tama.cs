#region Unit tama/Rlid/GantrySignals
using System;
using Melbenex.Tama.Registers;
using System.CodeDom.Compiler;

namespace Melbenex.Tama.Rlid19 {
	[GeneratedCode("RegistersToTama.xsl", "24974")]
	public interface GantrySignals {

		#region Balance
		Single Balance {
			[TamaRegisterLoad(Offset = 0)]
			get;
		}
		#endregion

		#region Actual Current LIN
		Single ActualCurrentQLin {
			[TamaRegisterLoad(Offset = 4)]
			get;
		}
		#endregion

		#region Actual Current ROT
		Single ActualCurrentQRot {
			[TamaRegisterLoad(Offset = 8)]
			get;
		}
		#endregion

		#region Debug
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		Single Debug {
			[TamaRegisterLoad(Offset = 12)]
			get;
		}
		#endregion
	}
}
#endregion
