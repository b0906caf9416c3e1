using System;
using System.Runtime.InteropServices;

namespace Melbenex.TriaLink
{
	/// <summary>
	/// The short and ushort fields share the same two bytes, so each view reinterprets the same
	/// bits. 0xFFFF reads as 65535 unsigned or -1 signed.
	/// </summary>
	[StructLayout(LayoutKind.Explicit)]
	public struct TamValue16 : IComparable
	{
		/// <summary>
		/// Both fields must sit at offset zero for the views to alias.
		/// </summary>
		[FieldOffset(0)]
		private ushort _ushortValue;
		[FieldOffset(0)]
		private short _shortValue;

		#region Data Handling

		/// <summary>
		/// Constructs a new instance from an Boolean.
		/// </summary>
		/// <param name="value">Logic value.</param>
		public TamValue16(bool value)
		{
			// A struct constructor must assign every field. The field written last decides the
			// stored bits.
			_ushortValue = default(ushort);
			// True is stored as 1. Any nonzero pattern later reads back as true.
			_shortValue = value ? (short)1 : default(short);
		}
		/// <summary>
		/// Constructs a new instance from an UInt16.
		/// </summary>
		/// <param name="value">Unsigned 16 bit value.</param>
		public TamValue16(ushort value)
		{
			// This is written first, so the ushort assignment below takes effect.
			_shortValue = default(short);
			_ushortValue = value;
		}
		/// <summary>
		/// Constructs a new instance from an Int16.
		/// </summary>
		/// <param name="value">Signed 16 bit value.</param>
		public TamValue16(short value)
		{
			// This is written first, so the signed assignment below takes effect.
			_ushortValue = default(ushort);
			_shortValue = value;
		}
		/// <summary>
		/// Constructs a new instance from a convertible type.
		/// </summary>
		/// <param name="value">Value of Boolean, Ushort, or short data type</param>
		/// <exception cref="InvalidCastException">Except the value to be of Boolean, Ushort, or short type.</exception>
		public TamValue16(IConvertible value)
		{
			// A null argument is rejected before GetTypeCode is called on it.
			if (value == null)
			{
				throw new ArgumentNullException(nameof(value));
			}

			switch (value.GetTypeCode())
			{
			case TypeCode.Boolean:
				_ushortValue = default(ushort);
				// A null format provider is passed; these conversions take no culture.
				_shortValue = value.ToBoolean(null) ? (short)1 : default(short);
				break;
			case TypeCode.UInt16:
				_shortValue = default(short);
				_ushortValue = value.ToUInt16(null);
				break;
			case TypeCode.Int16:
				_ushortValue = default(ushort);
				_shortValue = value.ToInt16(null);
				break;
			default:
				throw new InvalidCastException("Expected an uint or int value");
			}
		}
		/// <summary>
		/// Determines whether the specified Object is equal to the current Object.
		/// </summary>
		/// <param name="obj">The Object to compare with the current Object.</param>
		/// <returns>true if the specified Object is equal to the current Object; otherwise, false.</returns>
		public override bool Equals(object obj) => (obj is TamValue16) ? AsShort == ((TamValue16)obj).AsShort : false;
		/// <summary>
		/// Generates a hash code for the current TamVal value.
		/// </summary>
		/// <returns><see cref="ValueType.GetHashCode"/></returns>
		public override int GetHashCode() => AsShort.GetHashCode();
		/// <summary>
		/// Tests whether two instances of TamValue16 are equal.
		/// </summary>
		/// <param name="v1"></param>
		/// <param name="v2"></param>
		/// <returns></returns>
		public static bool operator ==(TamValue16 v1, TamValue16 v2) => v1.Equals(v2);
		/// <summary>
		/// Tests whether two instances of TamValue16 are not equal.
		/// </summary>
		/// <param name="v1"></param>
		/// <param name="v2"></param>
		/// <returns></returns>
		public static bool operator !=(TamValue16 v1, TamValue16 v2) => !v1.Equals(v2);
		/// <summary>
		/// Tests whether one instance of TamVal is less than another one.
		/// </summary>
		/// <param name="v1"></param>
		/// <param name="v2"></param>
		/// <returns></returns>
		public static bool operator <(TamValue16 v1, TamValue16 v2) => v1._ushortValue < v2._ushortValue;
		/// <summary>
		/// Tests whether one instance of TamVal is greater than another one.
		/// </summary>
		/// <param name="v1"></param>
		/// <param name="v2"></param>
		/// <returns></returns>
		public static bool operator >(TamValue16 v1, TamValue16 v2) => v1._ushortValue > v2._ushortValue;
		#endregion Data Handling

