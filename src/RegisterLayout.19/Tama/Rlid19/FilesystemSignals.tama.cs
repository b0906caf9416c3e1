#region Unit tama/Rlid/FilesystemSignals
using System;
using Melbenex.Tama.Registers;
using System.CodeDom.Compiler;

namespace Melbenex.Tama.Rlid19 {
	[GeneratedCode("RegistersToTama.xsl", "24974")]
	public interface FilesystemSignals {

		#region FlashState
		Int32 FlashState {
			[TamaRegisterLoad(Offset = 0)]
			get;
		}
		#endregion

		#region Pad
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		Int32 Pad {
			[TamaRegisterLoad(Offset = 4)]
			get;
		}
		#endregion

		#region WriteLimitEmmc
		Int32 WriteLimitEmmc {
			[TamaRegisterLoad(Offset = 8)]
			get;
		}
		#endregion

		#region WriteLimitHttp
		Int32 WriteLimitHttp {
			[TamaRegisterLoad(Offset = 12)]
			get;
		}
		#endregion

		#region Flags1
		Int32 Flags1 {
			[TamaRegisterLoad(Offset = 16)]
			get;
		}
		#endregion

		#region Flags2
		Int32 Flags2 {
			[TamaRegisterLoad(Offset = 20)]
			get;
		}
		#endregion
	}
}
#endregion
