#region Unit tama/Rlid/ExtensionDefinition
using System;
using Melbenex.Tama.Registers;
using System.CodeDom.Compiler;

namespace Melbenex.Tama.Rlid19 {
	[GeneratedCode("RegistersToTama.xsl", "24974")]
	public interface ExtensionDefinition {

		#region Range16..Range16+0
		Int32 X16X200 {
			[TamaRegisterLoad(Offset = 0)]
			get;
		}
		#endregion

		#region Range16..Range16+1
		Int32 X16X201 {
			[TamaRegisterLoad(Offset = 4)]
			get;
		}
		#endregion

		#region Range16..Range16+2
		Int32 X16X202 {
			[TamaRegisterLoad(Offset = 8)]
			get;
		}
		#endregion

		#region Range16..Range16+3
		Int32 X16X203 {
			[TamaRegisterLoad(Offset = 12)]
			get;
		}
		#endregion

		#region Range16..Range16+4
		Int32 X16X204 {
			[TamaRegisterLoad(Offset = 16)]
			get;
		}
		#endregion

		#region Range1A..Range1A+0
		Int32 X1AX200 {
			[TamaRegisterLoad(Offset = 20)]
			get;
		}
		#endregion

		#region Range1A..Range1A+1
		Int32 X1AX201 {
			[TamaRegisterLoad(Offset = 24)]
			get;
		}
		#endregion

		#region Range1A..Range1A+2
		Int32 X1AX202 {
			[TamaRegisterLoad(Offset = 28)]
			get;
		}
		#endregion

		#region Range1A..Range1A+3
		Int32 X1AX203 {
			[TamaRegisterLoad(Offset = 32)]
			get;
		}
		#endregion

		#region Range1A..Range1A+4
		Int32 X1AX204 {
			[TamaRegisterLoad(Offset = 36)]
			get;
		}
		#endregion

		#region Range1A..Range1A+5
		Int32 X1AX205 {
			[TamaRegisterLoad(Offset = 40)]
			get;
		}
		#endregion

		#region Range1A..Range1A+6
		Int32 X1AX206 {
			[TamaRegisterLoad(Offset = 44)]
			get;
		}
		#endregion

		#region Range1A..Range1A+7
		Int32 X1AX207 {
			[TamaRegisterLoad(Offset = 48)]
			get;
		}
		#endregion

		#region Range1A..Range1A+8
		Int32 X1AX208 {
			[TamaRegisterLoad(Offset = 52)]
			get;
		}
		#endregion

		#region Pad
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		Int32 Pad {
			[TamaRegisterLoad(Offset = 56)]
			get;
		}
		#endregion

		#region Range16..Range16+1
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		Int32 P16X201 {
			[TamaRegisterLoad(Offset = 60)]
			get;
		}
		#endregion

		#region Range16..Range16+2
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		Int32 P16X202 {
			[TamaRegisterLoad(Offset = 64)]
			get;
		}
		#endregion

		#region Range16..Range16+3
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		Int32 P16X203 {
			[TamaRegisterLoad(Offset = 68)]
			get;
		}
		#endregion

		#region Range16..Range16+4
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		Int32 P16X204 {
			[TamaRegisterLoad(Offset = 72)]
			get;
		}
		#endregion

		#region Range1A..Range1A+1
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		Int32 P1AX201 {
			[TamaRegisterLoad(Offset = 76)]
			get;
		}
		#endregion

		#region Range1A..Range1A+2
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		Int32 P1AX202 {
			[TamaRegisterLoad(Offset = 80)]
			get;
		}
		#endregion

		#region Range1A..Range1A+3
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		Int32 P1AX203 {
			[TamaRegisterLoad(Offset = 84)]
			get;
		}
		#endregion

		#region Range1A..Range1A+4
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		Int32 P1AX204 {
			[TamaRegisterLoad(Offset = 88)]
			get;
		}
		#endregion

		#region Range1A..Range1A+5
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		Int32 P1AX205 {
			[TamaRegisterLoad(Offset = 92)]
			get;
		}
		#endregion

		#region Range1A..Range1A+6
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		Int32 P1AX206 {
			[TamaRegisterLoad(Offset = 96)]
			get;
		}
		#endregion

		#region Range1A..Range1A+7
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		Int32 P1AX207 {
			[TamaRegisterLoad(Offset = 100)]
			get;
		}
		#endregion

		#region Range1A..Range1A+8
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		Int32 P1AX208 {
			[TamaRegisterLoad(Offset = 104)]
			get;
		}
		#endregion
	}
}
#endregion
