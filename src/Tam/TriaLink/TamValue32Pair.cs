namespace Melbenex.TriaLink {

	using System;
	using System.ComponentModel;

	/// <summary>
	/// Pair of two <see cref="TamValue32"/> representing 64-bit numbers, e.g. <see cref="DateTime"/> value or <see cref="Float40"/>.
	/// </summary>
	public struct TamValue32Pair {

		/// <summary>
		/// Constructor
		/// </summary>
		public TamValue32Pair(TamValue32 value0, TamValue32 value1) {
			// Value0 holds the low word and Value1 the high word; EtherCatTime and Float64 rely on
			// this order.
			Value0 = value0;
			Value1 = value1;
		}

		/// <summary>
		/// First value containing the lower 32-bit of the 64-bit value
		/// </summary>
		public TamValue32 Value0 { get; }

		/// <summary>
		/// Second value containing the higher 32-bit of the 64-bit value
		/// </summary>
		public TamValue32 Value1 { get; }

		/// <summary>
		/// Cast to an array for compatability
		/// </summary>
		[Obsolete("Use the new TamValue32Pair struct instead of an array.", error: false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public static implicit operator TamValue32[] (TamValue32Pair pair) =>
			new TamValue32[] { pair.Value0, pair.Value1 };
	}
}
