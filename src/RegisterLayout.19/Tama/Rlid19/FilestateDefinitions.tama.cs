#region Unit tama/Rlid/FileStates
using System;
using Melbenex.Tama.Registers;
using System.CodeDom.Compiler;

namespace Melbenex.Tama.Rlid19 {
	[GeneratedCode("RegistersToTama.xsl", "24974")]
	public interface FileStates {

		#region Pad1
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		Int32 Pad1 {
			[TamaRegisterLoad(Offset = 0)]
			get;
		}
		#endregion

		#region Pad2
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		Int32 Pad2 {
			[TamaRegisterLoad(Offset = 4)]
			get;
		}
		#endregion

		#region Pad3
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		Int32 Pad3 {
			[TamaRegisterLoad(Offset = 8)]
			get;
		}
		#endregion

		#region Pad4
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		Int32 Pad4 {
			[TamaRegisterLoad(Offset = 12)]
			get;
		}
		#endregion

		#region Pad5
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		Int32 Pad5 {
			[TamaRegisterLoad(Offset = 16)]
			get;
		}
		#endregion

		#region Pad6
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		Int32 Pad6 {
			[TamaRegisterLoad(Offset = 20)]
			get;
		}
		#endregion

		#region SystemRead
		Int32 SystemRead {
			[TamaRegisterLoad(Offset = 24)]
			get;
		}
		#endregion

		#region Pad7
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		Int32 Pad7 {
			[TamaRegisterLoad(Offset = 28)]
			get;
		}
		#endregion
	}
}
#endregion
