#region Unit tama/Rlid/GeneralActiveMessages
using System;
using Melbenex.Tama.Registers;
using System.CodeDom.Compiler;

namespace Melbenex.Tama.Rlid19 {
	[GeneratedCode("RegistersToTama.xsl", "24974")]
	public interface GeneralActiveMessages {

		#region ErrorsDevice6912
		UInt64 ErrorsDevice6912 {
			[TamaRegisterLoad(Offset = 0)]
			get;
		}
		#endregion

		#region ErrorsDevice6976
		UInt64 ErrorsDevice6976 {
			[TamaRegisterLoad(Offset = 8)]
			get;
		}
		#endregion

		#region Warnings
		UInt64 WarningsDevice4864 {
			[TamaRegisterLoad(Offset = 16)]
			get;
		}
		#endregion
	}
}
#endregion
