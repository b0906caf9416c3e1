using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Melbenex.Utilities;
namespace Melbenex.Tam.Periphery {
	[EditorBrowsable(EditorBrowsableState.Never)]
	public struct LogicInputsState {
		[GeneratedCode( "PeripheryRegistersToCsharp.xsl", "24974" )]
		private readonly uint rawValue;
		[GeneratedCode( "PeripheryRegistersToCsharp.xsl", "24974" )]
		public Boolean LogicInput1 {
			get { return this.rawValue.GetUint32Bit( 0 ); }
		}
		[GeneratedCode( "PeripheryRegistersToCsharp.xsl", "24974" )]
		public Boolean LogicInput2 {
			get { return this.rawValue.GetUint32Bit( 1 ); }
		}
		[GeneratedCode( "PeripheryRegistersToCsharp.xsl", "24974" )]
		public Boolean LogicInput3 {
			get { return this.rawValue.GetUint32Bit( 2 ); }
		}
		[GeneratedCode( "PeripheryRegistersToCsharp.xsl", "24974" )]
		public Boolean LogicInput4 {
			get { return this.rawValue.GetUint32Bit( 3 ); }
		}
		[GeneratedCode( "PeripheryRegistersToCsharp.xsl", "24974" )]
		public Boolean LogicInput5 {
			get { return this.rawValue.GetUint32Bit( 4 ); }
		}
		[GeneratedCode( "PeripheryRegistersToCsharp.xsl", "24974" )]
		public Boolean LogicInput6 {
			get { return this.rawValue.GetUint32Bit( 5 ); }
		}
		[GeneratedCode( "PeripheryRegistersToCsharp.xsl", "24974" )]
		public Boolean LogicInput7 {
			get { return this.rawValue.GetUint32Bit( 6 ); }
		}
		[GeneratedCode( "PeripheryRegistersToCsharp.xsl", "24974" )]
		public Boolean LogicInput8 {
			get { return this.rawValue.GetUint32Bit( 7 ); }
		}
		/// <summary>
		/// Constructor, for initializing all bit fields.
		/// </summary>
		[GeneratedCode( "PeripheryRegistersToCsharp.xsl", "24974" )]
		public LogicInputsState(
			Boolean logicInput1, 
			Boolean logicInput2, 
			Boolean logicInput3, 
			Boolean logicInput4, 
			Boolean logicInput5, 
			Boolean logicInput6, 
			Boolean logicInput7, 
			Boolean logicInput8) {
			uint value = 0;
			value = value.SetUint32Bit( 0, logicInput1 );
			value = value.SetUint32Bit( 1, logicInput2 );
			value = value.SetUint32Bit( 2, logicInput3 );
			value = value.SetUint32Bit( 3, logicInput4 );
			value = value.SetUint32Bit( 4, logicInput5 );
			value = value.SetUint32Bit( 5, logicInput6 );
			value = value.SetUint32Bit( 6, logicInput7 );
			value = value.SetUint32Bit( 7, logicInput8 );
			this.rawValue = value;
		}
		/// <summary>
		/// For internal use only.
		/// </summary>
		[GeneratedCode( "PeripheryRegistersToCsharp.xsl", "24974" )]
		[MethodImpl( MethodImplOptions.AggressiveInlining )]
		internal LogicInputsState( uint rawValue ) : this() {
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
		public static Boolean operator !=( LogicInputsState v1, LogicInputsState v2 ) {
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
		public static Boolean operator ==( LogicInputsState v1, LogicInputsState v2 ) {
			return v1.rawValue == v2.rawValue;
		}
		/// <summary>
		/// Converts a value to its underlying unsigned integer value. Does not change bit representation.
		/// </summary>
		/// <param name="value">The value to convert.</param>
		/// <returns>The converted value.</returns>
		[GeneratedCode( "PeripheryRegistersToCsharp.xsl", "24974" )]
		[MethodImpl( MethodImplOptions.AggressiveInlining )]
		public static uint ToUint32( LogicInputsState value ) {
			return value.rawValue;
		}
		/// <summary>
		/// Converts an unsigned integer to a value. Does not change bit representation.
		/// </summary>
		/// <param name="value">The value to be converted.</param>
		[GeneratedCode( "PeripheryRegistersToCsharp.xsl", "24974" )]
		[MethodImpl( MethodImplOptions.AggressiveInlining )]
		public static LogicInputsState ToLogicInputsState( uint value ) {
			return new LogicInputsState( value );
		}
		/// <summary>
		/// Converts an unsigned integer to a value. Does not change bit representation.
		/// </summary>
		/// <param name="value">The value to be converted.</param>
		[GeneratedCode( "PeripheryRegistersToCsharp.xsl", "24974" )]
		[MethodImpl( MethodImplOptions.AggressiveInlining )]
		public static implicit operator LogicInputsState( uint value ) {
			return ToLogicInputsState( value );
		}
		/// <summary>
		/// Converts a value to its underlying unsigned integer value. Does not change bit representation.
		/// </summary>
		/// <param name="value">The value to convert.</param>
		/// <returns>The converted value.</returns>
		[GeneratedCode( "PeripheryRegistersToCsharp.xsl", "24974" )]
		[MethodImpl( MethodImplOptions.AggressiveInlining )]
		public static implicit operator uint( LogicInputsState value ) {
			return ToUint32( value );
		}
		/// <summary>
		/// Returns a value that indicates whether the value of the current instance is equal to an object.
		/// </summary>
		/// <param name="other">The other value.</param>
		/// <returns>True if equal; otherwise False.</returns>
		[GeneratedCode( "PeripheryRegistersToCsharp.xsl", "24974" )]
		[MethodImpl( MethodImplOptions.AggressiveInlining )]
		public Boolean Equals( LogicInputsState other ) {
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
			return obj is LogicInputsState && Equals( (LogicInputsState)obj );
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
