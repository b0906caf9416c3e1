using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Melbenex.Hardware;
namespace Melbenex.Tam.Periphery {
	/// <summary>
	/// Persist safety paramter register
	/// </summary>
	[EditorBrowsable(EditorBrowsableState.Never)]
	[GeneratedCode( "PeripheryRegistersToCsharp.xsl", "24974" )]
	public class PeripheryReadonlyPersistSafetyParameterControl : PeripheryUInt {
		/// <summary>
		/// Reads the value from the register.
		/// </summary>
		[MethodImpl( MethodImplOptions.AggressiveInlining )]
		public PersistSafetyParameterControl ReadValue() {
			return PersistSafetyParameterControl.ToPersistSafetyParameterControl( this.Read() );
		}
	}
	/// <summary>
	/// Persist safety paramter register
	/// </summary>
	[EditorBrowsable(EditorBrowsableState.Never)]
	[GeneratedCode( "PeripheryRegistersToCsharp.xsl", "24974" )]
	public class PeripheryPersistSafetyParameterControl : PeripheryReadonlyPersistSafetyParameterControl {
		/// <summary>
		/// Writes the specified value to the register.
		/// </summary>
		[MethodImpl( MethodImplOptions.AggressiveInlining )]
		public void WriteValue( PersistSafetyParameterControl value ) {
			this.Write( PersistSafetyParameterControl.ToUint32( value ) );
		}
	}
}
