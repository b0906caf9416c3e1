/*
 * Formats Y cursor labels relative to a reference cursor: the label shows the Y value, the X
 * distance to the reference and the Y difference.
 */
using System;
using System.Globalization;

using NationalInstruments.UI;

namespace Melbenex.Tam.Scope {
	internal sealed class RelativeYFormatString: FormatString {

		private readonly RelativeCursor _cursor;

		public RelativeYFormatString(RelativeCursor cursor) {
			_cursor = cursor ?? throw new ArgumentNullException(nameof(cursor));
		}

		public override String FormatDouble(Double value) {
			var reference = _cursor.Reference;
			// Without a reference, the base FormatString formatting applies.
			if (reference != null) {
				var labelYFormat = reference.LabelYFormat;
				// For example, value 5 at X 3 with the reference at (1, 2) gives the texts for 5,
				// Δ 2 and 3.
				return String.Format(
					CultureInfo.CurrentCulture,
					"{0} ; Δ {1}; {2}",
					labelYFormat.FormatDouble(value),
					_cursor.LabelXFormat.FormatDouble(_cursor.XPosition - reference.XPosition),
					labelYFormat.FormatDouble(value - reference.YPosition)
				);
			} else {
				return base.FormatDouble(value);
			}
		}
	}
}
