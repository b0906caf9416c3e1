using System;
using System.CodeDom.Compiler;
using System.Runtime.CompilerServices;
using Melbenex.Utilities;
namespace Melbenex.Tam.Periphery {
	/// <summary>
	/// SPI Control
	/// </summary>
	public struct SpiControl {
		[GeneratedCode( "PeripheryRegistersToCsharp.xsl", "24974" )]
		private uint rawValue;
		/// <summary>
		/// Enable SPI bus
		/// </summary>
		[GeneratedCode( "PeripheryRegistersToCsharp.xsl", "24974" )]
		public Boolean Enabled {
			get { return this.rawValue.GetUint32Bit( 0 ); }
			set { this.rawValue = this.rawValue.SetUint32Bit( 0, value ); }
		}
		/// <summary>
		/// send least significant bit first when set
		/// </summary>
		[GeneratedCode( "PeripheryRegistersToCsharp.xsl", "24974" )]
		public Boolean LsbFirst {
			get { return this.rawValue.GetUint32Bit( 1 ); }
			set { this.rawValue = this.rawValue.SetUint32Bit( 1, value ); }
		}
		/// <summary>
		/// sample data at falling edge (active low) of master clock
		/// </summary>
		[GeneratedCode( "PeripheryRegistersToCsharp.xsl", "24974" )]
		public Boolean ClockPolarity {
			get { return this.rawValue.GetUint32Bit( 2 ); }
			set { this.rawValue = this.rawValue.SetUint32Bit( 2, value ); }
		}
		/// <summary>
		/// Samples the data on the first clock edge when set
		/// </summary>
		[GeneratedCode( "PeripheryRegistersToCsharp.xsl", "24974" )]
		public Boolean ClockPhase {
			get { return this.rawValue.GetUint32Bit( 3 ); }
			set { this.rawValue = this.rawValue.SetUint32Bit( 3, value ); }
		}
		/// <summary>
		/// Setting this bit starts the transmission
		/// </summary>
		[GeneratedCode( "PeripheryRegistersToCsharp.xsl", "24974" )]
		public Boolean ChipSelect {
			get { return this.rawValue.GetUint32Bit( 4 ); }
			set { this.rawValue = this.rawValue.SetUint32Bit( 4, value ); }
		}
		/// <summary>
		/// SPI bus data length
		/// </summary>
		[GeneratedCode( "PeripheryRegistersToCsharp.xsl", "24974" )]
		public Byte DataLength {
			get { return (Byte)this.rawValue.GetUint32Bits( 5, 3 ); }
			set { this.rawValue = this.rawValue.SetUint32Bits( 5, 3, value ); }
		}
		/// <summary>
		/// clock divider value. Value 0 results in the same frequency as the peripheryunit
		/// </summary>
		[GeneratedCode( "PeripheryRegistersToCsharp.xsl", "24974" )]
		public UInt16 ClockDivider {
			get { return (UInt16)this.rawValue.GetUint32Bits( 19, 13 ); }
			set { this.rawValue = this.rawValue.SetUint32Bits( 19, 13, value ); }
		}
		/// <summary>
		/// Constructor, for initializing all bit fields.
		/// </summary>
		[GeneratedCode( "PeripheryRegistersToCsharp.xsl", "24974" )]
		public SpiControl(
			Boolean enabled, 
			Boolean lsbFirst, 
			Boolean clockPolarity, 
			Boolean clockPhase, 
			Boolean chipSelect, 
			Byte dataLength, 
			UInt16 clockDivider) {
			this.rawValue = 0;
			this.Enabled = enabled;
			this.LsbFirst = lsbFirst;
			this.ClockPolarity = clockPolarity;
			this.ClockPhase = clockPhase;
			this.ChipSelect = chipSelect;
			this.DataLength = dataLength;
			this.ClockDivider = clockDivider;
		}
		/// <summary>
		/// For internal use only.
		/// </summary>
		[GeneratedCode( "PeripheryRegistersToCsharp.xsl", "24974" )]
		[MethodImpl( MethodImplOptions.AggressiveInlining )]
		internal SpiControl( uint rawValue ) : this() {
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
		public static Boolean operator !=( SpiControl v1, SpiControl v2 ) {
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
		public static Boolean operator ==( SpiControl v1, SpiControl v2 ) {
			return v1.rawValue == v2.rawValue;
		}
		/// <summary>
		/// Converts a value to its underlying unsigned integer value. Does not change bit representation.
		/// </summary>
		/// <param name="value">The value to convert.</param>
		/// <returns>The converted value.</returns>
		[GeneratedCode( "PeripheryRegistersToCsharp.xsl", "24974" )]
		[MethodImpl( MethodImplOptions.AggressiveInlining )]
		public static uint ToUint32( SpiControl value ) {
			return value.rawValue;
		}
		/// <summary>
		/// Converts an unsigned integer to a value. Does not change bit representation.
		/// </summary>
		/// <param name="value">The value to be converted.</param>
		[GeneratedCode( "PeripheryRegistersToCsharp.xsl", "24974" )]
		[MethodImpl( MethodImplOptions.AggressiveInlining )]
		public static SpiControl ToSpiControl( uint value ) {
			return new SpiControl( value );
		}
		/// <summary>
		/// Converts an unsigned integer to a value. Does not change bit representation.
		/// </summary>
		/// <param name="value">The value to be converted.</param>
		[GeneratedCode( "PeripheryRegistersToCsharp.xsl", "24974" )]
		[MethodImpl( MethodImplOptions.AggressiveInlining )]
		public static implicit operator SpiControl( uint value ) {
			return ToSpiControl( value );
		}
		/// <summary>
		/// Converts a value to its underlying unsigned integer value. Does not change bit representation.
		/// </summary>
		/// <param name="value">The value to convert.</param>
		/// <returns>The converted value.</returns>
		[GeneratedCode( "PeripheryRegistersToCsharp.xsl", "24974" )]
		[MethodImpl( MethodImplOptions.AggressiveInlining )]
		public static implicit operator uint( SpiControl value ) {
			return ToUint32( value );
		}
		/// <summary>
		/// Returns a value that indicates whether the value of the current instance is equal to an object.
		/// </summary>
		/// <param name="other">The other value.</param>
		/// <returns>True if equal; otherwise False.</returns>
		[GeneratedCode( "PeripheryRegistersToCsharp.xsl", "24974" )]
		[MethodImpl( MethodImplOptions.AggressiveInlining )]
		public Boolean Equals( SpiControl other ) {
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
			return obj is SpiControl && Equals( (SpiControl)obj );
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
