using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Melbenex.Hardware;
namespace Melbenex.Tam.Periphery {
	/// <summary>
	/// Safe encoder status and test control
	/// </summary>
	[EditorBrowsable(EditorBrowsableState.Never)]
	[GeneratedCode( "PeripheryRegistersToCsharp.xsl", "24974" )]
	public class PeripheryReadonlySafeEncoderTestControl : PeripheryUInt {
		/// <summary>
		/// Reads the value from the register.
		/// </summary>
		[MethodImpl( MethodImplOptions.AggressiveInlining )]
		public SafeEncoderTestControl ReadValue() {
			return SafeEncoderTestControl.ToSafeEncoderTestControl( this.Read() );
		}
	}
	/// <summary>
	/// Safe encoder status and test control
	/// </summary>
	[EditorBrowsable(EditorBrowsableState.Never)]
	[GeneratedCode( "PeripheryRegistersToCsharp.xsl", "24974" )]
	public class PeripherySafeEncoderTestControl : PeripheryReadonlySafeEncoderTestControl {
		/// <summary>
		/// Writes the specified value to the register.
		/// </summary>
		[MethodImpl( MethodImplOptions.AggressiveInlining )]
		public void WriteValue( SafeEncoderTestControl value ) {
			this.Write( SafeEncoderTestControl.ToUint32( value ) );
		}
	}
}
