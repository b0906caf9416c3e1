using System;
using System.Runtime.InteropServices;

namespace Melbenex.TriaLink
{
	/// <summary>
	/// Two's complement integer.
	/// </summary>
	[Serializable, ComVisible(false), CLSCompliant(false)]
	public struct TamSInt : ITamInt, IComparable, IFormattable, IConvertible
	{
		/// <summary>
		/// Two bits minimum: a sign bit and one value bit.
		/// </summary>
		public const byte MIN_WIDTH = 2;
		public const byte MAX_WIDTH = 32;

		/// <summary>
		/// Width fixes the masks. A default(TamSInt) has zero width and all masks zero.
		/// </summary>
		public TamSInt(byte width)
		{
			if (width < MIN_WIDTH || MAX_WIDTH < width) { ArgumentExceptionHelper.ThrowOutOfRange(nameof(width), width, "Width must be between " + MIN_WIDTH + " and " + MAX_WIDTH + "."); }
			Width = width;
			// Low "width" bits; subtraction binds tighter than the shift. Width 16 gives 0xFFFF.
			Mask = UInt32.MaxValue >> MAX_WIDTH - width;
			// The top bit of the field is the sign bit.
			_signMask = 1u << width - 1;
			_nonSignMask = Mask >> 1;
			_data = 0;
		}

		public byte Width { get; }

		#region Data Handling

		private readonly uint _signMask, _nonSignMask;
		private uint _data;

		/// <summary>
		/// Sign-extends the field to 32 bits. For width 8, 0xFB reads as ~0x7F | 0x7B = -5.
		/// </summary>
		public int AsInt32
		{
			get
			{
				return (_data & _signMask) != _signMask
					? (int)(_data & _nonSignMask)
					: ~(int)_nonSignMask | (int)(_data & _nonSignMask);
			}
			set
			{
				if (value < 0)
				{
					// Keeps the low bits of the pattern. For width 8, -5 gives 0x7B.
					uint absValueData = (uint)value ^ ~_nonSignMask;
					// Set bits above the field mean the value is below -(2^(width-1)). The range
					// for width 8 is -128..127.
					if ((absValueData & _nonSignMask) != absValueData) { ArgumentExceptionHelper.ThrowOutOfRange(nameof(value), value, "Value must not use more than " + Width + " bits"); }
					// Stores the pattern truncated to the field. For width 8, -5 becomes 0xFB.
					_data = _signMask | absValueData;
				}
				else
				{
					// Non-negative values must leave the sign bit clear, so the limit for width 8
					// is 127.
					if ((value & _nonSignMask) != value) { ArgumentExceptionHelper.ThrowOutOfRange(nameof(value), value, "Value must not use more than " + Width + " bits"); }
					_data = (uint)value & _nonSignMask;
				}
			}
		}

		/// <summary>
		/// Gets or sets unsigned long data contained in this instance.
		/// </summary>
		/// <remarks>
		/// The property does not interpret the sign bit.
		/// </remarks>
		public uint BitData
		{
			get { return _data; }
			set
			{
				// Any pattern of Width bits is accepted. Every pattern is a distinct
				// two's-complement value.
				var bitData = value & Mask;
				if (bitData != value) { ArgumentExceptionHelper.ThrowOutOfRange(nameof(value), value, "Value must not use more than " + Width + " bits"); }
				_data = bitData;
			}
		}

		/// <summary>
		/// Mask containing a number of bits as the width of this value.
		/// </summary>
		public uint Mask { get; }

