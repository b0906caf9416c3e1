using System;
using System.ComponentModel;
using System.Globalization;
using Melbenex.Units;

namespace Melbenex.ComponentModel {
    /// <summary>
    /// Converter to handle numbers (and potentially units) in a decimal notation.
    /// </summary>
    /// <remarks>
    /// It is used to let users enter a loop time, such as <c>123e-6 s</c> <em>or</em> <c>0.000123</c>.
    /// These two forms are equivalent, as far as the text converter is concerned.
    /// </remarks>
    internal class TimeConverter: TimeSpanConverter {
        /// <summary>
        /// Accepts "123e-6 s" and "0.000123" alike. The property's MagnitudeAttribute unit is
        /// stripped first and the number is then scaled with Unit.FromSI. Text that fails here
        /// falls back to the TimeSpan format "hh:mm:ss".
        /// </summary>
        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value) {
            var stringValue = value as string;
            if (!string.IsNullOrEmpty(stringValue)) {
                stringValue = stringValue.Trim();

                var descriptor = context?.PropertyDescriptor;
                var magnitudeAttribute = descriptor?.Attributes[typeof(MagnitudeAttribute)] as MagnitudeAttribute;
                var hasMagnitudeAttrobute = magnitudeAttribute != null;

                // try to strip unit manually (could still appear with TypeConverters)
                if (hasMagnitudeAttrobute && stringValue.EndsWith(magnitudeAttribute.Unit, StringComparison.Ordinal))
                    stringValue = stringValue.Substring(0, stringValue.Length - magnitudeAttribute.Unit.Length).Trim();

                // try to parse scalar or in SI unit system
                if (double.TryParse(stringValue, NumberStyles.Float | NumberStyles.AllowThousands, culture, out var doubleValue)) {
                    if (hasMagnitudeAttrobute)
                        doubleValue = Unit.FromSI(magnitudeAttribute.Unit, doubleValue);
                    // Rounded to whole ticks of 100 ns, so 123e-6 s gives 1230 ticks. Finer
                    // fractions are lost.
                    return new TimeSpan((long)Math.Round(doubleValue * TimeSpan.TicksPerSecond));
                }

                return base.ConvertFrom(context, culture, value);
            }

            return base.ConvertFrom(context, culture, value);
        }

        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType) {
            if (destinationType == typeof(string)) {
                var doubleValue = ((TimeSpan)value).TotalSeconds;

                string unit;
                string format;
                var descriptor = context?.PropertyDescriptor;
                if (descriptor != null && descriptor.Attributes[typeof(MagnitudeAttribute)] is MagnitudeAttribute magnitudeAttribute) {
                    // The display unit comes from the attribute and the format string is used too.
                    // Without the attribute, seconds are shown with default formatting, for
                    // example "0.000123 s".
                    doubleValue = Unit.ToSI(magnitudeAttribute.Unit, doubleValue);
                    unit = magnitudeAttribute.Unit;
                    format = magnitudeAttribute.Format;
                } else {
                    unit = "s";
                    format = null;
                }

                return doubleValue.ToString(format, culture) + " " + unit;
            }

            return base.ConvertTo(context, culture, value, destinationType);
        }
    }
}
