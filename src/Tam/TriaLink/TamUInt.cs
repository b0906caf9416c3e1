using System;
using System.Runtime.InteropServices;

namespace Melbenex.TriaLink
{
	/// <summary>
	/// Unsigned integer.
	/// </summary>
	[Serializable, ComVisible(false), CLSCompliant(false)]
	public struct TamUInt : IComparable, IFormattable, IConvertible
	{
		/// <summary>
		/// A width of one is allowed, since there is no sign bit.
		/// </summary>
		public const byte MIN_WIDTH = 1;
		public const byte MAX_WIDTH = 32;

		/// <summary>
		/// Width fixes Mask for the life of the value. A default(TamUInt) has zero width and a zero
		/// Mask, so only zero can be stored in it.
		/// </summary>
		public TamUInt(byte width)
		{
			if (width < MIN_WIDTH || MAX_WIDTH < width) { ArgumentExceptionHelper.ThrowOutOfRange(nameof(width), width, "Width must be between " + MIN_WIDTH + " and " + MAX_WIDTH + "."); }
			Width = width;
			// Keeps the low "width" bits. Width 12 gives 0xFFFFFFFF >> 20 = 0xFFF.
			Mask = UInt32.MaxValue >> MAX_WIDTH - width;
			_data = 0;
		}

		public byte Width { get; }

		#region Data Handling

		private uint _data;

		/// <summary>
		/// Gets or sets unsigned long data contained in this instance.
		/// </summary>
		public uint AsUInt32
		{
			get { return _data; }
			set { BitData = value; }
		}

		/// <summary>
		/// Gets or sets unsigned long data contained in this instance.
		/// </summary>
		public uint BitData
		{
			get { return _data; }
			set
			{
				// Bits above Width are not silently dropped. The comparison below rejects the
				// value instead.
				var bitData = value & Mask;
				// For width 12, 0x1000 is refused while 0xFFF is stored.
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
		public override bool Equals(object obj) => obj is TamUInt && AsUInt32.Equals(((TamUInt)obj).AsUInt32);
		/// <summary>
		/// Generates a hash code for the current TamVal value.
		/// </summary>
		/// <returns><see cref="ValueType.GetHashCode"/></returns>
		public override int GetHashCode() => AsUInt32.GetHashCode();
		/// <summary>
		/// Tests whether one instance of TamUInt is less than another one.
		/// </summary>
		/// <param name="v1"></param>
		/// <param name="v2"></param>
		/// <returns></returns>
		public static bool operator <(TamUInt v1, TamUInt v2) => v1.AsUInt32 < v2.AsUInt32;
		/// <summary>
		/// Orders by the stored unsigned number.
		/// </summary>
		public static bool operator >(TamUInt v1, TamUInt v2) => v1.AsUInt32 > v2.AsUInt32;
		/// <summary>
		/// Tests whether two instances of TamUInt are equal.
		/// </summary>
		/// <param name="v1"></param>
		/// <param name="v2"></param>
		/// <returns></returns>
		public static bool operator ==(TamUInt v1, TamUInt v2) => v1.Equals(v2);
		/// <summary>
		/// Tests whether two instances of TamUInt are not equal.
		/// </summary>
		/// <param name="v1"></param>
		/// <param name="v2"></param>
		/// <returns></returns>
		public static bool operator !=(TamUInt v1, TamUInt v2) => !v1.Equals(v2);
		#endregion Data Handling
		#region IComparable implementation
		/// <summary>Compares this instance to a specified object and returns an indication of their relative values.</summary>
		/// <returns>
		/// A signed number indicating the relative values of this instance and the <paramref name="obj" /> parameter.Return Value Description 
		/// Less than zero  This instance is less than <paramref name="obj" />.Zero  This instance is equal to <paramref name="obj" />. 
		/// Greater than zero  This instance is greater than <paramref name="obj" />. 
		/// </returns>
		/// <param name="obj">A value.</param>
		public int CompareTo(object obj) => obj is TamUInt ? _data.CompareTo(((TamUInt)obj)._data) : _data.CompareTo(obj);
		#endregion

		/// <summary>
		/// Formats the stored unsigned number, not a sign-interpreted one.
		/// </summary>
		public string ToString(string format, IFormatProvider formatProvider) => _data.ToString(format, formatProvider);

		public TypeCode GetTypeCode() => _data.GetTypeCode();

		bool IConvertible.ToBoolean(IFormatProvider provider) => ((IConvertible)_data).ToBoolean(provider);

		Byte IConvertible.ToByte(IFormatProvider provider) => ((IConvertible)_data).ToByte(provider);

		Char IConvertible.ToChar(IFormatProvider provider) => ((IConvertible)_data).ToChar(provider);

		DateTime IConvertible.ToDateTime(IFormatProvider provider) => ((IConvertible)_data).ToDateTime(provider);

		Decimal IConvertible.ToDecimal(IFormatProvider provider) => ((IConvertible)_data).ToDecimal(provider);

		Double IConvertible.ToDouble(IFormatProvider provider) => ((IConvertible)_data).ToDouble(provider);

		Int16 IConvertible.ToInt16(IFormatProvider provider) => ((IConvertible)_data).ToInt16(provider);

		Int32 IConvertible.ToInt32(IFormatProvider provider) => ((IConvertible)_data).ToInt32(provider);

		Int64 IConvertible.ToInt64(IFormatProvider provider) => ((IConvertible)_data).ToInt64(provider);

		SByte IConvertible.ToSByte(IFormatProvider provider) => ((IConvertible)_data).ToSByte(provider);

		Single IConvertible.ToSingle(IFormatProvider provider) => ((IConvertible)_data).ToSingle(provider);

		String IConvertible.ToString(IFormatProvider provider) => _data.ToString(provider);

		object IConvertible.ToType(Type conversionType, IFormatProvider provider) => ((IConvertible)_data).ToType(conversionType, provider);

		UInt16 IConvertible.ToUInt16(IFormatProvider provider) => ((IConvertible)_data).ToUInt16(provider);

		UInt32 IConvertible.ToUInt32(IFormatProvider provider) => ((IConvertible)_data).ToUInt32(provider);

		UInt64 IConvertible.ToUInt64(IFormatProvider provider) => ((IConvertible)_data).ToUInt64(provider);
	}
}
