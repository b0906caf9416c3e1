using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Melbenex.Hardware;
namespace Melbenex.Tam.Periphery {
	/// <summary>
	/// Safety configuration register
	/// </summary>
	[EditorBrowsable(EditorBrowsableState.Never)]
	[GeneratedCode( "PeripheryRegistersToCsharp.xsl", "24974" )]
	public class PeripheryReadonlySafeFuncConfigReg : PeripheryUInt {
		/// <summary>
		/// Reads the value from the register.
		/// </summary>
		[MethodImpl( MethodImplOptions.AggressiveInlining )]
		public SafeFuncConfigReg ReadValue() {
			return SafeFuncConfigReg.ToSafeFuncConfigReg( this.Read() );
		}
	}
	/// <summary>
	/// Safety configuration register
	/// </summary>
	[EditorBrowsable(EditorBrowsableState.Never)]
	[GeneratedCode( "PeripheryRegistersToCsharp.xsl", "24974" )]
	public class PeripherySafeFuncConfigReg : PeripheryReadonlySafeFuncConfigReg {
		/// <summary>
		/// Writes the specified value to the register.
		/// </summary>
		[MethodImpl( MethodImplOptions.AggressiveInlining )]
		public void WriteValue( SafeFuncConfigReg value ) {
			this.Write( SafeFuncConfigReg.ToUint32( value ) );
		}
	}
}
