using System;
using System.Globalization;

namespace Melbenex.Tam.Registers {
    partial class HexRegisterValueConverter<T> {
        /// <summary>
        /// Formats a register value of type <typeparamref name="T"/> as hexadecimal text with
        /// leading 0x.
        /// </summary>
        /// <exception cref="ArgumentException"><paramref name="value"/> is not a <typeparamref name="T"/>.</exception>
        public override object Format(object value) {
            if (!(value is T typed)) {
                throw new ArgumentException(string.Format(CultureInfo.InvariantCulture, "Value must be of type {0}.", typeof(T).Name), nameof(value));
            }
            return Format(typed);
        }
    }
}
