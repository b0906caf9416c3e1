using System;
using System.Collections.Generic;

namespace Melbenex.Units {
	/// <summary>
	/// Manages conversion between SI and various commonly used units.
	/// </summary>
	static class Unit {
		#region public

		/// <summary>
		/// Second.
		/// </summary>
		public const string Seconds = "s";

		/// <summary>
		/// Millisecond (10⁻³ seconds).
		/// </summary>
		public const string Milliseconds = "ms";

		/// <summary>
		/// Microsecond (10⁻⁶ seconds).
		/// </summary>
		public const string Microseconds = "μs";

		/// <summary>
		/// Hertz.
		/// </summary>
		public const string Hertz = "Hz";

		/// <summary>
		/// Convert a time to its SI correspondent.
		/// </summary>
		/// <param name="unit">An arbitrary unit name.</param>
		/// <param name="value">The arbitrarily dimensioned value.</param>
		/// <returns>The SI (based on seconds) time corresponding to <paramref name="value"/>.</returns>
		public static Double ToSI(string unit, double value) {
			// An unknown unit name falls back to a magnitude of 1.0, so the value passes through
			// as if it were in seconds. A null unit is not handled here; it is passed straight to
			// the dictionary lookup.
			if (!Magnitudes.TryGetValue(unit, out var magnitude)) {
				magnitude = 1.0;
			}

			// A negative magnitude marks a frequency unit, so the value is inverted into a period
			// instead of scaled; for Hertz (-1), 50 Hz gives 1 / (1 * 50) = 0.02 s. A zero value
			// then divides by zero and gives infinity instead of throwing.
			return magnitude < 0 ? 1.0 / (-magnitude * value) : value / magnitude;
		}

		/// <summary>
		/// Convert a time from its SI correspondent.
		/// </summary>
		/// <param name="unit">An arbitrary unit name.</param>
		/// <param name="value">The time in seconds.</param>
		/// <returns>The value corresponding to the specified time in <paramref name="unit"/>.</returns>
		public static double FromSI(string unit, double value) {
			if (!Magnitudes.TryGetValue(unit, out var magnitude)) {
				magnitude = 1.0;
			}

			// Inverting is its own inverse, so a frequency unit uses the same formula in both
			// directions: 0.02 s gives 1 / (1 * 0.02) = 50 Hz. Positive magnitudes multiply here,
			// where ToSI divides.
			return magnitude < 0 ? 1.0 / (-magnitude * value) : value * magnitude;
		}
		#endregion

		/// <summary>
		/// Positive entries are scale factors relative to seconds. The sign of an entry, not its
		/// name, is what selects reciprocal conversion.
		/// </summary>
		private static readonly IDictionary<string, double> Magnitudes = new Dictionary<string, double> {
			[Seconds] = 1.0,
			[Milliseconds] = 1E-3,
			[Microseconds] = 1E-6,
			[Hertz] = -1.0
		};
	}
}
