using System;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using Melbenex.Firmware;

namespace Melbenex.Tam.Registers {

    /// <summary>
    /// An routine for converting the register value to and from a string
    /// representation.
    /// </summary>
    /// <typeparam name="T">
    /// Type of the register value.
    /// </typeparam>
    public class FirmwareReleaseRegisterValueConverter<T> : RegisterValueConverter
        where T : struct, IConvertible, IFormattable {
        readonly ITamReadonlyRegister<T> _register;

        /// <summary>
        /// Initializes a new instance of the <see cref="FirmwareReleaseRegisterValueConverter{T}"/>
        /// class.
        /// </summary>
        /// <param name="register">
        /// The register converting
        /// </param>
        /// <exception cref="ArgumentNullException"><paramref name="register"/> is null.</exception>
        public FirmwareReleaseRegisterValueConverter(ITamReadonlyRegister<T> register) {
            // The wrapped register is required; every read goes through it.
            _register = register ?? throw new ArgumentNullException(nameof(register));
        }

        /// <summary>
        /// Any value that cannot become a uint, such as a negative or too large number, is shown as
        /// release 0.
        /// </summary>
        IFirmwareRelease Format(IConvertible value) {
            uint rawValue;
            try {
                rawValue = value.ToUInt32(CultureInfo.InvariantCulture);
            } catch (OverflowException) {
                // Value could not be represented as an uint32,
                // meaning this is surely not a firmware release.
                // Except if the value is -1 (0xFFFFFFFF), meaning
                // the device does not know its firmware release.

                rawValue = 0;
            }
            // All ones means the device does not know its release, so it is shown as release 0 as
            // well.
            if (rawValue == UInt32.MaxValue)
                rawValue = 0;
            // Values above int.MaxValue wrap to negative in this unchecked cast.
            return FirmwareRelease.Create((int)rawValue);
        }

        /// <summary>
        /// Gets the native value type of the register.
        /// </summary>
        public override Type ValueType => typeof(IFirmwareRelease);

        /// <summary>
        /// Reads the value of the register from device and formats it.
        /// </summary>
        public override object Read() => Format(_register.Read());

        /// <summary>
        /// Checks the new value; release values cannot be written.
        /// </summary>
        public override void Write(object value) => CheckValue(value);

        /// <summary>
        /// Always throws a <see cref="NotSupportedException"/>, because release
        /// values are read-only.
        /// </summary>
        /// <param name="value">
        /// Value to be checked.
        /// </param>
        public override void CheckValue(object value)
            => throw new NotSupportedException("Release values are read-only.");

        /// <summary>
        /// Formats the value and returns the formatted string.
        /// </summary>
        /// <param name="value">
        /// Value to be formatted as string.
        /// </param>
        /// <returns>
        /// Formatted value as string.
        /// </returns>
        [SuppressMessage("Design", "CA1062:Validate arguments of public methods",
            Justification = "The argument check is in a nested method.")]
        public override object Format(object value) {
            // The register value types are IConvertible. Any other input is rejected with an
            // ArgumentException.
            if (value is IConvertible convertible) return Format(convertible);
            throw new ArgumentException(
                "Value must implement " + typeof(IConvertible).Name + ".",
                nameof(value)
            );
        }
    }
}
