using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Melbenex.Hardware;
namespace Melbenex.Tam.Periphery {
	/// <summary>
	/// Safe encoder configuration register1
	/// </summary>
	[EditorBrowsable(EditorBrowsableState.Never)]
	[GeneratedCode( "PeripheryRegistersToCsharp.xsl", "24974" )]
	public class PeripheryReadonlySafeEncoderConfig1 : PeripheryUInt {
		/// <summary>
		/// Reads the value from the register.
		/// </summary>
		[MethodImpl( MethodImplOptions.AggressiveInlining )]
		public SafeEncoderConfig1 ReadValue() {
			return SafeEncoderConfig1.ToSafeEncoderConfig1( this.Read() );
		}
	}
	/// <summary>
	/// Safe encoder configuration register1
	/// </summary>
	[EditorBrowsable(EditorBrowsableState.Never)]
	[GeneratedCode( "PeripheryRegistersToCsharp.xsl", "24974" )]
	public class PeripherySafeEncoderConfig1 : PeripheryReadonlySafeEncoderConfig1 {
		/// <summary>
		/// Writes the specified value to the register.
		/// </summary>
		[MethodImpl( MethodImplOptions.AggressiveInlining )]
		public void WriteValue( SafeEncoderConfig1 value ) {
			this.Write( SafeEncoderConfig1.ToUint32( value ) );
		}
	}
}
