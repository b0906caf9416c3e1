using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Melbenex.Hardware;
namespace Melbenex.Tam.Periphery {
	/// <summary>
	/// Logic input configuration register
	/// </summary>
	[EditorBrowsable(EditorBrowsableState.Never)]
	[GeneratedCode( "PeripheryRegistersToCsharp.xsl", "24974" )]
	public class PeripheryReadonlyLogicInputConfig : PeripheryUInt {
		/// <summary>
		/// Reads the value from the register.
		/// </summary>
		[MethodImpl( MethodImplOptions.AggressiveInlining )]
		public LogicInputConfig ReadValue() {
			return LogicInputConfig.ToLogicInputConfig( this.Read() );
		}
	}
	/// <summary>
	/// Logic input configuration register
	/// </summary>
	[EditorBrowsable(EditorBrowsableState.Never)]
	[GeneratedCode( "PeripheryRegistersToCsharp.xsl", "24974" )]
	public class PeripheryLogicInputConfig : PeripheryReadonlyLogicInputConfig {
		/// <summary>
		/// Writes the specified value to the register.
		/// </summary>
		[MethodImpl( MethodImplOptions.AggressiveInlining )]
		public void WriteValue( LogicInputConfig value ) {
			this.Write( LogicInputConfig.ToUint32( value ) );
		}
	}
}
