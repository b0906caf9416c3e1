using System;
using System.Globalization;

namespace Melbenex.TriaLink {

    /// <summary>
    /// This struct represents the extended timestamps of Melbenex products.
    /// This table shows some values of the timestamp and can help to
    /// understand how the comparison operators work:
    /// <para><table border="0">
    /// <tr><td><i>value</i></td><td align="center">0</td><td align="center">1</td><td align="center">2</td><td>..</td><td align="center">82</td><td>..</td><td align="center">254</td><td>   </td>
    /// <td align="center">255</td><td>..</td><td align="center">4294966785</td><td>..</td><td align="center">4294966785</td><td>..</td><td align="center">4294967039</td></tr>
    /// <tr><td><i>new</i></td><td align="center"> |</td><td align="center"> |</td><td align="center"> |</td><td>..</td>
    /// <td align="center"> |</td><td>..</td><td align="center"> |</td><td>...</td>
    /// <td align="center"> |</td><td>..</td><td align="center"> |</td><td>..</td><td align="center"> |</td><td>..</td><td align="center"> |</td></tr>
    /// </table></para>
    /// </summary>
    /// <remarks>
    /// To avoid problems at timestamp range border , the ranges are translated in a way that the gap is positioned
    /// in the middle (index 2147483648..4294966784) and so the avaiable index range is 0 .. 4294967039, but the
    /// timestamp object instance still uses the full range.
    /// Because timestamps are circular, a comparison has three different results, so the translator was set to this
    /// positon. It represents a good compromise for the comparison in both cases (first test's negative timestamp
    /// and differences are much more realistic than postive timestamps gaps).
    /// As we have to deal with negative timestamps too, the comparison operators have two if paths for every direction.
    /// </remarks>
    public struct Timestamp : IComparable, IComparable<Timestamp>, IEquatable<Timestamp> {
        /// <summary>
        /// The Timestamp Range.
        /// </summary>
        public const uint TimestampRange = 0xFF_FF_FF_00;

        /// <summary>
        /// Minimum value of timestamp range. 0x0.
        /// </summary>
        public static readonly Timestamp MinValue = new Timestamp(0x0u);

        /// <summary>
        /// The Timestamp uses an extented range (32.32 bit instead of 32 bit).
        /// </summary>
        /// <remarks>
        /// To avoid problems at timestamp range boarder , the ranges are translated in a way that the gap is positioned
        /// in the middle (index 2147483648..4294966784) and so the avaiable index range is 0 .. 4294967039 but the
        /// timestamp object instance still uses the full range.
        /// Because timestamps are circular, a comparison has three different results, so the translator was
        /// set to this positon. It represents a good compromise for the comparison in both cases (first test's negative
        /// timestamp and differences are much more realistic than postive timestamps gaps).
        /// As we have to deal with negative timestamps too, the comparison operators have two if paths for every direction.
        /// </remarks>
        public static readonly Timestamp MaxValue = new Timestamp(0xFF_FF_FE_FF);

        /// <summary>
        /// This is used only by CompareTo as the midpoint of the full 32-bit circle.
        /// </summary>
        private const uint UintTranslator = 0x7F_FF_FF_FF;

        //
        // |--------------------------X--------------------------|-suunreachbar-|--------------------------|
        //
        // - 0                     X2147483647                 X4294966785   X                          X4294967040
        // |--------------------------------------X---------gap------------------------------------------|
        // - 0                               2147483519                                             4294966784
        // |------------------------------------------range x----------------------------------------------|
        private const uint TimestampTranslator = 0x7F_FF_FF_7F;

        private readonly uint _uintValue;

