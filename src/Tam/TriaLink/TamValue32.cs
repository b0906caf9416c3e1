using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace Melbenex.TriaLink
{
	/// <summary>
	/// The uint, int and float fields overlap. AsSingle reads the raw IEEE 754 bits of the integer
	/// views. 1.0f reads as 0x3F800000 through AsUInt32.
	/// </summary>
	[StructLayout(LayoutKind.Explicit)]
	public struct TamValue32 : IComparable
	{
		/// <summary>
		/// All bits zero. This is 0, 0 and +0.0f in every view.
		/// </summary>
		public static readonly TamValue32 Zero = new TamValue32();

		[FieldOffset(0)]
		private uint _uintValue;
		[FieldOffset(0)]
		private int _intValue;
		[FieldOffset(0)]
		private float _floatValue;

		#region Data Handling

		/// <summary>
		/// Constructs a new instance from a Boolean.
		/// </summary>
		/// <param name="value">Logic value</param>
		public TamValue32(bool value)
		{
			// Every field must be assigned. The last write decides the stored bits.
			_floatValue = 0;
			_uintValue = 0;
			_intValue = value ? 1 : 0;
		}
		/// <summary>
		/// Constructs a new instance from an UInt32.
		/// </summary>
		/// <param name="value">Unsigned 32 bit value.</param>
		public TamValue32(uint value)
		{
			_floatValue = 0;
			_intValue = 0;
			_uintValue = value;
		}
		/// <summary>
		/// Constructs a new instance from an IConvertible value.
		/// </summary>
		/// <param name="value">Convertible value.</param>
		/// <exception cref="InvalidCastException">Expected a Boolean, Single, UInt32, or Int32 value.</exception>
		public TamValue32(IConvertible value)
		{
			// A null argument is rejected before GetTypeCode is called on it.
			if (value == null)
			{
				throw new ArgumentNullException(nameof(value));
			}

			switch (value.GetTypeCode())
			{
			case TypeCode.Boolean:
				_floatValue = 0;
				_uintValue = 0;
				_intValue = value.ToBoolean(null) ? 1 : 0;
				break;
			case TypeCode.UInt32:
				_floatValue = 0;
				_intValue = 0;
				_uintValue = value.ToUInt32(null);
				break;
			case TypeCode.Int32:
				_floatValue = 0;
				_uintValue = 0;
				_intValue = value.ToInt32(null);
				break;
			case TypeCode.Single:
				_uintValue = 0;
				_intValue = 0;
				_floatValue = value.ToSingle(null);
				break;
			default:
				throw new InvalidCastException("Expected a bool, uint, int, or float value");
			}
		}
		/// <summary>
		/// Constructs a new instance from an Int32.
		/// </summary>
		/// <param name="value">Signed 32 value.</param>
		public TamValue32(int value)
		{
			_floatValue = 0;
			_uintValue = 0;
			_intValue = value;
		}
		/// <summary>
		/// Constructs a new instance from a Single.
		/// </summary>
		/// <param name="value">Floating-point value.</param>
		public TamValue32(float value)
		{
			_intValue = 0;
			_uintValue = 0;
			_floatValue = value;
		}
		/// <summary>
		/// Constructs a new instance from up to four bytes.
		/// </summary>
		/// <param name="lsb">Least significant byte.</param>
		/// <param name="slsb">Second less significant byte.</param>
		/// <param name="smsb">Second more significant byte.</param>
		/// <param name="msb">Most significant byte.</param>
		public TamValue32(byte lsb, byte slsb, byte smsb, byte msb)
		{
			_intValue = 0;
			_floatValue = 0;
			// Little-endian assembly. Bytes 0x78, 0x56, 0x34, 0x12 give 0x12345678.
			_uintValue = ((uint)lsb) | ((uint)slsb) << 8 | ((uint)smsb) << 16 | ((uint)msb) << 24;
		}
		/// <summary>
		/// Constructs a new instance from up to four bytes.
		/// </summary>
		/// <param name="value">Array of up to four bytes. They are ordered from LSB to MSB.</param>
		public TamValue32(params byte[] value)
		{
			if (value == null)
			{
				throw new ArgumentNullException(nameof(value));
			}
			// More than four bytes would not fit in 32 bits, so they are refused rather than
			// dropped.
			if (value.Length > 4)
			{
				throw new ArgumentException("No more than 4 bytes must be provided", nameof(value));
			}

			_intValue = 0;
			_floatValue = 0;
			// Byte i lands at bit position 8*i, so shorter arrays fill only the low bytes.
			switch (value.Length)
			{
			case 4:
				_uintValue = ((uint)value[0]) | ((uint)value[1]) << 8 | ((uint)value[2]) << 16 | ((uint)value[3]) << 24;
				break;
			case 3:
				_uintValue = ((uint)value[0]) | ((uint)value[1]) << 8 | ((uint)value[2]) << 16;
				break;
			case 2:
				_uintValue = ((uint)value[0]) | ((uint)value[1]) << 8;
				break;
			case 1:
				_uintValue = ((uint)value[0]);
				break;
			default:
				_uintValue = 0;
				break;
			}
		}

		/// <summary>
		/// Determines whether the specified Object is equal to the current Object.
		/// </summary>
		/// <param name="obj">The Object to compare with the current Object.</param>
		/// <returns>true if the specified Object is equal to the current Object; otherwise, false.</returns>
		public override bool Equals(object obj) => (obj is TamValue32) ? AsUInt32 == ((TamValue32)obj).AsUInt32 : false;
		/// <summary>
		/// Generates a hash code for the current TamVal value.
		/// </summary>
		/// <returns><see cref="ValueType.GetHashCode"/></returns>
		public override int GetHashCode() => AsUInt32.GetHashCode();
		/// <summary>
		/// Tests whether two instances of TamValue32 are equal.
		/// </summary>
		/// <param name="v1"></param>
		/// <param name="v2"></param>
		/// <returns></returns>
		public static bool operator ==(TamValue32 v1, TamValue32 v2) => v1.Equals(v2);
		/// <summary>
		/// Tests whether two instances of TamValue32 are not equal.
		/// </summary>
		/// <param name="v1"></param>
		/// <param name="v2"></param>
		/// <returns></returns>
		public static bool operator !=(TamValue32 v1, TamValue32 v2) => !v1.Equals(v2);
		/// <summary>
		/// Tests whether one instance of TamValue32 is less than another one.
		/// </summary>
		/// <param name="v1"></param>
		/// <param name="v2"></param>
		/// <returns></returns>
		public static bool operator <(TamValue32 v1, TamValue32 v2) => v1._uintValue < v2._uintValue;
		/// <summary>
		/// Tests whether one given instance of TamValue32 is greater than another one.
		/// </summary>
		/// <param name="v1"></param>
		/// <param name="v2"></param>
		/// <returns></returns>
		public static bool operator >(TamValue32 v1, TamValue32 v2) => v1._uintValue > v2._uintValue;
		#endregion Data Handling

		#region As
		/// <summary>
		/// Gets or sets the Boolean data contained in this instance.
		/// </summary>
		public bool AsBoolean
		{
			// Any nonzero bit pattern, including -0.0f (0x80000000), reads as true.
			get { return _intValue != 0; }
			set { _intValue = value ? 1 : 0; }
		}
		/// <summary>
		/// Gets or sets the UInt32 data contained in this instance.
		/// </summary>
		public uint AsUInt32
		{
			get { return _uintValue; }
			set { _uintValue = value; }
		}
		/// <summary>
		/// Gets or sets the Int32 data contained in this instance.
		/// </summary>
		public int AsInt32
		{
			get { return _intValue; }
			set { _intValue = value; }
		}
		/// <summary>
		/// Gets or sets the Single data contained in this instance.
		/// </summary>
		public float AsSingle
		{
			get { return _floatValue; }
			set { _floatValue = value; }
		}
		#endregion As
		#region Bytes

		/// <summary>
		/// Gets the byte at the specified index.
		/// </summary>
		/// <param name="index">A value from zero to three.</param>
		/// <returns>The byte at the specified index.</returns>
		/// <exception cref="ArgumentOutOfRangeException">Index is out of range.</exception>
		public byte this[int index]
		{
			get
			{
				// Valid indexes are 0..3, with byte 0 being the least significant.
				if (index < 0 || index > 3)
				{
					ArgumentExceptionHelper.ThrowOutOfRange(nameof(index), index, "Index must be between 0 and 3");
				}

				// index << 3 is index * 8. Index 2 of 0x12345678 gives 0x34.
				return (byte)((_uintValue >> (index << 3)) & 0xFF);
			}
			set
			{
				if (index < 0 || index > 3)
				{
					ArgumentExceptionHelper.ThrowOutOfRange(nameof(index), index, "Index must be between 0 and 3");
				}
				// Clears only the target byte, then ORs in the new one. Setting index 1 of
				// 0x12345678 to 0xAB gives 0x1234AB78.
				_uintValue = (_uintValue & ~(0xFFu << (index << 3))) | (uint)value << (index << 3);
			}
		}

		#endregion Bytes
		#region Conversions
		/// <summary>
		/// Converts a TamVal to a Boolean.
		/// </summary>
		public static implicit operator bool(TamValue32 value) => value._intValue != 0;
		/// <summary>
		/// Converts a TamValue32 to an UInt32.
		/// </summary>
		public static implicit operator uint(TamValue32 value) => value._uintValue;
		/// <summary>
		/// Converts a TamValue32 to a Int32.
		/// </summary>
		public static implicit operator int(TamValue32 value) => value._intValue;
		/// <summary>
		/// Converts a TamValue32 to a Single.
		/// </summary>
		public static implicit operator float(TamValue32 value) => value._floatValue;
		/// <summary>
		/// Converts a Boolean to a TamVal32.
		/// </summary>
		public static implicit operator TamValue32(bool value) => new TamValue32(value);
		/// <summary>
		/// Converts an UInt32 to a TamValue32.
		/// </summary>
		public static implicit operator TamValue32(uint value) => new TamValue32(value);
		/// <summary>
		/// Converts a Int32 to a TamValue32.
		/// </summary>
		public static implicit operator TamValue32(int value) => new TamValue32(value);
		/// <summary>
		/// Converts a Single to a TamValue32.
		/// </summary>
		public static implicit operator TamValue32(float value) => new TamValue32(value);
		/// <summary>
		/// Converts a <see cref="TamValue32"/> to <see cref="Boolean"/> using an explicit cast.
		/// </summary>
		/// <returns></returns>
		/// <remarks>
		/// Use this method to convert explicitely, for instance in VB.NET, where implicit conversion does not exist. In other languages, usage is optional.
		/// </remarks>
		public static bool ToBoolean(TamValue32 value) => value;
		/// <summary>
		/// Converts a <see cref="TamValue32"/> to <see cref="UInt32"/> using an explicit cast.
		/// </summary>
		/// <returns></returns>
		/// <remarks>
		/// Use this method to convert explicitely, for instance in VB.NET, where implicit conversion does not exist. In other languages, usage is optional.
		/// </remarks>
		public static uint ToUInt(TamValue32 value) => value;
		/// <summary>
		/// Converts a <see cref="TamValue32"/> to <see cref="Int32"/> using an explicit cast.
		/// </summary>
		/// <returns></returns>
		/// <remarks>
		/// Use this method to convert explicitely, for instance in VB.NET, where implicit conversion does not exist. In other languages, usage is optional.
		/// </remarks>
		public static int ToInt32(TamValue32 value) => value;
		/// <summary>
		/// Converts a <see cref="TamValue32"/> to <see cref="Single"/> using an explicit cast.
		/// </summary>
		/// <returns></returns>
		/// <remarks>
		/// Use this method to convert explicitely, for instance in VB.NET, where implicit conversion does not exist. In other languages, usage is optional.
		/// </remarks>
		public static float ToSingle(TamValue32 value) => value;

		/// <summary>
		/// Converts a Boolean to a TamValue32 using an explicit cast.
		/// </summary>
		/// <returns></returns>
		/// <remarks>
		/// Use this method to convert explicitely, for instance in VB.NET, where implicit conversion does not exist. In other languages, usage is optional.
		/// </remarks>
		public static TamValue32 FromBool(bool value) => value;
		/// <summary>
		/// Converts a UInt32 to a TamVal using an explicit cast.
		/// </summary>
		/// <returns></returns>
		/// <remarks>
		/// Use this method to convert explicitely, for instance in VB.NET, where implicit conversion does not exist. In other languages, usage is optional.
		/// </remarks>
		/// <returns></returns>
		public static TamValue32 FromUInt(uint value) => value;
		/// <summary>
		/// Converts a Int32 to a TamVal using an explicit cast.
		/// </summary>
		/// <returns></returns>
		/// <remarks>
		/// Use this method to convert explicitely, for instance in VB.NET, where implicit conversion does not exist. In other languages, usage is optional.
		/// </remarks>
		public static TamValue32 FromInt32(int value) => value;
		/// <summary>
		/// Converts a Single to a TamVal using an explicit cast.
		/// </summary>
		/// <returns></returns>
		/// <remarks>
		/// Use this method to convert explicitely, for instance in VB.NET, where implicit conversion does not exist. In other languages, usage is optional.
		/// </remarks>
		/// <returns></returns>
		public static TamValue32 FromSingle(float value) => value;
		#endregion Conversions

		#region Converters
		/// <summary>
		/// Kept only so older code compiles to an error that names the replacement.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Obsolete("Replaced with Func<TamValue32[],T>.", true)]
		public delegate T Converter<T>(TamValue32[] value);
		#endregion Converters

		#region Predefined converters
		/// <summary>
		/// Builds a reader that takes one number at valueIndex. The second array, when not null,
		/// holds the high words of two-word types. When it is null, the high word is the next
		/// element of the first array.
		/// </summary>
		internal static Func<TamValue32[], TamValue32[], double> GetDoubleConverter(TypeCode typeCode, int valueIndex) {
			switch (typeCode) {
				case TypeCode.Boolean:
					// Signed types smaller than 32 bits are read through the Int32 view. This
					// relies on the register already holding the value sign-extended.
					return (values, _) => values[valueIndex].AsInt32;
				case TypeCode.SByte:
					return (values, _) => values[valueIndex].AsInt32;
				case TypeCode.Int16:
					return (values, _) => values[valueIndex].AsInt32;
				case TypeCode.Int32:
					return (values, _) => values[valueIndex].AsInt32;
				case TypeCode.Single:
					return (values, _) => values[valueIndex].AsSingle;
				case TypeCode.Double:
					// Double spans two registers, low word then high word, so valueIndex + 1 must
					// exist when valuesHigh is null.
					return (valuesLow, valuesHigh) =>
						Float64.ToDouble(valuesLow[valueIndex], valuesHigh != null ? valuesHigh[valueIndex] : valuesLow[valueIndex + 1]);
				case TypeCode.Byte:
					// Unsigned types are read through the UInt32 view, so no sign extension
					// happens.
					return (values, _) => values[valueIndex].AsUInt32;
				case TypeCode.UInt16:
					return (values, _) => values[valueIndex].AsUInt32;
				case TypeCode.UInt32:
					return (values, _) => values[valueIndex].AsUInt32;
				case TypeCode.UInt64:
					// The high word is shifted into the upper 32 bits. Low 0x00000001 and high
					// 0x00000002 give 0x200000001.
					return (valuesLow, valuesHigh) => valuesLow[valueIndex].AsUInt32 + ((ulong)(valuesHigh != null ? valuesHigh[valueIndex] : valuesLow[valueIndex + 1]).AsUInt32 << 32);
				case TypeCode.Int64:
					// Assembles the same 64-bit pattern as UInt64, then reinterprets it as two's
					// complement. A high word of 0xFFFFFFFF gives a negative value.
					return (valuesLow, valuesHigh) => (long)(valuesLow[valueIndex].AsUInt32 + ((ulong)(valuesHigh != null ? valuesHigh[valueIndex] : valuesLow[valueIndex + 1]).AsUInt32 << 32));
				default:
					return (_1, _2) => 47.11; // obscure value fallback!
			}
		}
		/// <summary>
		/// Float40 is handled here because it has no TypeCode of its own. All other types fall
		/// through to the TypeCode overload.
		/// </summary>
		internal static Func<TamValue32[], TamValue32[], double> GetDoubleConverter(Type type, int valueIndex, bool shrinkFloat40) {
			if (type == typeof(Float40)) {
				// In shrunk form only one register is read, as a Single.
				if (shrinkFloat40) { return GetDoubleConverter(TypeCode.Single, valueIndex); }
				// In full form it needs two registers: the low one at valueIndex and the high one
				// from valuesHigh or from valueIndex + 1.
				return (valuesLow, valuesHigh) =>
					new Float40(
						valuesLow[valueIndex],
						valuesHigh != null ? valuesHigh[valueIndex] : valuesLow[valueIndex + 1]
					);
			} else {
				return GetDoubleConverter(Type.GetTypeCode(type), valueIndex);
			}
		}
		#endregion Predefined Converters

		#region IComparable<TamValue32> Member
		/// <summary>
		/// Compares this instance to a specified TamVal object and returns an indication of their relative values.
		/// </summary>
		/// <param name="value">A TamVal value.</param>
		/// <returns>A signed number indicating the relative values of this instance and the value parameter.</returns>
		public int CompareTo(TamValue32 value) => AsUInt32.CompareTo(value.AsUInt32);
		#endregion IComparable<TamValue32> Member
		#region IComparable Member
		/// <summary>Compares this instance to a specified TamVal object and returns an indication of their relative values.</summary>
		/// <returns>
		/// A signed number indicating the relative values of this instance and the <paramref name="obj" /> parameter.Return Value Description 
		/// Less than zero  This instance is less than <paramref name="obj" />.Zero  This instance is equal to <paramref name="obj" />. 
		/// Greater than zero  This instance is greater than <paramref name="obj" />. 
		/// </returns>
		/// <param name="obj">A TamVal object.</param>
		int IComparable.CompareTo(object obj) => CompareTo((TamValue32)obj);
		#endregion IComparable Member
	}
}