		#region Conversions
		/// <summary>
		/// Converts a TamValue16 to a Boolean.
		/// </summary>
		public static implicit operator bool(TamValue16 value) => value._shortValue != 0;
		/// <summary>
		/// Converts a TamValue16 to an UInt16.
		/// </summary>
		public static implicit operator ushort(TamValue16 value) => value._ushortValue;
		/// <summary>
		/// Converts a TamValue16 to a Int16.
		/// </summary>
		public static implicit operator short(TamValue16 value) => value._shortValue;
		/// <summary>
		/// Converts a Boolean to a TamValue16.
		/// </summary>
		public static implicit operator TamValue16(bool value) => new TamValue16(value);
		/// <summary>
		/// Converts an UInt16 to a TamValue16.
		/// </summary>
		public static implicit operator TamValue16(ushort value) => new TamValue16(value);
		/// <summary>
		/// Converts a Int16 to a TamValue16.
		/// </summary>
		public static implicit operator TamValue16(short value) => new TamValue16(value);
		/// <summary>
		/// Converts a <see cref="TamValue16"/> to <see cref="Boolean"/> using an explicit cast.
		/// </summary>
		/// <returns></returns>
		/// <remarks>
		/// Use this method to convert explicitely, for instance in VB.NET, where implicit conversion does not exist. In other languages, usage is optional.
		/// </remarks>
		public static bool ToBoolean(TamValue16 value) => (bool)value;
		/// <summary>
		/// Converts a <see cref="TamValue16"/> to <see cref="UInt16"/> using an explicit cast.
		/// </summary>
		/// <returns></returns>
		/// <remarks>
		/// Use this method to convert explicitely, for instance in VB.NET, where implicit conversion does not exist. In other languages, usage is optional.
		/// </remarks>
		public static ushort ToUShort(TamValue16 value) => (ushort)value;
		/// <summary>
		/// Converts a <see cref="TamValue16"/> to <see cref="Int16"/> using an explicit cast.
		/// </summary>
		/// <returns></returns>
		/// <remarks>
		/// Use this method to convert explicitely, for instance in VB.NET, where implicit conversion does not exist. In other languages, usage is optional.
		/// </remarks>
		public static short ToShort(TamValue16 value) => (short)value;

		/// <summary>
		/// Converts a Boolean to a TamValue16 using an explicit cast.
		/// </summary>
		/// <returns></returns>
		/// <remarks>
		/// Use this method to convert explicitely, for instance in VB.NET, where implicit conversion does not exist. In other languages, usage is optional.
		/// </remarks>
		public static TamValue16 FromBoolean(bool value) => (TamValue16)value;
		/// <summary>
		/// Converts a UInt16 to a TamVal using an explicit cast.
		/// </summary>
		/// <returns></returns>
		/// <remarks>
		/// Use this method to convert explicitely, for instance in VB.NET, where implicit conversion does not exist. In other languages, usage is optional.
		/// </remarks>
		public static TamValue16 FromUShort(ushort value) => (TamValue16)value;
		/// <summary>
		/// Converts a Int16 to a TamVal using an explicit cast.
		/// </summary>
		/// <returns></returns>
		/// <remarks>
		/// Use this method to convert explicitely, for instance in VB.NET, where implicit conversion does not exist. In other languages, usage is optional.
		/// </remarks>
		public static TamValue16 FromShort(short value) => (TamValue16)value;
		#endregion Conversions

		#region As
		/// <summary>
		/// Gets or sets the Boolean data contained in this instance.
		/// </summary>
		public bool AsBoolean
		{
			// Any nonzero bit pattern counts as true, not only 1.
			get { return _shortValue != 0; }
			// Writing true overwrites all 16 bits with 1.
			set { _shortValue = value ? (short)1 : default(short); }
		}
		/// <summary>
		/// Gets or sets the UInt16 data contained in this instance.
		/// </summary>
		public ushort AsUShort
		{
			get { return _ushortValue; }
			// Writing either view replaces the bits seen by the other.
			set { _ushortValue = value; }
		}
		/// <summary>
		/// Gets or sets the Int16 data contained in this instance.
		/// </summary>
		public short AsShort
		{
			get { return _shortValue; }
			set { _shortValue = value; }
		}
		#endregion As
		#region IComparable<TamValue16> Member
		/// <summary>
		/// Compares this instance to a specified TamVal object and returns an indication of their relative values.
		/// </summary>
		/// <param name="value">A TamVal value.</param>
		/// <returns>A signed number indicating the relative values of this instance and the value parameter.</returns>
		public int CompareTo(TamValue16 value) => AsUShort.CompareTo(value.AsUShort);
		#endregion IComparable<TamValue16> Member
		#region IComparable Member
		/// <summary>Compares this instance to a specified TamVal object and returns an indication of their relative values.</summary>
		/// <returns>
		/// A signed number indicating the relative values of this instance and the <paramref name="obj" /> parameter.Return Value Description 
		/// Less than zero  This instance is less than <paramref name="obj" />.Zero  This instance is equal to <paramref name="obj" />. 
		/// Greater than zero  This instance is greater than <paramref name="obj" />. 
		/// </returns>
		/// <param name="obj">A TamVal object.</param>
		int IComparable.CompareTo(object obj) => CompareTo((TamValue16)obj);
		#endregion IComparable Member
	}
}