        /// <summary>
        /// Only 0 .. TimestampRange - 1 (4294967039) is valid. The top 256 uint values are never
        /// held, and the wrap arithmetic depends on that.
        /// </summary>
        private Timestamp(uint uintValue) {
            if (uintValue >= TimestampRange) {
                ArgumentExceptionHelper.ThrowOutOfRange(
                    nameof(uintValue),
                    uintValue,
                    "Illegal timestamp value provided. Must be in range [0..TIMESTAMP_RANGE)."
                    );
            }

            _uintValue = uintValue;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="Timestamp"/> struct.
        /// </summary>
        /// <param name="value">The value.</param>
        public Timestamp(TamValue32 value) {
            // The field is assigned first so the check reads the converted value. An out-of-range
            // value throws before the instance can be used.
            _uintValue = value.AsUInt32;
            if (_uintValue >= TimestampRange) {
                ArgumentExceptionHelper.ThrowOutOfRange(
                    nameof(value),
                    value,
                    "Illegal timestamp value provided. Must be in range [0..TIMESTAMP_RANGE).");
            }
        }

        /// <summary>
        /// Determines whether the specified <see cref="Object" /> is equal to this instance.
        /// </summary>
        /// <param name="other">The <see cref="Object" /> to compare with this instance.</param>
        /// <returns>
        ///   <c>true</c> if the specified <see cref="Object" /> is equal to this instance; otherwise, <c>false</c>.
        /// </returns>
        public bool Equals(Timestamp other) {
            // Equality is exact value equality and does not involve the wrap-aware ordering.
            return _uintValue == other._uintValue;
        }

        /// <summary>
        /// Determines whether the specified <see cref="Object" /> is equal to this instance.
        /// </summary>
        /// <param name="obj">The <see cref="Object" /> to compare with this instance.</param>
        /// <returns>
        ///   <c>true</c> if the specified <see cref="Object" /> is equal to this instance; otherwise, <c>false</c>.
        /// </returns>
        public override bool Equals(object obj) {
            // A boxed value of any other type, and null, compares unequal.
            return obj is Timestamp ? _uintValue == ((Timestamp)obj)._uintValue : false;
        }

        /// <summary>
        /// Returns a hash code for this instance.
        /// </summary>
        /// <returns>
        /// A hash code for this instance, suitable for use in hashing algorithms and data structures like a hash table.
        /// </returns>
        public override int GetHashCode() {
            // This is consistent with Equals, since both use only _uintValue.
            return _uintValue.GetHashCode();
        }

        /// <summary>
        /// Returns a <see cref="String" /> that represents this instance.
        /// </summary>
        /// <returns>
        /// A <see cref="String" /> that represents this instance.
        /// </returns>
        public override string ToString() {
            // The invariant culture keeps the text the same on every machine.
            return _uintValue.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Tests for equality. Compares the two values v1 and v2.
        /// </summary>
        /// <param name="v1">The first Timestamp to compare.</param>
        /// <param name="v2">The second Timestamp to compare.</param>
        /// <returns>True if the instances are equal.</returns>
        public static bool operator ==(Timestamp v1, Timestamp v2) {
            return v1.Equals(v2);
        }

        /// <summary>
        /// Tests for ineqaulity. Compares the two values v1 and v2.
        /// </summary>
        /// <param name="v1">The first Timestamp to compare.</param>
        /// <param name="v2">The second Timestamp to compare.</param>
        /// <returns>True if the instances are different.</returns>
        public static bool operator !=(Timestamp v1, Timestamp v2) {
            return !v1.Equals(v2);
        }

        /// <summary>
        /// Tests is v1 is less than v2.
        /// </summary>
        /// <param name="v1">The first Timestamp to compare.</param>
        /// <param name="v2">The second Timestamp to compare.</param>
        /// <returns>True if v1 is less than v2.</returns>
        public static bool operator <(Timestamp v1, Timestamp v2) {
            // Defined through operator >, with the arguments swapped, so the wrap rule lives in
            // one place.
            return v2 > v1;
        }

        /// <summary>
        /// Tests is v1 is less than or equal to v2.
        /// </summary>
        /// <param name="v1">The first Timestamp to compare.</param>
        /// <param name="v2">The second Timestamp to compare.</param>
        /// <returns>True if v1 is less than or equal to v2.</returns>
        public static bool operator <=(Timestamp v1, Timestamp v2) {
            // Defined through operator >=, with the arguments swapped.
            return v2 >= v1;
        }

        /// <summary>
        /// Tests is v1 is greater than v2.
        /// </summary>
        /// <param name="v1">The first Timestamp to compare.</param>
        /// <param name="v2">The second Timestamp to compare.</param>
        /// <returns>True if v1 is greater than v2.</returns>
        public static bool operator >(Timestamp v1, Timestamp v2) {
            // v1 is greater when v1 is at most TimestampTranslator (2147483519) steps ahead of v2
            // on the circle. The first clause covers v2 < v1 without a wrap. The second covers a
            // small v1 with a v2 just before the wrap. For example, v1 = 0 and v2 = 4294967039
            // gives true, because v2 >= 0 + 2147483519 + 2.
            var v1Value = v1._uintValue;
            var v2Value = v2._uintValue;
            var v1ValueLessThanTranslator = v1Value < TimestampTranslator;

            return (v2Value < v1Value && (v1ValueLessThanTranslator || v2Value >= (v1Value - TimestampTranslator))) ||
                (v1ValueLessThanTranslator && !(v2Value < (v1Value + TimestampTranslator + 2)));
        }

        /// <summary>
        /// Tests is v1 is greater than or equal to v2.
        /// </summary>
        /// <param name="v1">The first Timestamp to compare.</param>
        /// <param name="v2">The second Timestamp to compare.</param>
        /// <returns>True if v1 is greater than or equal to v2.</returns>
        public static bool operator >=(Timestamp v1, Timestamp v2) {
            // This mirrors operator > but uses <= in the first clause, so equal values also return
            // true. Keep both operators in step when changing either.
            var v1Value = v1._uintValue;
            var v2Value = v2._uintValue;
            var v1ValueLessThanTranslator = v1Value < TimestampTranslator;

            return (v2Value <= v1Value && (v1ValueLessThanTranslator || v2Value >= (v1Value - TimestampTranslator))) ||
                (v1ValueLessThanTranslator && !(v2Value < (v1Value + TimestampTranslator + 2)));
        }

        /// <summary>
        /// Adds a duration to the timestamp.
        /// </summary>
        /// <param name="timestamp">The timestamp.</param>
        /// <param name="duration">The duration.</param>
        /// <returns>The result of the operation.</returns>
        public static Timestamp operator +(Timestamp timestamp, int duration) {
            return Add(timestamp, duration);
        }

        /// <summary>
        /// Adds a duration to the timestamp.
        /// </summary>
        /// <param name="timestamp">The timestamp.</param>
        /// <param name="duration">The duration.</param>
        /// <returns>The result of the operation.</returns>
        public static Timestamp Add(Timestamp timestamp, int duration) {
            // Rejects any duration greater than TimestampTranslator (2147483519).
            if (-duration < -TimestampTranslator) {
                ArgumentExceptionHelper.ThrowOutOfRange(nameof(duration), duration, "out of timestamp range");
            }

            // Negative durations are turned into a subtraction. Negating duration + 1 instead of
            // duration keeps int.MinValue from overflowing. For example, -5 becomes Subtract(t, 4)
            // - 1.
            if (duration < 0) {
                // C# doesn't have TIMESTAMP_RANGE bit extended uint type, so use subtract workaround
                return Subtract(timestamp, -(duration + 1)) - 1;
            }

            var unsignedDuration = (uint)duration;
            // Values at or above this limit would reach TimestampRange or beyond when duration is
            // added.
            var diffToTimestampRange = TimestampRange - unsignedDuration;

            if (timestamp._uintValue < diffToTimestampRange) {
                return new Timestamp(timestamp._uintValue + unsignedDuration);
            }

            // wrap
            return new Timestamp(timestamp._uintValue - diffToTimestampRange);
        }

        /// <summary>
        /// Determines the difference between two timestamps.
        /// </summary>
        /// <param name="timestamp1">The first timestamp.</param>
        /// <param name="timestamp2">The second timestamp.</param>
        /// <returns>The duration between both timestamps.</returns>
        public static int operator -(Timestamp timestamp1, Timestamp timestamp2) {
            return Subtract(timestamp1, timestamp2);
        }

        /// <summary>
        /// Determines the difference between two timestamps.
        /// </summary>
        /// <param name="timestamp1">The first timestamp.</param>
        /// <param name="timestamp2">The second timestamp.</param>
        /// <returns>The duration between both timestamps.</returns>
        public static int Subtract(Timestamp timestamp1, Timestamp timestamp2) {
            uint diff;
            if (timestamp1._uintValue >= timestamp2._uintValue) {
                // no overflow happened, just subtract
                diff = timestamp1._uintValue - timestamp2._uintValue;
            }
            else {
                // timestamp1 is below timestamp2 here, so the distance is taken around the circle.
                // timestamp1 + (TimestampRange - timestamp2) stays below TimestampRange and cannot
                // overflow uint.
                var diffToTimestampRange = TimestampRange - timestamp2._uintValue;
                diff = timestamp1._uintValue + diffToTimestampRange;
            }

            int result;
            // The result lies in (-2147483521 .. 2147483519]. It is positive when timestamp1 is
            // ahead of timestamp2 by at most TimestampTranslator.
            if (diff > TimestampTranslator) {
                // Differences above TimestampTranslator are read as negative: diff -
                // TimestampRange, computed as (int)diff + 256. For example, diff 4294967039 casts
                // to -257, and adding 256 gives -1. For diff 2147483520 the addition goes past
                // int.MaxValue and wraps to -2147483520, so this relies on unchecked arithmetic.
                result = (int)diff - -256;
            }
            else {
                result = (int)diff;
            }

            return result;
        }

        /// <summary>
        /// Subtracts a duration from the timestamp.
        /// </summary>
        /// <param name="timestamp">The timestamp.</param>
        /// <param name="duration">The duration.</param>
        /// <returns>The result of the operation.</returns>
        public static Timestamp operator -(Timestamp timestamp, int duration) {
            return Subtract(timestamp, duration);
        }

        /// <summary>
        /// Subtracts a duration from the timestamp.
        /// </summary>
        /// <param name="timestamp">The timestamp.</param>
        /// <param name="duration">The duration.</param>
        /// <returns>The result of the operation.</returns>
        public static Timestamp Subtract(Timestamp timestamp, int duration) {
            // This uses the same duration limit as Add.
            if (-duration < -TimestampTranslator) {
                ArgumentExceptionHelper.ThrowOutOfRange(nameof(duration), duration, "out of timestamp range");
            }

            // This mirrors Add: -(duration + 1) avoids negating int.MinValue, and the missing 1 is
            // added back on the result.
            if (duration < 0) {
                // C# doesn't have TIMESTAMP_RANGE bit extended uint type, so use Add workaround
                return Add(timestamp, -(duration + 1)) + 1;
            }

            var unsignedDuration = (uint)duration;

            if (timestamp._uintValue >= unsignedDuration) {
                return new Timestamp(timestamp._uintValue - unsignedDuration);
            }

            // wrap
            var diff = TimestampRange - unsignedDuration;
            return new Timestamp(timestamp._uintValue + diff);
        }

        /// <summary>
        /// Converts the specified object to TamValue32.
        /// </summary>
        /// <param name="value">The value to convert.</param>
        /// <returns>The result of the conversion.</returns>
        public static implicit operator TamValue32(Timestamp value) {
            return new TamValue32(value._uintValue);
        }

        /// <summary>
        /// Converts the specified object to Timestamp.
        /// </summary>
        /// <param name="value">The value to convert.</param>
        /// <returns>The result of the conversion.</returns>
        public static implicit operator Timestamp(TamValue32 value) {
            // This implicit conversion can throw when the bus value is at or above TimestampRange.
            return new Timestamp(value.AsUInt32);
        }

        /// <summary>
        /// Converts from x to y.
        /// </summary>
        /// <param name="value">The value to convert.</param>
        /// <returns>The result of the conversion.</returns>
        public static TamValue32 ToTamValue32(Timestamp value) {
            return new TamValue32(value._uintValue);
        }

        /// <summary>
        /// Converts from x to y.
        /// </summary>
        /// <param name="value">The value to convert.</param>
        /// <returns>The result of the conversion.</returns>
        public static Timestamp FromTamValue32(TamValue32 value) {
            // This throws the same out-of-range error as the implicit conversion.
            return new Timestamp(value.AsUInt32);
        }

        /// <summary>
        /// Compares two Timestamps for relational order and returns an integer result.
        /// </summary>
        /// <param name="other">The other Timestamps.</param>
        /// <returns>The comparison result.</returns>
        public int CompareTo(Timestamp other) {
            // The ordering is taken modulo 2^32, not modulo TimestampRange. The other value is
            // shifted so that this value sits at UintTranslator, then compared against
            // UintTranslator. For example, this = 10 and other = 20: 20 - (10 - 2147483647) wraps
            // to 2147483657, which is larger, so the result is negative.
            var subUint = _uintValue - UintTranslator;
            return UintTranslator.CompareTo(other._uintValue - subUint);
        }

        /// <summary>
        /// Anything other than a boxed Timestamp is rejected, and that includes null.
        /// </summary>
        int IComparable.CompareTo(object obj) {
            if (!(obj is Timestamp)) {
                throw new ArgumentException("Timestamp expected", nameof(obj));
            }

            return CompareTo((Timestamp)obj);
        }

    }

}
