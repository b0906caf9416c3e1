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
            var t = new byte[4];
            foreach (var l in values) {
                var u = (uint)l;
                var u1 = (ushort)(u >> 16);
                // Subtracting the shifted high half leaves the low 16 bits, the same as masking
                // with 0xFFFF.
                var u2 = (ushort)(u - (u1 << 16));
                t[3] = (byte)(u1 >> 8);
                t[2] = (byte)(u1 - (t[3] << 8));
                t[1] = (byte)(u2 >> 8);
                t[0] = (byte)(u2 - (t[1] << 8));
                t.CopyTo(bytes, index);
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
            var s = value as string;
            var bytes = Encoding.UTF8.GetBytes(s);
            var l = bytes.Length;
            // Capacity is four bytes per register; a string whose UTF-8 form is longer is rejected
            // rather than cut off.
            var maxByteLength = _integerArray.Length * BytesPerRegister;
            if (l > maxByteLength) {
                throw new ArgumentOutOfRangeException(nameof(value),
                    string.Format(CultureInfo.InvariantCulture, "{0} takes {1} bytes, but string {2} needs {3} bytes.", _integerArray.Address, maxByteLength, s, l));
            }

            // The array always has the full register length, so registers past the end of the text
            // are written as zero and act as padding.
            var l1 = new int[_integerArray.Length];
            for (int i = 0, j = 0; i < l1.Length && j < l; i++, j += BytesPerRegister) {
                var b = new byte[BytesPerRegister];
                // The last chunk may hold fewer than four bytes; the rest of the fresh buffer
                // stays zero.
                Array.Copy(bytes, j, b, 0, Math.Min(BytesPerRegister, l - j));
                l1[i] = (int)new TamValue32(b);
            }
            return l1;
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
            if (!(_integerArray is TamArray<int> w)) throw new NotSupportedException("Cannot assign a prepare value to readonly registers.");
            w.Write(Split(value));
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
