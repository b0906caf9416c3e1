using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Melbenex.Hardware;
namespace Melbenex.Tam.Periphery {
	/// <summary>
	/// feedback from the state outputs
	/// </summary>
	[EditorBrowsable(EditorBrowsableState.Never)]
	[GeneratedCode( "PeripheryRegistersToCsharp.xsl", "24974" )]
	public class PeripheryReadonlyStateOutputsState : PeripheryUInt {
		/// <summary>
		/// Reads the value from the register.
		/// </summary>
		[MethodImpl( MethodImplOptions.AggressiveInlining )]
		public StateOutputsState ReadValue() {
			return StateOutputsState.ToStateOutputsState( this.Read() );
		}
	}
}
