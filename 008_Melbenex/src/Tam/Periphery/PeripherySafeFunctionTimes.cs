using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Melbenex.Hardware;
namespace Melbenex.Tam.Periphery {
	/// <summary>
	/// safety function time delays
	/// </summary>
	[EditorBrowsable(EditorBrowsableState.Never)]
	[GeneratedCode( "PeripheryRegistersToCsharp.xsl", "24974" )]
	public class PeripheryReadonlySafeFunctionTimes : PeripheryUInt {
		/// <summary>
		/// Reads the value from the register.
		/// </summary>
		[MethodImpl( MethodImplOptions.AggressiveInlining )]
		public SafeFunctionTimes ReadValue() {
			return SafeFunctionTimes.ToSafeFunctionTimes( this.Read() );
		}
	}
	/// <summary>
	/// safety function time delays
	/// </summary>
	[EditorBrowsable(EditorBrowsableState.Never)]
	[GeneratedCode( "PeripheryRegistersToCsharp.xsl", "24974" )]
	public class PeripherySafeFunctionTimes : PeripheryReadonlySafeFunctionTimes {
		/// <summary>
		/// Writes the specified value to the register.
		/// </summary>
		[MethodImpl( MethodImplOptions.AggressiveInlining )]
		public void WriteValue( SafeFunctionTimes value ) {
			this.Write( SafeFunctionTimes.ToUint32( value ) );
		}
	}
}
