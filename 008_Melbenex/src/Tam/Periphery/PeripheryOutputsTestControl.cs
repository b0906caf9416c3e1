using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Melbenex.Hardware;
namespace Melbenex.Tam.Periphery {
	/// <summary>
	/// Output status and test control
	/// </summary>
	[EditorBrowsable(EditorBrowsableState.Never)]
	[GeneratedCode( "PeripheryRegistersToCsharp.xsl", "24974" )]
	public class PeripheryReadonlyOutputsTestControl : PeripheryUInt {
		/// <summary>
		/// Reads the value from the register.
		/// </summary>
		[MethodImpl( MethodImplOptions.AggressiveInlining )]
		public OutputsTestControl ReadValue() {
			return OutputsTestControl.ToOutputsTestControl( this.Read() );
		}
	}
	/// <summary>
	/// Output status and test control
	/// </summary>
	[EditorBrowsable(EditorBrowsableState.Never)]
	[GeneratedCode( "PeripheryRegistersToCsharp.xsl", "24974" )]
	public class PeripheryOutputsTestControl : PeripheryReadonlyOutputsTestControl {
		/// <summary>
		/// Writes the specified value to the register.
		/// </summary>
		[MethodImpl( MethodImplOptions.AggressiveInlining )]
		public void WriteValue( OutputsTestControl value ) {
			this.Write( OutputsTestControl.ToUint32( value ) );
		}
	}
}
