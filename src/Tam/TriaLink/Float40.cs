namespace Melbenex.TriaLink {

	using System;
	using System.ComponentModel;
	using System.Globalization;
	using System.Runtime.InteropServices;

	/// <summary>
	/// Represents a 40-bit IEEE 754-1985 (binary40) single-precision floating point number.
	/// </summary>
	/// <remarks>
	/// See Section 3.2 of http://www.elettronicab.it/Ricerca/Documentazione/AltraDoc/IEEE_754.pdf.
	/// </remarks>
	[StructLayout(LayoutKind.Explicit)]
	[TypeConverter(typeof(Float40TypeConverter))]
	public struct Float40 : IComparable<Float40>, IComparable, IConvertible, IFormattable {

		#region Constants

		/// <summary>
		/// The 40 bits are stored in the top five bytes of the ulong: 1 sign bit, 8 exponent bits
		/// at bit 55 and a 31-bit mantissa in bits 24 to 54. The low 24 bits are normally zero.
		/// </summary>
		private const ulong SIGN_MASK = 0x8000000000000000; // note: in bit order msb..lsb

		private const ulong FLOAT40_EXPONENT_MASK = 0x7F80000000000000;
		private const int FLOAT40_EXPONENT_OFFSET = 55;
		private const int FLOAT40_EXPONENT_BIAS = 127;

		private const ulong FLOAT40_MANTISSA_MASK = 0x007FFFFFFF000000;

		private const ulong DOUBLE_EXPONENT_MASK = 0x7FF0000000000000;
		private const int DOUBLE_EXPONENT_OFFSET = 52;
		private const int DOUBLE_EXPONENT_BIAS = 1023;

		private const ulong DOUBLE_MANTISSA_MASK = 0x000FFFFFFFFFFFFF;

		/// <summary>
		/// Exponent 254 with a full mantissa. MIN_VALUE is the same value with the sign bit set.
		/// </summary>
		private const ulong MAX_VALUE = 0x7F7FFFFFFF000000;
		private const ulong MIN_VALUE = 0xFF7FFFFFFF000000;
		/// <summary>
		/// Only the lowest mantissa bit is set, giving the smallest denormal.
		/// </summary>
		private const ulong EPSILON_VALUE = 0x0000000001000000;

		private const ulong POSITIVE_INFINITY_VALUE = 0x7F80000000000000;
		private const ulong NEGATIVE_INFINITY_VALUE = 0xFF80000000000000;
		/// <summary>
		/// Only this exact pattern is recognised by IsNaN; other NaN encodings compare as ordinary
		/// values.
		/// </summary>
		private const ulong NAN_VALUE = 0x7FFFFFFFFF000000;

		#endregion Constants

		#region Special values

		/// <summary>
		/// Represents the smallest possible Float40 value greater than zero.
		/// </summary>
		public static readonly Float40 Epsilon = CreateEpsilon();

		/// <summary>
		/// Represents Positive Infinity.
		/// </summary>
		public static readonly Float40 PositiveInfinity = CreatePositiveInfinity();

		/// <summary>
		/// Represents Negative Infinity.
		/// </summary>
		public static readonly Float40 NegativeInfinity = CreateNegativeInfinity();

		/// <summary>
		/// Represents the largest possible value of a Float40.
		/// </summary>
		public static readonly Float40 MaxValue = CreateMaxValue();

		/// <summary>
		/// Represents the smallest possible value of a Float40.
		/// </summary>
		public static readonly Float40 MinValue = CreateMinValue();

		/// <summary>
		/// Represents an undefined value, which is the result of an invalid floating-point calculation.
		/// </summary>
		public static readonly Float40 NaN = CreateNaN();

		/// <summary>
		/// Returns where the specified value is Infinity;
		/// </summary>
		public static bool IsInfinity(Float40 value) =>
			NegativeInfinity._ulongValue == (SIGN_MASK | value._ulongValue);

		/// <summary>
		/// Returns where the specified value is PositiveInfinity;
		/// </summary>
		public static bool IsPositiveInfinity(Float40 value) =>
			PositiveInfinity._ulongValue == value._ulongValue;

		/// <summary>
		/// Returns where the specified value is NegativeInfinity;
		/// </summary>
		public static bool IsNegativeInfinity(Float40 value) =>
			NegativeInfinity._ulongValue == value._ulongValue;

		/// <summary>
		/// Returns where the specified value is NaN;
		/// </summary>
		public static bool IsNaN(Float40 value) => NaN._ulongValue == value._ulongValue;

		#endregion Special values

		#region Fields

		/// <summary>
		/// _floatValue overlaps bytes 4 to 7 of _ulongValue, which are the upper 32 bits on a
		/// little-endian host. A float's bits therefore land where a Float40's sign, exponent and
		/// first 23 mantissa bits sit, with the low mantissa bits left zero.
		/// </summary>
		[FieldOffset(0)]
		private ulong _ulongValue;

		[FieldOffset(4)]
		private float _floatValue;

		#endregion Fields

		#region Constructor

		/// <summary>
		/// Initializes a new instance of the Float40 struct from a given single-precision floating point value. Note:
		/// The conversion is lossless. Consider a float can represent much larger values than this float40 can.
		/// </summary>
		/// <param name="value">The value.</param>
		public Float40(float value) {
			// The special values need the Float40 bit patterns, because the float's own exponent
			// field is narrower than the one this format expects.
			if (float.IsNaN(value)) {
				_floatValue = 0;
				_ulongValue = NAN_VALUE;
				return;
			}
			if (float.IsPositiveInfinity(value)) {
				_floatValue = 0;
				_ulongValue = POSITIVE_INFINITY_VALUE;
				return;
			}
			if (float.IsNegativeInfinity(value)) {
				_floatValue = 0;
				_ulongValue = NEGATIVE_INFINITY_VALUE;
				return;
			}
			// _ulongValue is cleared first, because assigning it afterwards would overwrite the
			// float bits.
			_ulongValue = 0;
			_floatValue = value;
		}

		/// <summary>
		/// Initializes a new instance of the Float40 struct from a given double-precision floating point value. Note:
		/// The value is converted by performin `double -> 32 bit float -> 40 bit float` conversion, meaning
		/// double values not exactly representable as a float will generally not be converted losslessly.
		/// </summary>
		/// <param name="value">The value.</param>
		public Float40(double value) {
			// Both overlapping fields must be assigned before the struct's method can be called.
			_ulongValue = 0;
			_floatValue = 0;
			AssignDouble(value);
		}

		/// <summary>
		/// Initializes a new instance of the Float40 struct from a raw bit representation.
		/// </summary>
		/// <param name="value">The upper five bytes of the value.</param>
		public Float40(params byte[] value) {
			// Bytes are little-endian, with the last byte being the most significant; fewer than
			// five bytes fill only the upper bytes. With five bytes, value[0] lands in bits 24 to 31.
			if (value == null)
				throw new ArgumentNullException(nameof(value));
			if (value.Length > 5)
				throw new ArgumentException("No more than 5 bytes must be provided", nameof(value));

			_floatValue = 0;

			if (value.Length == 5) {
				_ulongValue = (ulong)value[4] << 56 | (ulong)value[3] << 48 | (ulong)value[2] << 40 | (ulong)value[1] << 32 | (ulong)value[0] << 24;
				return;
			}
			if (value.Length == 4) {
				_ulongValue = (ulong)value[3] << 56 | (ulong)value[2] << 48 | (ulong)value[1] << 40 | (ulong)value[0] << 32;
				return;
			}
			if (value.Length == 3) {
				_ulongValue = (ulong)value[2] << 48 | (ulong)value[1] << 40 | (ulong)value[0] << 32;
				return;
			}
			if (value.Length == 2) {
				_ulongValue = (ulong)value[1] << 40 | (ulong)value[0] << 32;
				return;
			}
			if (value.Length == 1) {
				_ulongValue = (ulong)value[0] << 32;
				return;
			}
			// An empty array gives zero.
			_ulongValue = 0;
		}

		/// <summary>
		/// Initializes a new instance of the Float40 struct.
		/// </summary>
		/// <param name="internalValue">The internal value.</param>
		private Float40(ulong internalValue) {
			// _floatValue is assigned first because it overlaps _ulongValue, which then sets the
			// final bits.
			_floatValue = 0;
			_ulongValue = internalValue;
		}

		#endregion Constructor

		#region Conversion to storage

		/// <summary>
		/// Creates a <see cref="TamValue32Pair"/> from a <see cref="Float40"/>.
		/// </summary>
		public static TamValue32Pair ConvertToTamValue32Pair(Float40 value) =>
			new TamValue32Pair((TamValue32)(uint)(value._ulongValue >> 32), (TamValue32)(uint)(value._ulongValue & 0xFFFFFFFF));

		/// <summary>
		/// Creates a <see cref="TamValue32Pair"/> from any <see cref="IConvertible"/> float value.
		/// </summary>
		public static TamValue32Pair ConvertToTamValue32Pair(IConvertible value) {
			// Non-Float40 inputs go through a double, so an OverflowException is thrown when the
			// exponent exceeds the Float40 range.
			var float40 = value is Float40 floatValue ? floatValue : new Float40(Convert.ToDouble(value, null));
			return ConvertToTamValue32Pair(float40);
		}

		/// <summary>
		/// Interprets two <see cref="TamValue32"/> as one <see cref="double"/> value.
		/// </summary>
		public static double ConvertToDouble(TamValue32Pair pair) => new Float40(pair).AsDouble;

		/// <summary>
		/// Interprets the lower and upper part of a <see cref="TamValue32Pair"/> as one <see cref="double"/> value.
		/// </summary>
		public static double ConvertToDouble(TamValue32 word0, TamValue32 word1) => new Float40(word0, word1).AsDouble;

		/// <summary>
		/// Initializes a new instance of the Float40 struct from the raw values.
		/// </summary>
		/// <param name="word0">The upper 32 bits.</param>
		/// <param name="word1">The lower 32 bits, of which only the highest byte is used.</param>
		public Float40(TamValue32 word0, TamValue32 word1) : this(((ulong)word0.AsUInt32 << 32 | word1.AsUInt32) & 0xFFFFFFFFFF000000) { }

		/// <summary>
		/// Initializes a new instance of the Float40 struct from the raw values.
		/// </summary>
		/// <param name="pair">The value pair.</param>
		public Float40(TamValue32Pair pair) : this(pair.Value0, pair.Value1) { }

		#endregion Conversion to storage

		#region Comparison

		/// <summary>
		/// Computes equality.
		/// </summary>
		/// <param name="obj">The object to compare with.</param>
		public override bool Equals(object obj) {
			// Equality compares raw bits, so +0 and -0 are unequal while ordering treats them as
			// equal.
			if (!(obj is Float40))
				return false;
			return _ulongValue == ((Float40)obj)._ulongValue;
		}

		/// <summary>
		/// Computes equality.
		/// </summary>
		/// <param name="v1">The first value.</param>
		/// <param name="v2">The second value.</param>
		/// <returns>True if both numbers are equal.</returns>
		public static bool operator ==(Float40 v1, Float40 v2) => v1.Equals(v2);

		/// <summary>
		/// Computes non-equality.
		/// </summary>
		/// <param name="v1">The first value.</param>
		/// <param name="v2">The second value.</param>
		/// <returns>True if both numbers are different.</returns>
		public static bool operator !=(Float40 v1, Float40 v2) => !v1.Equals(v2);

		/// <summary>
		/// Compares two values.
		/// </summary>
		/// <param name="v1">The first value.</param>
		/// <param name="v2">The second value.</param>
		/// <returns>True if v1 is smaller than V2.</returns>
		public static bool operator <(Float40 v1, Float40 v2) => v1.AsDouble < v2.AsDouble;

		/// <summary>
		/// Compares two values.
		/// </summary>
		/// <param name="v1">The first value.</param>
		/// <param name="v2">The second value.</param>
		/// <returns>True if v1 is bigger than V2.</returns>
		public static bool operator >(Float40 v1, Float40 v2) => v1.AsDouble > v2.AsDouble;

		/// <summary>
		/// Computes the hash code.
		/// </summary>
		public override int GetHashCode() => _ulongValue.GetHashCode();

		#endregion Comparison

		#region Conversion

		// please, no more shitty bit-logic here. If you must keep, document and make it fast!!!

		/// <summary>
		/// Interprets the value as a single floating point value.
		/// </summary>
		private float AsSingle { get => _floatValue; set => _floatValue = value; }

		/// <summary>
		/// Interprets the value as a double value exactly carrying the 40 bits.
		/// </summary>
		private double AsDouble {
			// Special values and zero return early; all other values are widened into double bits.
			get {
				if (IsPositiveInfinity(this))
					return double.PositiveInfinity;
				if (IsNegativeInfinity(this))
					return double.NegativeInfinity;
				if (IsNaN(this))
					return double.NaN;
				if (_ulongValue == 0)
					return 0;

				// binaryExponentOffset is -896, so a Float40 exponent e becomes e + 896 in the
				// double; 127 (the value 1.0) becomes 1023.
				var binaryExponent = (int)((_ulongValue >> FLOAT40_EXPONENT_OFFSET) & 0xFF);
				const int binaryExponentOffset = FLOAT40_EXPONENT_BIAS - DOUBLE_EXPONENT_BIAS;

				var instance = new DoubleConverter(0);
				// Exponent 0 is a denormal. Its mantissa is shifted until the implicit bit reaches
				// bit 52, and the exponent is lowered by the number of shifts.
				if (binaryExponent == 0) {
					instance.ULongValue = _ulongValue >> 2 | 0x200000;
					var shiftCount = 0;
					while ((instance.ULongValue & 0x10000000000000) == 0) {
						shiftCount += 1;
						instance.ULongValue <<= 1;
					}
					instance.ULongValue &= DOUBLE_MANTISSA_MASK & ~(1UL << 21 + shiftCount);
					instance.ULongValue |= _ulongValue & SIGN_MASK
						| ((ulong)(binaryExponent - shiftCount - binaryExponentOffset) << DOUBLE_EXPONENT_OFFSET) & DOUBLE_EXPONENT_MASK;
				} else {
					// The normal case shifts the 31 mantissa bits from bit 24 up to bit 21 and
					// keeps only those bits.
					instance.ULongValue = _ulongValue & SIGN_MASK // sign, same bits
						| ((ulong)(binaryExponent - binaryExponentOffset) << DOUBLE_EXPONENT_OFFSET) & DOUBLE_EXPONENT_MASK // new exponent
						| (_ulongValue >> 3) & 0x000FFFFFFFE00000 // 31-bit mantissa moved to the top of the double mantissa
					;
				}
				return instance.DoubleValue;
			}

			set => AssignDouble(value);
		}

		/// <summary>
		/// See Note.
		/// </summary>
		public byte this[int index] {
			// Index 0 maps to byte 3 and indexes 1 to 4 map to bytes 4 to 7. Index 4 is
			// the byte holding the sign and high exponent bits.
			get {
				if (index < 0 || index > 4)
					ArgumentExceptionHelper.ThrowOutOfRange(nameof(index), index, "Index must be between 0 and 4");

				return index == 0
					? (byte)((_ulongValue >> 24) & 0xFF)
					: (byte)((_ulongValue >> (index + 3) * 8) & 0xFF);
			}
			// The setter uses the same index-to-byte mapping as the getter.
			set {
				if (index < 0 || index > 4)
					ArgumentExceptionHelper.ThrowOutOfRange(nameof(index), index, "Index must be between 0 and 4");

				if (index == 0) {
					_ulongValue = _ulongValue & 0xFFFFFFFF00FFFFFF | (ulong)value << 24;
					return;
				}

				var offset = (index + 3) * 8;
				_ulongValue = _ulongValue & ~((ulong)0xFF << offset) | (ulong)value << offset;
			}
		}
		#endregion Conversion

		#region Assignment

		/// <summary>
		/// Avoids the lossy float -> 40 bit float conversion performed in the single floating point conversion op
		/// by instead storing the double value as a float40 directly.
		/// </summary>
		void AssignDouble(double value) {
			// Both +0 and -0 store zero, so the sign of a negative zero is lost.
			if (value == 0) {
				_ulongValue = 0L;
				return;
			}
			if (double.IsNaN(value)) {
				_ulongValue = NAN_VALUE;
				return;
			}
			if (double.IsPositiveInfinity(value)) {
				_ulongValue = POSITIVE_INFINITY_VALUE;
				return;
			}
			if (double.IsNegativeInfinity(value)) {
				_ulongValue = NEGATIVE_INFINITY_VALUE;
				return;
			}
			var doubleConverter = new DoubleConverter(value);
			// This is the unbiased double exponent; for example 1.0 gives 0 and 2.0 gives 1.
			var valueExponent = (int)((doubleConverter.ULongValue & DOUBLE_EXPONENT_MASK) >> DOUBLE_EXPONENT_OFFSET) - DOUBLE_EXPONENT_BIAS;
			// Exponents above 127 do not fit and throw instead of becoming infinity.
			if (valueExponent > FLOAT40_EXPONENT_BIAS) // an OVERFLOW error -> cannot convert
				throw new OverflowException("Double of too large magnitude to be cast to a 40-bit float value");

			// Exponents of -127 and below become denormals. The implicit bit 0x0040000000000000 is
			// added at bit 54 and shifted right by the distance below -127; excess mantissa bits
			// are truncated, not rounded.
			if (valueExponent <= -FLOAT40_EXPONENT_BIAS) { // a denormalized float40 
				var rightShift = -valueExponent - FLOAT40_EXPONENT_BIAS;
				// A rightShift above 63 would be reduced modulo 64 by C#, so the value is flushed
				// to zero instead.
				if (rightShift <= 63) {
					_ulongValue = doubleConverter.ULongValue & SIGN_MASK
						| ((doubleConverter.ULongValue << 2 | 0x0040000000000000) & FLOAT40_MANTISSA_MASK) >> rightShift & FLOAT40_MANTISSA_MASK;
				} else { // too small to be represented
					_ulongValue = 0;
				}
			} else { // a normalized float40
				// Rebiases the exponent to 8 bits at bit 55 and shifts the top 31 double mantissa
				// bits up by 3 into bits 24 to 54, truncating the rest. For 1.0 this gives
				// 0x3F80000000000000.
				_ulongValue = doubleConverter.ULongValue & SIGN_MASK
						| (ulong)(valueExponent + FLOAT40_EXPONENT_BIAS) << FLOAT40_EXPONENT_OFFSET & POSITIVE_INFINITY_VALUE
						| doubleConverter.ULongValue << 3 & FLOAT40_MANTISSA_MASK;
			}
		}

		#endregion Assignment

		#region Utilities

		/// <summary>
		/// Converts the value to a string.
		/// </summary>
		public override string ToString() => AsDouble.ToString((IFormatProvider)null);

		/// <summary>
		/// Converts the value to a string.
		/// </summary>
		/// <param name="format">The format.</param>
		public string ToString(string format) => AsDouble.ToString(format, null);

		/// <summary>
		/// Converts the value to a string.
		/// </summary>
		/// <param name="provider">The format provider.</param>
		public string ToString(IFormatProvider provider) => AsDouble.ToString(provider);

		/// <summary>
		/// Converts the value to a string.
		/// </summary>
		/// <param name="format">The format.</param>
		/// <param name="formatProvider">The format provider.</param>
		public string ToString(string format, IFormatProvider formatProvider) => AsDouble.ToString(format, formatProvider);

		/// <summary>
		/// Parses a Float40 number from a text.
		/// </summary>
		/// <param name="text">The text.</param>
		public static Float40 Parse(string text) => new Float40(double.Parse(text, null));

		/// <summary>
		/// Parses a Float40 number from a text.
		/// </summary>
		/// <param name="text">The text.</param>
		/// <param name="provider">The format provider.</param>
		public static Float40 Parse(string text, IFormatProvider provider) => new Float40(double.Parse(text, provider));

		/// <summary>
		/// Parses a Float40 number from a text.
		/// </summary>
		/// <param name="text">The text.</param>
		/// <param name="style">The style.</param>
		public static Float40 Parse(string text, NumberStyles style) => new Float40(double.Parse(text, style, null));

		/// <summary>
		/// Parses a Float40 number from a text.
		/// </summary>
		/// <param name="text">The text.</param>
		/// <param name="style">The style.</param>
		/// <param name="provider">The format provider.</param>
		public static Float40 Parse(string text, NumberStyles style, IFormatProvider provider) => new Float40(double.Parse(text, style, provider));

		#endregion Utilities

		#region Casting

		/// <summary>
		/// Cast to a double value, using the double value interpretation mode.
		/// </summary>
		public static implicit operator double(Float40 value) => value.AsDouble;
		/// <summary>
		/// Cast from a float value.
		/// </summary>
		public static implicit operator Float40(float value) => new Float40(value);
		/// <summary>
		/// Cast from a double value.
		/// </summary>
		public static implicit operator Float40(double value) => new Float40(value);
		/// <summary>
		/// Explicit cast to a float value.
		/// </summary>
		/// <remarks>
		/// Precision can be lost. For example, 40-bit values with precision beyond float's 23 bit
		/// are cast straignt away. This is maybe a bit incorrect on our side; but a deliberate trade-off to prevent double->float vs float40->float conflicts in the casting operators.
		/// </remarks>
		public static explicit operator float(Float40 value) => value._floatValue;

		/// <summary>
		/// Converts a Float40 to a float by casting. Precision can be lost. (See cast operator for details)
		/// </summary>
		/// <param name="value">The value.</param>
		public static float ToSingle(Float40 value) => (float)value;

		/// <summary>
		/// Converts a Float40 to a double by casting. Precision cannot be lost.
		/// </summary>
		/// <param name="value">The value.</param>
		public static double ToDouble(Float40 value) => (double)value;

		/// <summary>
		/// Converts a single to a Float40 by casting. Precision can be lost. (See cast operator for details)
		/// </summary>
		/// <param name="value">The value.</param>
		public static Float40 FromSingle(float value) => value;

		/// <summary>
		/// Converts a double to a Float40 by casting. Precision can be lost.
		/// </summary>
		/// <param name="value">The value.</param>
		public static Float40 FromDouble(double value) => value;

		#endregion Casting

		#region Specific IComparable Implementation

		/// <summary>
		/// Provides comparison operation.
		/// </summary>
		/// <param name="value">The value.</param>
		public int CompareTo(Float40 value) => AsDouble.CompareTo(value.AsDouble);

		#endregion Specific IComparable Implementation

		#region Specific IConvertible Implementation

		/// <summary>
		/// Non-Float40 IConvertible values are compared through their double value. An object that
		/// is not IConvertible falls through to an unboxing cast.
		/// </summary>
		int IComparable.CompareTo(object obj) {
			if (obj is Float40)
				return CompareTo((Float40)obj);
			var convertible = obj as IConvertible;
			return convertible != null ? CompareTo((Float40)convertible.ToDouble(CultureInfo.InvariantCulture)) : CompareTo((Float40)obj);
		}

		TypeCode IConvertible.GetTypeCode() => TypeCode.Object;
		bool IConvertible.ToBoolean(IFormatProvider provider) => throw new InvalidCastException("A Float40 can't be cast to a Boolean.");
		byte IConvertible.ToByte(IFormatProvider provider) => throw new InvalidCastException("A Float40 can't be cast to a Byte.");
		char IConvertible.ToChar(IFormatProvider provider) => throw new InvalidCastException("A Float40 can't be cast to a Char.");
		DateTime IConvertible.ToDateTime(IFormatProvider provider) => throw new InvalidCastException("A Float40 can't be cast to a DateTime.");
		decimal IConvertible.ToDecimal(IFormatProvider provider) => Convert.ToDecimal(AsDouble);
		double IConvertible.ToDouble(IFormatProvider provider) => AsDouble;
		/// <summary>
		/// The Int16 and UInt16 conversions read the overlaid float field rather than
		/// AsDouble.
		/// </summary>
		short IConvertible.ToInt16(IFormatProvider provider) => Convert.ToInt16(AsSingle);
		int IConvertible.ToInt32(IFormatProvider provider) => Convert.ToInt32(AsDouble);
		long IConvertible.ToInt64(IFormatProvider provider) => Convert.ToInt64(AsDouble);
		sbyte IConvertible.ToSByte(IFormatProvider provider) => throw new InvalidCastException("A Float40 can't be cast to a SByte.");
		float IConvertible.ToSingle(IFormatProvider provider) => (float)this;
		string IConvertible.ToString(IFormatProvider provider) => AsDouble.ToString(provider);
		object IConvertible.ToType(Type conversionType, IFormatProvider provider) => Convert.ChangeType(AsDouble, conversionType, provider);
		ushort IConvertible.ToUInt16(IFormatProvider provider) => Convert.ToUInt16(AsSingle);
		uint IConvertible.ToUInt32(IFormatProvider provider) => Convert.ToUInt32(AsDouble);
		ulong IConvertible.ToUInt64(IFormatProvider provider) => Convert.ToUInt64(AsDouble);

		#endregion Specific IConvertible Implementation

		#region Legacy

		/// <summary>
		/// Returns a value indicating whether the specified numeric value is floating-point.
		/// </summary>
		[Obsolete("Use the Melbenex.FormattingHelper.IsFloatingPoint method instead.", error: false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public static bool IsFloatingPoint(object value) => FormattingHelper.IsFloatingPoint(value);

		/// <summary>
		/// Converts the specified numeric value to its equivalent string representation using the specified format-specific formatting information.
		/// </summary>
		/// <param name="value">Numeric value to format. -or- The Object to format.</param>
		/// <param name="formatProvider">An IFormatProvider that supplies format-specific formatting information. </param>
		[Obsolete("Use the Melbenex.FormattingHelper.ToString method instead.", error: false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public static string ToString(object value, IFormatProvider formatProvider) => FormattingHelper.ToString(value, formatProvider);

		#endregion Legacy

		/// <summary>
		/// Overlays a double and a ulong to read and write IEEE 754 bits without arithmetic.
		/// </summary>
		[StructLayout(LayoutKind.Explicit)]
		private struct DoubleConverter {

			[FieldOffset(0)] public double DoubleValue;

			[FieldOffset(0)] public ulong ULongValue;

			public DoubleConverter(double value) {
				ULongValue = 0UL;
				DoubleValue = value;
			}
		}

		#region Creation

		private static Float40 CreateMinValue() =>
			new Float40(MIN_VALUE);

		private static Float40 CreateMaxValue() =>
			new Float40(MAX_VALUE);

		private static Float40 CreateEpsilon() =>
			new Float40(EPSILON_VALUE);

		private static Float40 CreatePositiveInfinity() =>
			new Float40(POSITIVE_INFINITY_VALUE);

		private static Float40 CreateNegativeInfinity() =>
			new Float40(NEGATIVE_INFINITY_VALUE);

		private static Float40 CreateNaN() =>
			new Float40(NAN_VALUE);

		#endregion Creation
	}

}
