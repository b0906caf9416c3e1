/*
 * Converts integral values to "0x"-prefixed uppercase hexadecimal text, padded to a width set by
 * the value's runtime type, and parses such text back. Parsing always yields an int, whatever
 * integral type the property holds. Types other than string and the eight integral types go to the
 * base TypeConverter.
 */
using System;
using System.ComponentModel;
using System.Globalization;

namespace Melbenex.ComponentModel {
    /// <summary>
    /// Converter to display and accept integral numbers
    /// in hexadecimal format with 4, 8 or 16 digits.
    /// </summary>
    internal sealed class IntegralToHexTypeConverter: TypeConverter {
        /// <summary>
        /// Marker before the value to display.
        /// </summary>
        private const string Prefix = "0x";

        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
            => sourceType == typeof(string) || base.CanConvertFrom(context, sourceType);

        public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
            => destinationType == typeof(string) || base.CanConvertTo(context, destinationType);

        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType) {
            if (destinationType == typeof(string)) {
                Type type = value.GetType();
                // The digit count follows the size of the type, with the same width for signed and
                // unsigned forms: for example, the int 255 becomes "0x000000FF" and the int -1
                // becomes "0xFFFFFFFF".
                if (type == typeof(int) || type == typeof(uint)) {
                    return Prefix + string.Format(culture, "{0:X8}", value);
                }
                if (type == typeof(long) || type == typeof(ulong)) {
                    return Prefix + string.Format(culture, "{0:X16}", value);
                }
                if (type == typeof(short) || type == typeof(ushort)) {
                    return Prefix + string.Format(culture, "{0:X4}", value);
                }
                // A byte or sbyte gets two digits, so 10 becomes "0x0A".
                if (type == typeof(byte) || type == typeof(sbyte)) {
                    return Prefix + string.Format(culture, "{0:X2}", value);
                }
            }

            return base.ConvertTo(context, culture, value, destinationType);
        }

        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value) {
            if (value.GetType() == typeof(string)) {
                string v = (string)value;
                // The prefix is matched without regard to case, so "0X1F" and "0x1F" both become
                // "1F" before parsing.
                if (v.StartsWith(Prefix, StringComparison.OrdinalIgnoreCase)) {
                    v = v.Substring(2);
                }

                // HexNumber parsing accepts the full 32-bit pattern, so "FFFFFFFF" parses to -1,
                // and "1F" parses to 31.
                return int.Parse(v, NumberStyles.HexNumber, culture);
            }

            return base.ConvertFrom(context, culture, value);
        }
    }
}
