namespace Melbenex.TriaLink {

	using System;
	using System.Runtime.CompilerServices;
	using static System.FormattableString;

	/// <summary>
	/// EtherCat time value in nanoseconds since 2000-01-01 00:00.00 UTC
	/// </summary>
	public struct EtherCatTime : IEquatable<EtherCatTime> {
		/// <summary>
		/// Cached so that conversions add ticks without rebuilding the DateTime.
		/// </summary>
		private static readonly long UniversalZeroPointTicks = GetUniversalZeroPoint().Ticks;

		/// <summary>
		/// Universal zero point used by the EtherCat time representation
		/// </summary>
		public static readonly DateTime UniversalZeroPoint = GetUniversalZeroPoint();

		private static DateTime GetUniversalZeroPoint() =>
			new DateTime(year: 2000, month: 1, day: 1, hour: 0, minute: 0, second: 0, kind: DateTimeKind.Utc);

		/// <summary>
		/// DateTime ticks are 100 ns, so nanoseconds are divided by 100 and the sub-tick remainder
		/// is truncated; 250 ns becomes 2 ticks.
		/// </summary>
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		private static DateTime ComputeDateTime(long value) => new DateTime(UniversalZeroPointTicks + value / 100L, kind: DateTimeKind.Utc);

		/// <summary>
		/// Maximum DateTime value the <see cref="EtherCatTime"/> can represent
		/// </summary>
		public static readonly DateTime MaxDateTime = ComputeDateTime(long.MaxValue);

		/// <summary>
		/// Zero is treated as "no time" by ToDateTime and FromDateTime rather than as the epoch
		/// itself.
		/// </summary>
		private readonly long _nanoSecondsSince2000;

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="nanoSecondsSince2000">Nanoseconds relative to 2000-01-01 00:00.00.</param>
		public EtherCatTime(long nanoSecondsSince2000) {
			_nanoSecondsSince2000 = nanoSecondsSince2000;
		}

		/// <summary>
		/// Explicit conversion to <see cref="DateTime"/>
		/// </summary>
		public DateTime ToDateTime() => _nanoSecondsSince2000 != 0
		? ComputeDateTime(_nanoSecondsSince2000)
		: default(DateTime);

		/// <summary>
		/// Conversion from <see cref="DateTime"/>
		/// </summary>
		public static EtherCatTime FromDateTime(DateTime dateTime) {
			// default(DateTime) maps to a zero value, matching ToDateTime's handling of zero.
			if (dateTime == default(DateTime)) return default(EtherCatTime);
			// The range check compares the value before it is converted to UTC, so a Local or
			// Unspecified date is checked against its own clock value.
			if (dateTime < UniversalZeroPoint || dateTime > MaxDateTime) {
				throw new ArgumentOutOfRangeException(
					nameof(dateTime), dateTime,
					Invariant($"Expected date in the range [{UniversalZeroPoint}, {MaxDateTime}]"));
			}
			var universalTime = dateTime.ToUniversalTime();
			// Ticks are multiplied back up to nanoseconds, so a round trip loses any sub-100 ns
			// precision.
			return new EtherCatTime((universalTime.Ticks - UniversalZeroPointTicks) * 100L);
		}

		/// <summary>
		/// Overridden Equals override
		/// </summary>
		public override bool Equals(object obj) =>
			obj is EtherCatTime time && Equals(time);

		/// <summary>
		/// Equal operator implementation
		/// </summary>
		public bool Equals(EtherCatTime other) =>
			_nanoSecondsSince2000 == other._nanoSecondsSince2000;

		/// <summary>
		/// Overridden GetHashCode method
		/// </summary>
		public override int GetHashCode() =>
			_nanoSecondsSince2000.GetHashCode();

		/// <summary>
		/// Explicit conversion operator
		/// </summary>
		public static explicit operator TamValue32Pair(EtherCatTime value) =>
			new TamValue32Pair((TamValue32)(uint)value._nanoSecondsSince2000, (TamValue32)(uint)(value._nanoSecondsSince2000 >> 32));

		/// <summary>
		/// Cast to a <see cref="EtherCatTime"/>.
		/// </summary>
		public static explicit operator EtherCatTime(TamValue32Pair value) =>
			new EtherCatTime(value.Value0.AsUInt32 + ((long)value.Value1.AsUInt32 << 32));

		/// <summary>
		/// Implements operator ==.
		/// </summary>
		public static bool operator ==(EtherCatTime left, EtherCatTime right) => left.Equals(right);

		/// <summary>
		/// Implements operator !=.
		/// </summary>
		public static bool operator !=(EtherCatTime left, EtherCatTime right) => !(left == right);

		/// <summary>
		/// Implements operator &lt;.
		/// </summary>
		public static bool operator <(EtherCatTime left, EtherCatTime right) => left._nanoSecondsSince2000 < right._nanoSecondsSince2000;

		/// <summary>
		/// Implements operator &gt;.
		/// </summary>
		public static bool operator >(EtherCatTime left, EtherCatTime right) => left._nanoSecondsSince2000 > right._nanoSecondsSince2000;

		/// <summary>
		/// Returns the difference in nanoseconds between two <see cref="EtherCatTime"/> instances.
		/// </summary>
		public static long operator -(EtherCatTime left, EtherCatTime right) => left._nanoSecondsSince2000 - right._nanoSecondsSince2000;
	}
}
