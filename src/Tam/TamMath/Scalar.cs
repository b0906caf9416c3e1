using System;

namespace Melbenex.TamMath {
	/// <summary>
	/// Helpers for single numbers.
	/// </summary>
	public static class Scalar {
		/// <summary>
		/// Determines whether at most one bit of <paramref name="value"/> is set, that is, whether
		/// it is zero or a power of two. Clearing the lowest set bit leaves zero exactly then.
		/// </summary>
		/// <param name="value">The value to test.</param>
		/// <returns><c>true</c> for 0, 1, 2, 4, 8, ...; otherwise <c>false</c>.</returns>
		public static bool HasOnlyOneBitSet(uint value) => (value & (value - 1)) == 0;

		/// <summary>
		/// Gets the distance from <paramref name="value"/> to the next double of larger magnitude,
		/// that is, the precision a double has at this value. For 0 it is the smallest positive
		/// double; for an infinite or NaN value it is NaN.
		/// </summary>
		/// <param name="value">The value.</param>
		/// <returns>The positive spacing of doubles at <paramref name="value"/>.</returns>
		public static double RelativeEpsilon(double value) {
			var magnitude = Math.Abs(value);
			return BitConverter.Int64BitsToDouble(BitConverter.DoubleToInt64Bits(magnitude) + 1) - magnitude;
		}

		/// <summary>
		/// Gets the distance from <paramref name="value"/> to the next float of larger magnitude,
		/// that is, the precision a float has at this value. For 0 it is the smallest positive
		/// float; for an infinite or NaN value it is NaN.
		/// </summary>
		/// <param name="value">The value.</param>
		/// <returns>The positive spacing of floats at <paramref name="value"/>.</returns>
		public static float RelativeEpsilon(float value) {
			var magnitude = Math.Abs(value);
			var bits = BitConverter.ToInt32(BitConverter.GetBytes(magnitude), 0);
			return BitConverter.ToSingle(BitConverter.GetBytes(bits + 1), 0) - magnitude;
		}

		/// <summary>
		/// Gets the highest common factor of two integers (Euclid's algorithm). It is never
		/// negative; with one argument 0 it is the magnitude of the other.
		/// </summary>
		/// <param name="a">The first integer.</param>
		/// <param name="b">The second integer.</param>
		/// <returns>The highest integer that divides both.</returns>
		public static int HighestCommonFactor(int a, int b) {
			a = Math.Abs(a);
			b = Math.Abs(b);
			while (b != 0) {
				var remainder = a % b;
				a = b;
				b = remainder;
			}
			return a;
		}
	}
}
