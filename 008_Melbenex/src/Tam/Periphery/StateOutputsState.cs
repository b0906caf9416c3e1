using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Melbenex.Utilities;
namespace Melbenex.Tam.Periphery {
	[EditorBrowsable(EditorBrowsableState.Never)]
	public struct StateOutputsState {
		[GeneratedCode( "PeripheryRegistersToCsharp.xsl", "24974" )]
		private readonly uint rawValue;
		[GeneratedCode( "PeripheryRegistersToCsharp.xsl", "24974" )]
		public Boolean StateOutput1 {
			get { return this.rawValue.GetUint32Bit( 0 ); }
		}
		[GeneratedCode( "PeripheryRegistersToCsharp.xsl", "24974" )]
		public Boolean StateOutput2 {
			get { return this.rawValue.GetUint32Bit( 1 ); }
		}
		[GeneratedCode( "PeripheryRegistersToCsharp.xsl", "24974" )]
		public Boolean StateOutput3 {
			get { return this.rawValue.GetUint32Bit( 2 ); }
		}
		[GeneratedCode( "PeripheryRegistersToCsharp.xsl", "24974" )]
		public Boolean StateOutput4 {
			get { return this.rawValue.GetUint32Bit( 3 ); }
		}
		[GeneratedCode( "PeripheryRegistersToCsharp.xsl", "24974" )]
		public Boolean StateOutput5 {
			get { return this.rawValue.GetUint32Bit( 4 ); }
		}
		[GeneratedCode( "PeripheryRegistersToCsharp.xsl", "24974" )]
		public Boolean StateOutput6 {
			get { return this.rawValue.GetUint32Bit( 5 ); }
		}
		/// <summary>
		/// Constructor, for initializing all bit fields.
		/// </summary>
		[GeneratedCode( "PeripheryRegistersToCsharp.xsl", "24974" )]
		public StateOutputsState(
			Boolean stateOutput1, 
			Boolean stateOutput2, 
			Boolean stateOutput3, 
			Boolean stateOutput4, 
			Boolean stateOutput5, 
			Boolean stateOutput6) {
			uint value = 0;
			value = value.SetUint32Bit( 0, stateOutput1 );
			value = value.SetUint32Bit( 1, stateOutput2 );
			value = value.SetUint32Bit( 2, stateOutput3 );
			value = value.SetUint32Bit( 3, stateOutput4 );
			value = value.SetUint32Bit( 4, stateOutput5 );
			value = value.SetUint32Bit( 5, stateOutput6 );
			this.rawValue = value;
		}
		/// <summary>
		/// For internal use only.
		/// </summary>
		[GeneratedCode( "PeripheryRegistersToCsharp.xsl", "24974" )]
		[MethodImpl( MethodImplOptions.AggressiveInlining )]
		internal StateOutputsState( uint rawValue ) : this() {
			this.rawValue = rawValue;
		}
		/// <summary>
		/// Compares two values for inequality.
		/// </summary>
		/// <param name="v1">The first value.</param>
		/// <param name="v2">The second value.</param>
		/// <returns>True if the values are not equal; otherwise, false.</returns>
		[GeneratedCode( "PeripheryRegistersToCsharp.xsl", "24974" )]
		[MethodImpl( MethodImplOptions.AggressiveInlining )]
		public static Boolean operator !=( StateOutputsState v1, StateOutputsState v2 ) {
			return v1.rawValue != v2.rawValue;
		}
		/// <summary>
		/// Compares two values for equality.
		/// </summary>
		/// <param name="v1">The first value.</param>
		/// <param name="v2">The second value.</param>
		/// <returns>True if the values are equal; otherwise, false.</returns>
		[GeneratedCode( "PeripheryRegistersToCsharp.xsl", "24974" )]
		[MethodImpl( MethodImplOptions.AggressiveInlining )]
		public static Boolean operator ==( StateOutputsState v1, StateOutputsState v2 ) {
			return v1.rawValue == v2.rawValue;
		}
		/// <summary>
		/// Converts a value to its underlying unsigned integer value. Does not change bit representation.
		/// </summary>
		/// <param name="value">The value to convert.</param>
		/// <returns>The converted value.</returns>
		[GeneratedCode( "PeripheryRegistersToCsharp.xsl", "24974" )]
		[MethodImpl( MethodImplOptions.AggressiveInlining )]
		public static uint ToUint32( StateOutputsState value ) {
			return value.rawValue;
		}
		/// <summary>
		/// Converts an unsigned integer to a value. Does not change bit representation.
		/// </summary>
		/// <param name="value">The value to be converted.</param>
		[GeneratedCode( "PeripheryRegistersToCsharp.xsl", "24974" )]
		[MethodImpl( MethodImplOptions.AggressiveInlining )]
		public static StateOutputsState ToStateOutputsState( uint value ) {
			return new StateOutputsState( value );
		}
		/// <summary>
		/// Converts an unsigned integer to a value. Does not change bit representation.
		/// </summary>
		/// <param name="value">The value to be converted.</param>
		[GeneratedCode( "PeripheryRegistersToCsharp.xsl", "24974" )]
		[MethodImpl( MethodImplOptions.AggressiveInlining )]
		public static implicit operator StateOutputsState( uint value ) {
			return ToStateOutputsState( value );
		}
		/// <summary>
		/// Converts a value to its underlying unsigned integer value. Does not change bit representation.
		/// </summary>
		/// <param name="value">The value to convert.</param>
		/// <returns>The converted value.</returns>
		[GeneratedCode( "PeripheryRegistersToCsharp.xsl", "24974" )]
		[MethodImpl( MethodImplOptions.AggressiveInlining )]
		public static implicit operator uint( StateOutputsState value ) {
			return ToUint32( value );
		}
		/// <summary>
		/// Returns a value that indicates whether the value of the current instance is equal to an object.
		/// </summary>
		/// <param name="other">The other value.</param>
		/// <returns>True if equal; otherwise False.</returns>
		[GeneratedCode( "PeripheryRegistersToCsharp.xsl", "24974" )]
		[MethodImpl( MethodImplOptions.AggressiveInlining )]
		public Boolean Equals( StateOutputsState other ) {
			return this.rawValue == other.rawValue;
		}
		/// <summary>
		/// Returns a value that indicates whether this instance is equal to a specified object.
		/// </summary>
		/// <param name="obj">The object to compare with the current instance.</param>
		/// <returns>True if obj and this instance are the same type and represent the same value; otherwise, False.</returns>
		[GeneratedCode( "PeripheryRegistersToCsharp.xsl", "24974" )]
		[MethodImpl( MethodImplOptions.AggressiveInlining )]
		public override Boolean Equals( Object obj ) {
			return obj is StateOutputsState && Equals( (StateOutputsState)obj );
		}
		/// <summary>
		/// Returns the hash code for the current instance.
		/// </summary>
		/// <returns>A hash code for the current instance.</returns>
		[GeneratedCode( "PeripheryRegistersToCsharp.xsl", "24974" )]
		[MethodImpl( MethodImplOptions.AggressiveInlining )]
		public override int GetHashCode() {
			return this.rawValue.GetHashCode();
		}
	}
}