		/// <summary>
		/// Determines whether the specified Object is equal to the current Object.
		/// </summary>
		/// <param name="obj">The Object to compare with the current Object.</param>
		/// <returns>true if the specified Object is equal to the current Object; otherwise, false.</returns>
		public override bool Equals(object obj) => obj is TamSInt && AsInt32.Equals(((TamSInt)obj).AsInt32);
		/// <summary>
		/// Generates a hash code for the current TamVal value.
		/// </summary>
		/// <returns><see cref="ValueType.GetHashCode"/></returns>
		public override int GetHashCode() => AsInt32.GetHashCode();
		/// <summary>
		/// Tests whether two instances of TamSInt are equal.
		/// </summary>
		/// <param name="v1"></param>
		/// <param name="v2"></param>
		/// <returns></returns>
		public static bool operator ==(TamSInt v1, TamSInt v2) => v1.Equals(v2);
		/// <summary>
		/// Tests whether two instances of TamSInt are not equal.
		/// </summary>
		/// <param name="v1"></param>
		/// <param name="v2"></param>
		/// <returns></returns>
		public static bool operator !=(TamSInt v1, TamSInt v2) => !v1.Equals(v2);
		/// <summary>
		/// Tests whether one instance of TamSInt is less than another one.
		/// </summary>
		/// <param name="v1"></param>
		/// <param name="v2"></param>
		/// <returns></returns>
		public static bool operator <(TamSInt v1, TamSInt v2) => v1.AsInt32 < v2.AsInt32;
		/// <summary>
		/// Orders by the sign-extended value, not by the raw bits.
		/// </summary>
		public static bool operator >(TamSInt v1, TamSInt v2) => v1.AsInt32 > v2.AsInt32;
		#endregion Data Handling

		#region IComparable implementation
		/// <summary>
		/// Compares by the sign-extended value; any other obj is compared against the plain Int32.
		/// </summary>
		public int CompareTo(object obj) => obj is TamSInt ? AsInt32.CompareTo(((TamSInt)obj).AsInt32) : AsInt32.CompareTo(obj);
		#endregion

		#region IFormattable implementation
		public string ToString(string format, IFormatProvider formatProvider) => AsInt32.ToString(format, formatProvider);

		public TypeCode GetTypeCode() => AsInt32.GetTypeCode();

		bool IConvertible.ToBoolean(IFormatProvider provider) => ((IConvertible)AsInt32).ToBoolean(provider);

		Byte IConvertible.ToByte(IFormatProvider provider) => ((IConvertible)AsInt32).ToByte(provider);

		Char IConvertible.ToChar(IFormatProvider provider) => ((IConvertible)AsInt32).ToChar(provider);

		DateTime IConvertible.ToDateTime(IFormatProvider provider) => ((IConvertible)AsInt32).ToDateTime(provider);

		Decimal IConvertible.ToDecimal(IFormatProvider provider) => ((IConvertible)AsInt32).ToDecimal(provider);

		Double IConvertible.ToDouble(IFormatProvider provider) => ((IConvertible)AsInt32).ToDouble(provider);

		Int16 IConvertible.ToInt16(IFormatProvider provider) => ((IConvertible)AsInt32).ToInt16(provider);

		Int32 IConvertible.ToInt32(IFormatProvider provider) => ((IConvertible)AsInt32).ToInt32(provider);

		Int64 IConvertible.ToInt64(IFormatProvider provider) => ((IConvertible)AsInt32).ToInt64(provider);

		SByte IConvertible.ToSByte(IFormatProvider provider) => ((IConvertible)AsInt32).ToSByte(provider);

		Single IConvertible.ToSingle(IFormatProvider provider) => ((IConvertible)AsInt32).ToSingle(provider);

		String IConvertible.ToString(IFormatProvider provider) => AsInt32.ToString(provider);

		object IConvertible.ToType(Type conversionType, IFormatProvider provider) => ((IConvertible)AsInt32).ToType(conversionType, provider);

		UInt16 IConvertible.ToUInt16(IFormatProvider provider) => ((IConvertible)AsInt32).ToUInt16(provider);

		UInt32 IConvertible.ToUInt32(IFormatProvider provider) => ((IConvertible)AsInt32).ToUInt32(provider);

		UInt64 IConvertible.ToUInt64(IFormatProvider provider) => ((IConvertible)AsInt32).ToUInt64(provider);
		#endregion
	}
}
