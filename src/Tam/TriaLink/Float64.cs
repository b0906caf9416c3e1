namespace Melbenex.TriaLink {

	using System;
	using System.Globalization;
	using System.Runtime.InteropServices;

	/// <summary>
	/// Represents a 64-bit number
	/// </summary>
	[StructLayout(LayoutKind.Explicit)]
	public struct Float64 {

		/// <summary>
		/// _lower and _upper overlay _doubleValue, giving the low and high halves of its IEEE 754
		/// bit pattern on a little-endian host.
		/// </summary>
		[FieldOffset(0)]
		private uint _lower;

		[FieldOffset(4)]
		private uint _upper;

		[FieldOffset(0)]
		private double _doubleValue;

		/// <summary>
		/// Reads a float64 variable from its high and low word parts.
		/// </summary>
		public static double ToDouble(uint word0, uint word1) {
			// Writes the two words into the overlay and reads back the double with no numeric
			// conversion, so the bits are reinterpreted as they are.
			var result = default(Float64);
			result._lower = word0;
			result._upper = word1;
			return result._doubleValue;
		}

		/// <summary>
		/// Reads a float64 variable from its high and low word parts.
		/// </summary>
		public static double ToDouble(TamValue32Pair pair) =>
			ToDouble((uint)pair.Value0, (uint)pair.Value1);

		/// <summary>
		/// Creates a <see cref="TamValue32Pair"/> from a <see cref="double"/> value.
		/// </summary>
		public static TamValue32Pair ConvertToTamValue32Pair(double value) {
			var converter = new Float64 { _doubleValue = value };
			return new TamValue32Pair((TamValue32)converter._lower, (TamValue32)converter._upper);
		}

		/// <summary>
		/// Creates a <see cref="TamValue32Pair"/> from a <see cref="IConvertible"/> value.
		/// </summary>
		public static TamValue32Pair ConvertToTamValue32Pair(IConvertible value) =>
			ConvertToTamValue32Pair(value.ToDouble(CultureInfo.InvariantCulture));
	}
}
