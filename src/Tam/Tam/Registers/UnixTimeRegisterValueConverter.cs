using System;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;

namespace Melbenex.Tam.Registers {

    /// <summary>
    /// Converts the value of a device register
    /// containing an UNIX (POSIX) time value to a <see cref="DateTime"/>.
    /// The seconds that have elapsed since 00:00:00 on 1 January 1970 without considering leap seconds (UTC).
    /// </summary>
    /// <include file='../Properties/Documentation.xml' path='Documentation/Converter/Remarks'/>
    public sealed class UnixTimeRegisterValueConverter : RegisterValueConverter {
        [SuppressMessage("Microsoft.Reliability", "CA2002:DoNotLockOnObjectsWithWeakIdentity")]
        private readonly ITamReadonlyRegister<long> _register;

        /// <summary>
        /// Initializes the converter.
        /// </summary>
        /// <param name="register">The register containing the UNIX time.</param>
        /// <exception cref="ArgumentNullException"><paramref name="register"/> is <c>null</c>.</exception>
        [SuppressMessage("Microsoft.Reliability", "CA2000:DisposeObjectsBeforeLosingScope", Justification = "The passed register must not be disposed when the converter itself is disposed.")]
        public UnixTimeRegisterValueConverter(ITamReadonlyRegister<long> register) {
            if (register == null) throw new ArgumentNullException(nameof(register));
            _register = register;
        }

        /// <summary>
        /// Seconds from 1 January 1601 (the Windows file time origin) to the Unix epoch; adding it
        /// turns Unix seconds into file time seconds, so 0 maps to 1970-01-01 00:00:00 UTC.
        /// </summary>
        const long SecondsToUnixEpoch = 11644473600L;

        static DateTime FromUnixTime(long value) {
            // Multiplying by ticks per second gives 100 ns file time units, e.g. 1 s becomes
            // 10,000,000; the result is shown in the local time zone of this machine.
            return DateTime.FromFileTimeUtc((value + SecondsToUnixEpoch) * TimeSpan.TicksPerSecond).ToLocalTime();
        }

        long ToUnixTime(object? value) {
            // Anything but a boxed DateTime, including null, is rejected here, so CheckValue and
            // Write fail the same way.
            if (!(value is DateTime)) throw new ArgumentException("DateTime value expected.", nameof(value));
            var dateTime = (DateTime)value;
            // Local and unspecified kinds are shifted to UTC first so the stored seconds stay zone
            // independent; a UTC value is left as is.
            dateTime = dateTime.ToUniversalTime();
            // Integer division drops sub-second ticks, so a round trip through the register loses
            // fractions of a second.
            return dateTime.ToFileTimeUtc() / TimeSpan.TicksPerSecond - SecondsToUnixEpoch;
        }

        /// <summary>
        /// A <see cref="DateTime"/>.
        /// </summary>
        public override Type ValueType => typeof(DateTime);

        /// <summary>
        /// Reads the value from the device register.
        /// </summary>
        /// <returns>A <see cref="DateTime"/> as converted value.</returns>
        public override object? Read() => FromUnixTime(_register.Read());

        /// <summary>
        /// Writes the converted value to the device register.
        /// </summary>
        /// <exception cref="NotSupportedException">
        /// Writing to read-only registers is unsupported.
        /// </exception>
        public override void Write(object? value) {
            // Only registers that also implement the writable interface can be written; a
            // read-only register raises NotSupportedException before the value is checked.
            var writableRegister = _register as ITamRegister<long>;
            if (writableRegister == null) throw new NotSupportedException("Cannot assign a prepare value to a readonly register.");
            writableRegister.Write(ToUnixTime(value));
        }

        /// <summary>
        /// Verifies the converted value.
        /// </summary>
        [SuppressMessage("Microsoft.Maintainability", "CA1062:Validate arguments of public methods")]
        public override void CheckValue(object? value) => ToUnixTime(value);

        /// <summary>
        /// Formats the value using the specified register value type.
        /// </summary>
        /// <param name="value">The register value. <c>null</c> is not allowed.</param>
        /// <returns>The value converted to a formatted string.</returns>
        public override object? Format(object value) {
            if (value == null) throw new ArgumentNullException(nameof(value));
            // Format takes the raw register value, a long, not a DateTime.
            if (!(value is long returnValue)) {
                throw new ArgumentException(
                    string.Format(CultureInfo.InvariantCulture, "Value must be of type {0}, but was of type {1}.",
                        typeof(long).Name, value.GetType().Name), nameof(value));
            }
            return FromUnixTime(returnValue);
        }
    }
}
