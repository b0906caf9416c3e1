using System;
using System.Runtime.InteropServices;

namespace Melbenex.TriaLink
{
	/// <summary>
	/// Sign magnitude integer.
	/// </summary>
	[Serializable, ComVisible(false), CLSCompliant(false)]
	public struct TamMInt : ITamInt, IComparable, IFormattable, IConvertible
	{
		/// <summary>
		/// Two bits minimum: one sign bit and at least one magnitude bit.
		/// </summary>
		public const byte MIN_WIDTH = 2;
		public const byte MAX_WIDTH = 32;

		/// <summary>
		/// Width fixes the masks for the life of the value; a default(TamMInt) has zero width and
		/// all masks zero.
		/// </summary>
		public TamMInt(byte width)
		{
			if (width < MIN_WIDTH || MAX_WIDTH < width) { ArgumentExceptionHelper.ThrowOutOfRange(nameof(width), width, "Width must be between " + MIN_WIDTH + " and " + MAX_WIDTH + "."); }
			Width = width;
			// Keeps the low "width" bits; subtraction binds tighter than the shift. For width 8,
			// 0xFFFFFFFF >> 24 gives 0xFF.
			Mask = UInt32.MaxValue >> MAX_WIDTH - width;
			// Top bit of the field is the sign. For width 8 this is 0x80.
			_signMask = 1u << width - 1;
			// Magnitude bits below the sign. For width 8 this is 0x7F.
			_nonSignMask = Mask >> 1;
			_data = 0;
		}

		public byte Width { get; }

		#region Data Handling

		private readonly uint _signMask, _nonSignMask;
		private uint _data;

		/// <summary>
		/// Reads the magnitude and negates it when the sign bit is set. For width 8, 0x85 reads as
		/// -5.
		/// </summary>
		public int AsInt32
		{
			get
			{
				return (_data & _signMask) != _signMask
					? (int)(_data & _nonSignMask)
					: -(int)(_data & _nonSignMask);
			}
			set
			{
				if (value < 0)
				{
					// Keeps the low bits of the two's-complement pattern and clears the high ones.
					// For width 8, -5 gives 0xFFFFFFFB ^ 0xFFFFFF80 = 0x7B.
					uint absValueData = (uint)value ^ ~_nonSignMask;
					// Bits left above the magnitude mean the value is below -(2^(width-1)).
					if ((absValueData & _nonSignMask) != absValueData) {
						ArgumentExceptionHelper.ThrowOutOfRange(nameof(value), value, "Value must not use more than " + Width + " bits");
					}
					// Zero here only when value is exactly -(2^(width-1)), such as -128 for width
					// 8. Sign-magnitude has no code for it, so the range is -127..127.
					if (absValueData == 0) {
						ArgumentExceptionHelper.ThrowOutOfRange(nameof(value), value, "Value too large negative number for signed-magnitude representation");
					}
					// Stores sign plus magnitude. For width 8, -5 becomes 0x80 | 5 = 0x85.
					_data = _signMask | (uint)-value;
				}
				else
				{
					// Non-negative values must fit in the magnitude bits, so for width 8 the limit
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
				// The raw pattern must fit in Width bits. The sign bit may be set here, since this
				// setter does not interpret it.
				var bitData = value & Mask;
				if (bitData != value) { ArgumentExceptionHelper.ThrowOutOfRange(nameof(value), value, "Value must not use more than " + Width + " bits"); }
				// A sign bit with zero magnitude is refused, so zero has only one stored form.
				// This keeps BitData and AsInt32 in step.
				if (bitData == _signMask) { ArgumentExceptionHelper.ThrowOutOfRange(nameof(value), value, "Value must not be the representation of -0"); }
				_data = bitData;
			}
		}

		/// <summary>
		/// Mask containing a number of bits as the width of this sign magnitude value.
		/// </summary>
		public uint Mask { get; }

		/// <summary>
		/// Determines whether the specified Object is equal to the current Object.
		/// </summary>
		/// <param name="obj">The Object to compare with the current Object.</param>
		/// <returns>true if the specified Object is equal to the current Object; otherwise, false.</returns>
		public override bool Equals(object obj) => obj is TamMInt && AsInt32.Equals(((TamMInt)obj).AsInt32);
		/// <summary>
		/// Generates a hash code for the current TamVal value.
		/// </summary>
		/// <returns><see cref="ValueType.GetHashCode"/></returns>
		public override int GetHashCode() => AsInt32.GetHashCode();
		/// <summary>
		/// Tests whether two instances of TamMInt are equal.
		/// </summary>
		/// <param name="v1"></param>
		/// <param name="v2"></param>
		/// <returns></returns>
		public static bool operator ==(TamMInt v1, TamMInt v2) => v1.Equals(v2);
		/// <summary>
		/// Tests whether two instances of TamMInt are not equal.
		/// </summary>
		/// <param name="v1"></param>
		/// <param name="v2"></param>
		/// <returns></returns>
		public static bool operator !=(TamMInt v1, TamMInt v2) => !v1.Equals(v2);
		/// <summary>
		/// Tests whether one instance of TamMInt is less than another one.
		/// </summary>
		/// <param name="v1"></param>
		/// <param name="v2"></param>
		/// <returns></returns>
		public static bool operator <(TamMInt v1, TamMInt v2) => v1.AsInt32 < v2.AsInt32;
		/// <summary>
		/// Orders by the signed value, so 0x85 (-5) sorts below 0x05 (5).
		/// </summary>
		public static bool operator >(TamMInt v1, TamMInt v2) => v1.AsInt32 > v2.AsInt32;
		#endregion Data Handling

		#region IComparable implementation
		/// <summary>
		/// Compares the signed value against obj, which may be a TamMInt or a plain Int32.
		/// </summary>
		public int CompareTo(object obj) => obj is TamMInt ? AsInt32.CompareTo(((TamMInt)obj).AsInt32) : AsInt32.CompareTo(obj);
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
