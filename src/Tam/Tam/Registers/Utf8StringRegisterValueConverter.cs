using System;
using System.Globalization;
using System.Text;

using Melbenex.TriaLink;

namespace Melbenex.Tam.Registers {

    /// <summary>
    /// Converts between <c>TamArray&lt;Int32&gt;</c> and <see cref="string"/>.
    /// </summary>
    /// <include file='../Properties/Documentation.xml' path='Documentation/Converter/Remarks'/>
    public sealed class Utf8StringRegisterValueConverter : RegisterValueConverter {
        private const int BytesPerRegister = 4;
        private readonly TamRegisterArrayBase<int> _integerArray;

        /// <summary>
        /// Initializes the converter.
        /// </summary>
        /// <param name="integerArray">The target register.</param>
        /// <exception cref="ArgumentNullException"><paramref name="integerArray"/> is <c>null</c>.</exception>
        public Utf8StringRegisterValueConverter(TamRegisterArrayBase<int> integerArray) {
            if (integerArray == null) throw new ArgumentNullException(nameof(integerArray));
            _integerArray = integerArray;
        }

        /// <summary>
        /// Each int is unpacked low byte first into four bytes, so the array is read as one
        /// little-endian UTF-8 byte stream; e.g. 0x00434241 yields the bytes 41 42 43 00.
        /// </summary>
        static string ParseRegisterValues(int[] values) {
            var bytes = new byte[BytesPerRegister * values.Length];
            var index = 0;
            var registerBytes = new byte[BytesPerRegister];
            foreach (var registerValue in values) {
                var unsignedValue = (uint)registerValue;
                var highHalf = (ushort)(unsignedValue >> 16);
                // Subtracting the shifted high half leaves the low 16 bits, the same as masking
                // with 0xFFFF.
                var lowHalf = (ushort)(unsignedValue - (highHalf << 16));
                registerBytes[3] = (byte)(highHalf >> 8);
                registerBytes[2] = (byte)(highHalf - (registerBytes[3] << 8));
                registerBytes[1] = (byte)(lowHalf >> 8);
                registerBytes[0] = (byte)(lowHalf - (registerBytes[1] << 8));
                registerBytes.CopyTo(bytes, index);
                index += BytesPerRegister;
            }
            // Unused trailing registers are zero, so trailing NUL characters are dropped; NULs
            // inside the text are kept.
            return Encoding.UTF8.GetString(bytes).TrimEnd('\0');
        }

        int[] Split(object? value) {
            // Null is written as an empty string, which clears every register to zero.
            if (value == null) value = string.Empty;
            // An exact type match is required, so only string passes.
            if (value.GetType() != ValueType) {
                throw new ArgumentException(
                    string.Format(CultureInfo.InvariantCulture, "Expected instance of type {0}, but found type {1}.",
                        ValueType.Name,
                        value.GetType().Name),
                    nameof(value));
            }
            var text = value as string;
            var bytes = Encoding.UTF8.GetBytes(text);
            var byteCount = bytes.Length;
            // Capacity is four bytes per register; a string whose UTF-8 form is longer is rejected
            // rather than cut off.
            var maxByteLength = _integerArray.Length * BytesPerRegister;
            if (byteCount > maxByteLength) {
                throw new ArgumentOutOfRangeException(nameof(value),
                    string.Format(CultureInfo.InvariantCulture, "{0} takes {1} bytes, but string {2} needs {3} bytes.", _integerArray.Address, maxByteLength, text, byteCount));
            }

            // The array always has the full register length, so registers past the end of the text
            // are written as zero and act as padding.
            var registerValues = new int[_integerArray.Length];
            for (int i = 0, j = 0; i < registerValues.Length && j < byteCount; i++, j += BytesPerRegister) {
                var chunk = new byte[BytesPerRegister];
                // The last chunk may hold fewer than four bytes; the rest of the fresh buffer
                // stays zero.
                Array.Copy(bytes, j, chunk, 0, Math.Min(BytesPerRegister, byteCount - j));
                registerValues[i] = (int)new TamValue32(chunk);
            }
            return registerValues;
        }

        /// <summary>
        /// A <see cref="System.String"/>.
        /// </summary>
        public override Type ValueType => typeof(string);

        /// <summary>
        /// This value converter provides textual values.
        /// </summary>
        public override bool ProvidesTextualValues => true;

        /// <summary>
        /// Reads the value from the device register.
        /// </summary>
        /// <returns>A <see cref="string"/> as converted value.</returns>
        public override object Read() {
            var values = _integerArray.Read();
            return ParseRegisterValues(values);
        }

        /// <summary>
        /// Writes the converted value to the device register.
        /// </summary>
        /// <exception cref="NotSupportedException">
        /// Writing to read-only registers is unsupported.
        /// </exception>
        public override void Write(object? value) {
            // Only a TamArray can be written; other register arrays are treated as read-only.
            if (!(_integerArray is TamArray<int> writableArray)) throw new NotSupportedException("Cannot assign a prepare value to readonly registers.");
            writableArray.Write(Split(value));
        }

        /// <summary>
        /// Verifies the converted value.
        /// </summary>
        public override void CheckValue(object? value) => Split(value);

        /// <summary>
        /// Formats the value using the specified register value type.
        /// </summary>
        /// <param name="value">The register value. <c>null</c> is not allowed.</param>
        /// <returns>The value converted to a formatted string.</returns>
        public override object Format(object value) {
            if (value == null) throw new ArgumentNullException(nameof(value));
            // Format expects the raw register contents as an int array and decodes them the same
            // way Read does.
            if (!(value is int[] array)) {
                throw new ArgumentException(
                    string.Format(CultureInfo.InvariantCulture, "Value must be of type {0}, but was of type {1}.",
                        typeof(int[]).Name, value.GetType().Name), nameof(value));
            }
            return ParseRegisterValues(array);
        }
    }
}
