namespace Melbenex.TriaLink
{
    using System;
    using System.ComponentModel;
    using System.Globalization;
    using System.Text;

    /// <summary>
    /// A globally unique device ID.
    /// </summary>
    [TypeConverter(typeof(UniqueDeviceIdConverter))]
    public struct UniqueDeviceId
    {
        /// <summary>
        /// The maximum value.
        /// </summary>
        public static readonly UniqueDeviceId MaxValue
            = new UniqueDeviceId(uint.MaxValue, uint.MaxValue, uint.MaxValue, uint.MaxValue);

        /// <summary>
        /// Word1 is the least significant 32 bits and Word4 the most significant, matching the
        /// index order of BigInteger.
        /// </summary>
        internal UniqueDeviceId(uint word1, uint word2, uint word3, uint word4)
            : this()
        {
            Word1 = word1;
            Word2 = word2;
            Word3 = word3;
            Word4 = word4;
        }

        internal UniqueDeviceId(uint word1) : this(word1, 0, 0, 0)
        {
        }

        /// <summary>
        /// Accepts decimal digits only, and throws FormatException for null, empty or non-digit
        /// input. Values above 2^128-1 wrap silently, because the arithmetic drops the final carry.
        /// </summary>
        public static UniqueDeviceId Parse(string value)
        {
            var bigInteger = BigInteger.Parse(value);
            return new UniqueDeviceId(bigInteger[0], bigInteger[1], bigInteger[2], bigInteger[3]);
        }

        /// <summary>
        /// Parses <paramref name="value"/> as <see cref="Parse"/> does, without throwing; on failure
        /// <paramref name="result"/> is the default ID.
        /// </summary>
        public static bool TryParse(string value, out UniqueDeviceId result)
        {
            try
            {
                result = Parse(value);
                return true;
            }
            catch (FormatException)
            {
                result = default(UniqueDeviceId);
                return false;
            }
        }

        internal uint Word1 { get; }
        internal uint Word2 { get; }
        internal uint Word3 { get; }
        internal uint Word4 { get; }

        /// <summary>
        /// Gets the shrunk value which makes the unique ID unique only for one connection.
        /// </summary>
        public uint ShrunkValue => Word1;

        /// <summary>
        /// Compares the two values for equality.
        /// </summary>
        /// <param name="id1">The first ID.</param>
        /// <param name="id2">The second ID.</param>
        /// <returns><see langword="true"/> if both values are equal; <see langword="false"/> otherwise.</returns>
        public static bool operator ==(UniqueDeviceId id1, UniqueDeviceId id2)
            => id1.Word1 == id2.Word1 && id1.Word2 == id2.Word2 && id1.Word3 == id2.Word3 && id1.Word4 == id2.Word4;

        /// <summary>
        /// Compares the two values for inequality.
        /// </summary>
        /// <param name="id1">The first ID.</param>
        /// <param name="id2">The second ID.</param>
        /// <returns><see langword="true"/> if both values are different; <see langword="false"/> otherwise.</returns>
        public static bool operator !=(UniqueDeviceId id1, UniqueDeviceId id2)
            => !(id1 == id2);

        public override bool Equals(object obj)
            => obj is UniqueDeviceId && this == (UniqueDeviceId)obj;

        /// <summary>
        /// XOR makes the hash independent of word order, so IDs with swapped words collide.
        /// </summary>
        public override int GetHashCode()
            => Word1.GetHashCode() ^ Word2.GetHashCode() ^ Word3.GetHashCode() ^ Word4.GetHashCode();

        /// <summary>
        /// Prints the full 128-bit value in decimal, and Parse reads the same form back. For
        /// example, Word1 = 1 and Word2 = 1 print as 4294967297.
        /// </summary>
        public override string ToString()
        {
            return new BigInteger(Word1, Word2, Word3, Word4).ToString();
        }

        /// <summary>
        /// Gets the shrunk value which makes the unique ID unique only for one connection.
        /// </summary>
        [Obsolete("Renamed to " + nameof(ShrunkValue) + ".")]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public uint ShrinkedValue => ShrunkValue;

        //--------------------------------------------------------------------------// BigInteger //

        private class BigInteger
        {
            /// <summary>
            /// Fixed at four words, little-endian by word. Overflow past 128 bits is discarded.
            /// </summary>
            private readonly uint[] _data = new uint[4];

            public BigInteger()
            {
            }

            public BigInteger(uint a, uint b, uint c, uint d) : this()
            {
                this._data[0] = a;
                this._data[1] = b;
                this._data[2] = c;
                this._data[3] = d;
            }

