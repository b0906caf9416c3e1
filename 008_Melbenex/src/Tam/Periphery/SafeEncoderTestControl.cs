using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Melbenex.Utilities;
namespace Melbenex.Tam.Periphery {
	/// <summary>
	/// Safe encoder status and test control
	/// </summary>
	[EditorBrowsable(EditorBrowsableState.Never)]
	public struct SafeEncoderTestControl {
		[GeneratedCode( "PeripheryRegistersToCsharp.xsl", "24974" )]
		private uint rawValue;
		/// <summary>
		/// Axis 0 safe encoder test 1 failure
		/// </summary>
		[GeneratedCode( "PeripheryRegistersToCsharp.xsl", "24974" )]
		public Boolean Axis0SafeEncTest1Failure {
			get { return this.rawValue.GetUint32Bit( 0 ); }
			set { this.rawValue = this.rawValue.SetUint32Bit( 0, value ); }
		}
		/// <summary>
		/// Axis 0 safe encoder test 2 failure
		/// </summary>
		[GeneratedCode( "PeripheryRegistersToCsharp.xsl", "24974" )]
		public Boolean Axis0SafeEncTest2Failure {
			get { return this.rawValue.GetUint32Bit( 1 ); }
			set { this.rawValue = this.rawValue.SetUint32Bit( 1, value ); }
		}
		/// <summary>
		/// Axis 0 safe encoder test 3 failure
		/// </summary>
		[GeneratedCode( "PeripheryRegistersToCsharp.xsl", "24974" )]
		public Boolean Axis0SafeEncTest3Failure {
			get { return this.rawValue.GetUint32Bit( 2 ); }
			set { this.rawValue = this.rawValue.SetUint32Bit( 2, value ); }
		}
		/// <summary>
		/// Axis 0 safe encoder set position
		/// </summary>
		[GeneratedCode( "PeripheryRegistersToCsharp.xsl", "24974" )]
		public Boolean Axis0SafeEncSetPosition {
			get { return this.rawValue.GetUint32Bit( 3 ); }
			set { this.rawValue = this.rawValue.SetUint32Bit( 3, value ); }
		}
		/// <summary>
		/// Axis 1 safe encoder test1 failure
		/// </summary>
		[GeneratedCode( "PeripheryRegistersToCsharp.xsl", "24974" )]
		public Boolean Axis1SafeEncTest1Failure {
			get { return this.rawValue.GetUint32Bit( 16 ); }
			set { this.rawValue = this.rawValue.SetUint32Bit( 16, value ); }
		}
		/// <summary>
		/// Axis 1 safe encoder test 2 failure
		/// </summary>
		[GeneratedCode( "PeripheryRegistersToCsharp.xsl", "24974" )]
		public Boolean Axis1SafeEncTest2Failure {
			get { return this.rawValue.GetUint32Bit( 17 ); }
			set { this.rawValue = this.rawValue.SetUint32Bit( 17, value ); }
		}
		/// <summary>
		/// Axis 1 safe encoder test 3 failure
		/// </summary>
		[GeneratedCode( "PeripheryRegistersToCsharp.xsl", "24974" )]
		public Boolean Axis1SafeEncTest3Failure {
			get { return this.rawValue.GetUint32Bit( 18 ); }
			set { this.rawValue = this.rawValue.SetUint32Bit( 18, value ); }
		}
		/// <summary>
		/// Axis 1 encoder set position
		/// </summary>
		[GeneratedCode( "PeripheryRegistersToCsharp.xsl", "24974" )]
		public Boolean Axis1SafeEncSetPosition {
			get { return this.rawValue.GetUint32Bit( 19 ); }
			set { this.rawValue = this.rawValue.SetUint32Bit( 19, value ); }
		}
		/// <summary>
		/// Construtor, for initializing all bit fields.
		/// </summary>
		[GeneratedCode( "PeripheryRegistersToCsharp.xsl", "24974" )]
		public SafeEncoderTestControl(
			Boolean axis0SafeEncTest1Failure, 
			Boolean axis0SafeEncTest2Failure, 
			Boolean axis0SafeEncTest3Failure, 
			Boolean axis0SafeEncSetPosition, 
			Boolean axis1SafeEncTest1Failure, 
			Boolean axis1SafeEncTest2Failure, 
			Boolean axis1SafeEncTest3Failure, 
			Boolean axis1SafeEncSetPosition) {
			this.rawValue = 0;
			this.Axis0SafeEncTest1Failure = axis0SafeEncTest1Failure;
			this.Axis0SafeEncTest2Failure = axis0SafeEncTest2Failure;
			this.Axis0SafeEncTest3Failure = axis0SafeEncTest3Failure;
			this.Axis0SafeEncSetPosition = axis0SafeEncSetPosition;
			this.Axis1SafeEncTest1Failure = axis1SafeEncTest1Failure;
			this.Axis1SafeEncTest2Failure = axis1SafeEncTest2Failure;
			this.Axis1SafeEncTest3Failure = axis1SafeEncTest3Failure;
			this.Axis1SafeEncSetPosition = axis1SafeEncSetPosition;
		}
		/// <summary>
		/// For internal use only.
		/// </summary>
		[GeneratedCode( "PeripheryRegistersToCsharp.xsl", "24974" )]
		[MethodImpl( MethodImplOptions.AggressiveInlining )]
		internal SafeEncoderTestControl( uint rawValue ) : this() {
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
		public static Boolean operator !=( SafeEncoderTestControl v1, SafeEncoderTestControl v2 ) {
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
		public static Boolean operator ==( SafeEncoderTestControl v1, SafeEncoderTestControl v2 ) {
			return v1.rawValue == v2.rawValue;
		}
		/// <summary>
		/// Converts a value to its underlying unsigned integer value. Does not change bit representation.
		/// </summary>
		/// <param name="value">The value to convert.</param>
		/// <returns>The converted value.</returns>
		[GeneratedCode( "PeripheryRegistersToCsharp.xsl", "24974" )]
		[MethodImpl( MethodImplOptions.AggressiveInlining )]
		public static uint ToUint32( SafeEncoderTestControl value ) {
			return value.rawValue;
		}
		/// <summary>
		/// Converts an unsigned integer to a value. Does not change bit representation.
		/// </summary>
		/// <param name="value">The value to be converted.</param>
		[GeneratedCode( "PeripheryRegistersToCsharp.xsl", "24974" )]
		[MethodImpl( MethodImplOptions.AggressiveInlining )]
		public static SafeEncoderTestControl ToSafeEncoderTestControl( uint value ) {
			return new SafeEncoderTestControl( value );
		}
		/// <summary>
		/// Converts an unsigned integer to a value. Does not change bit representation.
		/// </summary>
		/// <param name="value">The value to be converted.</param>
		[GeneratedCode( "PeripheryRegistersToCsharp.xsl", "24974" )]
		[MethodImpl( MethodImplOptions.AggressiveInlining )]
		public static implicit operator SafeEncoderTestControl( uint value ) {
			return ToSafeEncoderTestControl( value );
		}
		/// <summary>
		/// Converts a value to its underlying unsigned integer value. Does not change bit representation.
		/// </summary>
		/// <param name="value">The value to convert.</param>
		/// <returns>The converted value.</returns>
		[GeneratedCode( "PeripheryRegistersToCsharp.xsl", "24974" )]
		[MethodImpl( MethodImplOptions.AggressiveInlining )]
		public static implicit operator uint( SafeEncoderTestControl value ) {
			return ToUint32( value );
		}
		/// <summary>
		/// Returns a value that indicates whether the value of the current instance is equal to an object.
		/// </summary>
		/// <param name="other">The other value.</param>
		/// <returns>True if equal; otherwise False.</returns>
		[GeneratedCode( "PeripheryRegistersToCsharp.xsl", "24974" )]
		[MethodImpl( MethodImplOptions.AggressiveInlining )]
		public Boolean Equals( SafeEncoderTestControl other ) {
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
			return obj is SafeEncoderTestControl && Equals( (SafeEncoderTestControl)obj );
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
