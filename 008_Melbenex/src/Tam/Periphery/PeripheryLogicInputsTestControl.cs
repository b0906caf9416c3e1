using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Melbenex.Hardware;
namespace Melbenex.Tam.Periphery {
	/// <summary>
	/// Logic input status and test control
	/// </summary>
	[EditorBrowsable(EditorBrowsableState.Never)]
	[GeneratedCode( "PeripheryRegistersToCsharp.xsl", "24974" )]
	public class PeripheryReadonlyLogicInputsTestControl : PeripheryUInt {
		/// <summary>
		/// Reads the value from the register.
		/// </summary>
		[MethodImpl( MethodImplOptions.AggressiveInlining )]
		public LogicInputsTestControl ReadValue() {
			return LogicInputsTestControl.ToLogicInputsTestControl( this.Read() );
		}
	}
	/// <summary>
	/// Logic input status and test control
	/// </summary>
	[EditorBrowsable(EditorBrowsableState.Never)]
	[GeneratedCode( "PeripheryRegistersToCsharp.xsl", "24974" )]
	public class PeripheryLogicInputsTestControl : PeripheryReadonlyLogicInputsTestControl {
		/// <summary>
		/// Writes the specified value to the register.
		/// </summary>
		[MethodImpl( MethodImplOptions.AggressiveInlining )]
		public void WriteValue( LogicInputsTestControl value ) {
			this.Write( LogicInputsTestControl.ToUint32( value ) );
		}
	}
}
