using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Melbenex.Hardware;
namespace Melbenex.Tam.Periphery {
	/// <summary>
	/// Safe encoder configuration register2
	/// </summary>
	[EditorBrowsable(EditorBrowsableState.Never)]
	[GeneratedCode( "PeripheryRegistersToCsharp.xsl", "24974" )]
	public class PeripheryReadonlySafeEncoderConfig2 : PeripheryUInt {
		/// <summary>
		/// Reads the value from the register.
		/// </summary>
		[MethodImpl( MethodImplOptions.AggressiveInlining )]
		public SafeEncoderConfig2 ReadValue() {
			return SafeEncoderConfig2.ToSafeEncoderConfig2( this.Read() );
		}
	}
	/// <summary>
	/// Safe encoder configuration register2
	/// </summary>
	[EditorBrowsable(EditorBrowsableState.Never)]
	[GeneratedCode( "PeripheryRegistersToCsharp.xsl", "24974" )]
	public class PeripherySafeEncoderConfig2 : PeripheryReadonlySafeEncoderConfig2 {
		/// <summary>
		/// Writes the specified value to the register.
		/// </summary>
		[MethodImpl( MethodImplOptions.AggressiveInlining )]
		public void WriteValue( SafeEncoderConfig2 value ) {
			this.Write( SafeEncoderConfig2.ToUint32( value ) );
		}
	}
}
