using System.CodeDom.Compiler;
using System.Runtime.CompilerServices;
using Melbenex.Hardware;
namespace Melbenex.Tam.Periphery {
	/// <summary>
	/// SPI Control
	/// </summary>
	[GeneratedCode( "PeripheryRegistersToCsharp.xsl", "24974" )]
	public class PeripheryReadonlySpiControl : PeripheryUInt {
		/// <summary>
		/// Reads the value from the register.
		/// </summary>
		[MethodImpl( MethodImplOptions.AggressiveInlining )]
		public SpiControl ReadValue() {
			return SpiControl.ToSpiControl( this.Read() );
		}
	}
	/// <summary>
	/// SPI Control
	/// </summary>
	[GeneratedCode( "PeripheryRegistersToCsharp.xsl", "24974" )]
	public class PeripherySpiControl : PeripheryReadonlySpiControl {
		/// <summary>
		/// Writes the specified value to the register.
		/// </summary>
		[MethodImpl( MethodImplOptions.AggressiveInlining )]
		public void WriteValue( SpiControl value ) {
			this.Write( SpiControl.ToUint32( value ) );
		}
	}
}