            public BigInteger(uint value) : this(value, 0, 0, 0)
            {
            }

            public static BigInteger Parse(string value)
            {
                // The message says null, but an empty string is rejected here as well.
                if (string.IsNullOrEmpty(value)) throw new FormatException("Value must not be null.");

                BigInteger result = new BigInteger();
                BigInteger powerOfTen = new BigInteger(1);

                // Digits are read from right to left. powerOfTen holds 10^k for the digit at position k
                // from the right.
                for (int i = value.Length - 1; i >= 0; i--)
                {
                    // Characters below '0' wrap around to large unsigned values, so a single check
                    // of at least 10 rejects both sides.
                    uint digit = (uint)(value[i] - 48);

                    if (digit >= 10) throw new FormatException("Decimal character expected.");

                    result.Add(Multiply(powerOfTen, digit));
                    // After about 39 digits powerOfTen wraps to zero or garbage, so longer inputs lose
                    // their high digits without an error.
                    powerOfTen.Multiply(10);
                }
                return result;
            }

            private static BigInteger CopyFrom(BigInteger bi)
            {
                BigInteger result = new BigInteger();

                for (int i = 0; i < 4; i++)
                    result._data[i] = bi._data[i];

                return result;
            }

            private int DataLength
            {
                get
                {
                    // Number of significant words. Zero means the value is 0.
                    if (_data[3] != 0) return 4;
                    if (_data[2] != 0) return 3;
                    if (_data[1] != 0) return 2;
                    if (_data[0] != 0) return 1;
                    return 0;
                }
            }

            private void Add(BigInteger summand)
            {
                // allows to fold in-place

                long carry = 0;

                for (int i = 0; i < 4; ++i)
                {
                    // The carry out of the top word is dropped, so the sum is taken modulo 2^128.
                    long temp = _data[i] + (long)summand._data[i] + carry;
                    carry = temp >> 32;
                    _data[i] = (uint)(temp & 0xFFFFFFFF);
                }
            }

            private void Multiply(uint multiplier)
            {
                // allows to fold in-place

                ulong carry = 0;

                for (int i = 0; i < 4; ++i)
                {
                    // The product fits in a ulong: (2^32-1)*(2^32-1) plus a carry below 2^32 is
                    // less than 2^64.
                    ulong temp = _data[i] * (ulong)multiplier + carry;
                    _data[i] = (uint)(temp & 0xFFFFFFFF);
                    carry = temp >> 32;
                }

            }

            internal uint this[int index]
                => this._data[index];

            public static BigInteger Multiply(BigInteger multiplicand, uint multiplier)
            {
                BigInteger result = CopyFrom(multiplicand);
                result.Multiply(multiplier);
                return result;
            }

            private byte DivideByTen()
            {
                // allows to fold in-place

                ulong rest = 0;

                // Long division from the most significant word down. The remainder is below 10, so
                // (rest << 32) + word fits in a ulong.
                for (int i = _data.Length - 1; i >= 0; i--)
                {
                    ulong value = (rest << 32) + this._data[i];
                    uint division = (uint)(value / 10);
                    rest = value % 10;

                    _data[i] = division;
                }
                return (byte)rest;
            }

            public override string ToString()
            {
                // the most significant item has the largest index. We need to loop backwards.

                string result;
                int length = DataLength;

                if (length == 0)
                {
                    result = "0";
                }
                else
                {
                    // to store our digits:
                    StringBuilder charSequence = new StringBuilder();

                    BigInteger temp = CopyFrom(this);
                    // Divides by ten until the value is zero, putting each remainder in front of
                    // the digits collected so far.
                    while (length > 1 || length == 1 && temp._data[0] != 0)
                    {
                        charSequence.Insert(0, (char)(temp.DivideByTen() + 48));
                        length = temp.DataLength;
                    }
                    result = charSequence.ToString();
                }
                return result;
            }
        }
    }

    internal class UniqueDeviceIdConverter : TypeConverter
    {
        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
            => base.CanConvertFrom(context, sourceType) ||
                sourceType == typeof(string);

        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            // Non-string input goes to the base class, which throws NotSupportedException.
            if (!(value is string packetValue))
            {
                return base.ConvertFrom(context, culture, value);
            }

            try
            {
                return UniqueDeviceId.Parse(packetValue);
            }
            catch (FormatException)
            {
                // A malformed string is reported as NotSupportedException from the base class, not
                // as a FormatException.
                return base.ConvertFrom(context, culture, value);
            }
        }
    }
}
