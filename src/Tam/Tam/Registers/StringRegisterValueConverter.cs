/*
 * Converts between a text string and an array of Int32 registers, with four one-byte characters
 * per register. Read and Format decode register words into text and stop at the first zero byte.
 * Write and CheckValue both run Split, which validates the text and builds one word per register.
 * Write only proceeds when the array is a writable TamArray.
 */
using System;
using System.Text;
using Melbenex.TriaLink;

namespace Melbenex.Tam.Registers {
    /// <summary>An ASCII string representation of a register vector.</summary>
    public sealed class StringRegisterValueConverter : RegisterValueConverter {
        /// <summary>
        /// Each register carries four bytes, so the array's capacity is Length × 4 characters.
        /// </summary>
        private const int CHARS_PER_REGISTER = 4;

        private readonly TamRegisterArrayBase<Int32> _integerArray;

        /// <summary>
        /// Initializes a new instance of the <see cref="StringRegisterValueConverter"/> class.
        /// </summary>
        /// <param name="integerArray">The register to be converted.</param>
        public StringRegisterValueConverter(TamRegisterArrayBase<Int32> integerArray) {
            _integerArray = integerArray ?? throw new ArgumentNullException(nameof(integerArray));
        }

        #region Private Methods

        /// <summary>
        /// Example: 0x00434241 splits into bytes[0]=0x41, [1]=0x42, [2]=0x43, [3]=0x00. This yields
        /// "ABC", and decoding then stops. A register with four non-zero bytes continues into the
        /// next register. Without any zero byte, the whole array is decoded.
        /// </summary>
        private static String ParseRegisterValues(Int32[] values) {
            var stringBuilder = new StringBuilder();
            foreach (var integer in values) {
                var cardinal = (UInt32)integer;
                var high16 = (UInt16)(cardinal >> 16);
                var low16 = (UInt16)(cardinal - (high16 << 16));
                var bytes = new Byte[CHARS_PER_REGISTER];
                bytes[3] = (Byte)(high16 >> 8);
                bytes[2] = (Byte)(high16 - (bytes[3] << 8));
                bytes[1] = (Byte)(low16 >> 8);
                bytes[0] = (Byte)(low16 - (bytes[1] << 8));

                var isEnd = false;
                foreach (var c in bytes) {
                    if (c != 0) {
                        // Each byte becomes the char with the same code, 0–255.
                        stringBuilder.Append((Char)c);
                    } else {
                        isEnd = true;
                        break;
                    }
                }
                if (isEnd) {
                    break;
                }
            }
            return stringBuilder.ToString();
        }

        /// <summary>
        /// A null value is treated as an empty string, which gives all-zero registers. The type
        /// check demands exactly String.
        /// </summary>
        private Int32[] Split(Object value) {
            if (value == null) {
                value = String.Empty;
            }
            if (value.GetType() != ValueType) {
                throw new ArgumentException($"Expected instance of type {ValueType.Name}, but found type {value.GetType().Name}.", nameof(value));
            }
            var text = (String)value;

            // Example: 3 registers allow at most 12 characters.
            if (text.Length > _integerArray.Length * CHARS_PER_REGISTER) {
                throw new ArgumentOutOfRangeException(nameof(value), $"Expected string of maximal length {_integerArray.Length * CHARS_PER_REGISTER}, but found length {text.Length}.");
            }

            var integers = new Int32[_integerArray.Length];
            var i = 0;
            for (var r = 0; r < integers.Length; r++) {
                var bytes = new Byte[CHARS_PER_REGISTER];
                // Any register left without characters keeps zero bytes, so decoding stops there.
                for (var c = 0; c < bytes.Length && i < text.Length; c++, i++) {
                    var character = text[i];
                    // A '\0' would end decoding early and cut off the text.
                    if (character == 0) {
                        throw new ArgumentOutOfRangeException(nameof(value), "Character '\0' is not allowed.");
                    }
                    // Only one byte per character is stored, so codes above 255 cannot be
                    // represented.
                    if (character > Byte.MaxValue) {
                        throw new ArgumentOutOfRangeException(nameof(value), $"Expected characters below 'Ā', but found character '{character}'.");
                    }
                    bytes[c] = (Byte)character;
                }
                integers[r] = (Int32)new TamValue32(bytes);
            }

            return integers;
        }
        #endregion

        #region RegisterValueConverter

        /// <inheritdoc/>
        public override Type ValueType => typeof(String);

        /// <inheritdoc/>
        public override Boolean ProvidesTextualValues => true;

        /// <inheritdoc/>
        public override Object Read() {
            var integers = _integerArray.Read();
            return ParseRegisterValues(integers);
        }

        /// <inheritdoc/>
        public override void Write(Object value) {
            var writable = _integerArray as TamArray<Int32>;
            if (writable == null) {
                throw new NotSupportedException("Cannot assign a prepare value to readonly registers.");
            }
            // Split runs before Write, so invalid text throws before any register is written.
            writable.Write(Split(value));
        }

        /// <inheritdoc/>
        public override void CheckValue(Object value) {
            // Runs the full validation and discards the words.
            Split(value);
        }

        /// <inheritdoc/>
        public override Object Format(Object value) {
            if (value == null) {
                throw new ArgumentNullException(nameof(value));
            }
            // Decodes raw register words that the caller supplies rather than reading the array.
            var integers = value as Int32[];
            if (integers == null) {
                throw new ArgumentException($"Value must be of type {typeof(Int32[]).Name}, but was of type {value.GetType().Name}.", nameof(value));
            }
            return ParseRegisterValues(integers);
        }

        #endregion
    }
}
