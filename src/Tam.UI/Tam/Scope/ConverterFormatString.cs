/*
 * Formats axis label values by rebuilding a value of the register's original type from the plotted
 * double, then rendering it. The converter is tried first, then an enum helper or the type's
 * TypeDescriptor converter, and the raw double's ToString last. If the rebuild fails with a cast
 * or overflow, the base numeric format is used instead. CreateRoundTrip copies the type and
 * converter with the "R" specifier. Equals matches an existing instance against a type, converter
 * and specifier.
 */
using System;
using System.Globalization;
using System.ComponentModel;

using Melbenex.Tam.Registers;
using Melbenex.TriaLink;
using NationalInstruments.UI;

namespace Melbenex.Tam.Scope {

	sealed class ConverterFormatString : FormatString {

		readonly RegisterValueConverter _converter;
		readonly Type _originalValueType;

		/// <summary>
		/// Creates and initializes a new instance of <see cref="ConverterFormatString"/>
		/// </summary>
		/// <param name="originalValueType">The register value type.</param>
		/// <param name="converter">The value converter.</param>
		/// <param name="defaultFormat">The format specifier.</param>
		public ConverterFormatString(Type originalValueType, RegisterValueConverter converter, string defaultFormat) :
			base(CultureInfo.CurrentCulture,
				FormatStringMode.Numeric,
				defaultFormat
			) {
			_originalValueType = originalValueType;
			_converter = converter;
		}

		public ConverterFormatString CreateRoundTrip() => new ConverterFormatString(_originalValueType, _converter, "R");

		public bool Equals(Type valueType, RegisterValueConverter converter, string specifier)
			=> valueType == _originalValueType
			&& converter == _converter
			&& specifier == Format;

		/// <summary>Converts the specified number value to its string representation.</summary>
		/// <param name="value">The number to convert.</param>
		/// <returns>The string representation of value formatted by this format string's value converter.</returns>
		public override string FormatDouble(double value) {
			// rebuild value
			object originalValue;
			bool fallbackNeeded = false;
			if (_originalValueType == null) {
				originalValue = value;
			} else {
				if (_originalValueType.IsEnum) {
					// The double is truncated toward zero before the enum is built, so 2.7 becomes
					// member value 2.
					originalValue = Enum.ToObject(_originalValueType, (long)value);
				} else {
					if (_originalValueType == typeof(Float40)) {
						originalValue = (Float40)value;
					} else {
						if (_originalValueType == typeof(bool)) {
							// Only values strictly above 0.5 count as true, so exactly 0.5 shows
							// as false.
							originalValue = value > .5;
						} else {
							var fallback = (IConvertible)value;
							try {
								// An InvalidCastException or OverflowException keeps the raw
								// double and sets fallbackNeeded. That makes the result come from
								// the base numeric format and skips the converter.
								originalValue = fallback.ToType(_originalValueType, CultureInfo.InvariantCulture);
							} catch (InvalidCastException) {
								originalValue = value;
								fallbackNeeded = true;
							} catch (OverflowException) {
								originalValue = value;
								fallbackNeeded = true;
							}
						}
					}
				}
			}

			string result;
			if (fallbackNeeded) {
				result = base.FormatDouble(value);
			} else if (_converter != null) {
				object converted = _converter.Format(originalValue);
				// A null from the converter falls back to the base numeric format of the plotted
				// double.
				result = converted != null ? converted.ToString() : base.FormatDouble(value);
			} else if (_originalValueType != null) {
				if (_originalValueType.IsEnum) {
					result = FormattingHelper.EnumToString(_originalValueType, originalValue);
				} else {
					result = TypeDescriptor.GetConverter(_originalValueType).ConvertToString(null, CultureInfo.CurrentCulture, originalValue);
				}
			} else {
				// With no original type, this is the double's own ToString under the current
				// culture.
				result = originalValue.ToString();
			}
			return result;
		}
	}
}
