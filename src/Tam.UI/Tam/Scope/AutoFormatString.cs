using System;
using System.Globalization;
using System.ComponentModel;
using NationalInstruments.UI;

namespace Melbenex.Tam.Scope {

	sealed class AutoFormatString : FormatString {

		/// <summary>
		/// The default format string.
		/// </summary>
		public const string DefaultFormat = "G5";

		/// <summary>
		/// Creates and initializes a new instance of
		/// <see cref="AutoFormatString"/>.
		/// </summary>
		public AutoFormatString() :
			base(CultureInfo.CurrentCulture,
				FormatStringMode.Numeric,
				DefaultFormat
			) {
			// Matches the default "G5" format.
			Places = 5;
		}

		/// <summary>
		/// The number of significant digits.
		/// </summary>
		[Browsable(false)]
		public int Places { get; private set; }

		/// <summary>
		/// The number of significant digits after the decimal points, or less.
		/// </summary>
		/// <remarks>
		/// Used to determine whether to keep the float number format.
		/// </remarks>
		[Browsable(false)]
		public int ExactPlaces { get; private set; }

		/// <summary>
		/// Computes the necessary precision given range minimums.
		/// </summary>
		/// <param name="absoluteMagnitude">The <see cref="Math.Floor(double)"/> of the 10 base logarithm of absolute minimum of the range.</param>
		/// <param name="relativeMagnitude">The desired magnitude in the difference range of the minimum and maximum.</param>
		/// <returns>The updated number of digits in the representation.</returns>
		static int ForceMinimalMagnitudeForSmallNumbersAboveZero(int absoluteMagnitude, int relativeMagnitude) {
			// Aesthetical: avoids awkward formats like '0.934' and '0.99'
			if (absoluteMagnitude >= 0 && absoluteMagnitude <= 5 && relativeMagnitude < 5) {
				// For magnitudes 0..5, at least 5 significant digits are shown.
				relativeMagnitude = 5;
			}
			return relativeMagnitude;
		}

		/// <summary>
		/// Determines the required number of significant digits given range specifications.
		/// </summary>
		/// <param name="absoluteMagnitude">The 10 base logarithm of maximum absolute of minimum and maximum.</param>
		/// <param name="relativeMagnitude">The desired magnitude in the difference range of the minimum and maximum.</param>
		/// <returns>Value indicating if format was changed.</returns>
		public bool SetPlaces(int absoluteMagnitude, int relativeMagnitude) {
			var forcedRelativeMagnitude = ForceMinimalMagnitudeForSmallNumbersAboveZero(absoluteMagnitude, relativeMagnitude);
			// Also reports a change when only the unforced value differs.
			var changed = forcedRelativeMagnitude != (Places) || relativeMagnitude != ExactPlaces;
			Places = forcedRelativeMagnitude;
			ExactPlaces = relativeMagnitude;
			return changed;
		}

		/// <summary>Converts the specified number value to its string representation.</summary>
		/// <param name="value">The number to convert.</param>
		/// <returns>
		/// The string representation of value formatted with a general purpose floating point
		/// where Places decides on how many significant digits occur.
		/// </returns>
		public override string FormatDouble(double value) {
			// The base format is ignored here; only Places sets the precision.
			return value.ToString("G" + Places.ToString(), CultureInfo.CurrentCulture);
		}
	}
}
