using System;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Reflection;
using System.Runtime.InteropServices;
using Melbenex.Tam;

namespace Melbenex.Tam.Registers {
    /// <summary>A hexadecimal value with leading 0x as decimal register value.</summary>
    /// <typeparam name="T">The integral integer type underlying the semantic register.</typeparam>
    public partial class HexRegisterValueConverter<T> : RegisterValueConverter where T : struct, IConvertible, IFormattable {
        /// <summary>The format string.</summary>
        public static readonly string HEX_FORMAT = "X" + (Marshal.SizeOf(typeof(T)) * 2).ToString(CultureInfo.InvariantCulture);
        /// <summary>The prefix signifying hexadecimal notation: "<c>0x</c>".</summary>
        public const string PREFIX = "0x";

        /// <summary>
        /// Stays null when T has no matching Parse method; only writable registers require one.
        /// </summary>
        private static readonly Func<string, NumberStyles, IFormatProvider, T> Parser;

        private readonly ITamReadonlyRegister<T> _integerRegister;

        static HexRegisterValueConverter() {
            // The Parse overload is looked up by reflection because the generic constraints cannot
            // demand a static method.
            var method = typeof(T).GetMethod("Parse", new[] { typeof(string), typeof(NumberStyles), typeof(IFormatProvider) });
            if (method != null) {
                // T has a Parse(String, NumberStyles, IFormatProvider) method that can be used as static delegate.
                Parser = (Func<String, NumberStyles, IFormatProvider, T>)Delegate.CreateDelegate(typeof(Func<String, NumberStyles, IFormatProvider, T>), null, method);
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="HexRegisterValueConverter{T}"/> class.
        /// </summary>
        /// <param name="integerRegister">The integer register holding the value.</param>
        public HexRegisterValueConverter(ITamReadonlyRegister<T> integerRegister) {
            if (integerRegister == null) {
                throw new ArgumentNullException(nameof(integerRegister));
            }
            // Read-only registers are allowed without a parser because they only format values.
            if (Parser == null && (integerRegister.Access & RegisterAccess.Write) != 0) {
                throw new NotSupportedException($"Type {typeof(T).Name} of register {integerRegister.Name} needs to define a public method Parse(string, NumberStyles, IFormatProvider) when writable  and declaring a HexRegisterValueConverter. Correct the register layout XML accordingly.");
            }
            _integerRegister = integerRegister;
        }

        internal static String Format(T value) {
            return PREFIX + value.ToString(HEX_FORMAT, CultureInfo.InvariantCulture);
        }

        internal static T Parse(Object value) {
            var text = (String)value;
            // A bare "0" is accepted without prefix and means zero.
            if (text == "0") {
                return default(T);
            }
            // The prefix test ignores case, so "0X1F" is accepted too.
            if (!text.StartsWith(PREFIX, StringComparison.InvariantCultureIgnoreCase)) {
                throw new ArgumentException("Value must be prefixed with 0x.", nameof(value));
            }
            try {
                return Parser(text.Substring(PREFIX.Length), NumberStyles.HexNumber, CultureInfo.InvariantCulture);
            } catch (FormatException formatException) {
                ArgumentExceptionHelper.Throw("Expected hexadecimal string.", nameof(value), formatException);
                // This rethrow is reached only if the helper returns; it keeps the compiler
                // satisfied that every path ends.
                throw;
            } catch (OverflowException overflowException) {
                ArgumentExceptionHelper.Throw("Expected feasibly small value.", nameof(value), overflowException);
                throw;
            }
        }

        #region RegisterValueConverter

        /// <inheritdoc/>
        public override Type ValueType => typeof(String);

        /// <inheritdoc/>
        public override Boolean ProvidesTabularValues => true;

        /// <inheritdoc/>
        public override Object Read() {
            return Format(_integerRegister.Read());
        }

        /// <inheritdoc/>
        public override void Write(Object value) {
            // Writing requires the register to also implement the writable interface.
            var writable = _integerRegister as ITamRegister<T>;
            if (writable == null) {
                throw new NotSupportedException("Cannot assign a value to read-only registers.");
            }
            writable.Write(Parse(value));
        }

        /// <inheritdoc/>
        public override void CheckValue(Object value) {
            // Validation parses and discards the result, so it throws exactly what Write would
            // throw.
            Parse(value);
        }

        #endregion
    }

    /// <summary>A hexadecimal value with leading 0x as decimal register value.</summary>
    public sealed class HexRegisterValueConverter : HexRegisterValueConverter<Int32> {
        /// <summary>
        /// Initializes a new instance of the <see cref="HexRegisterValueConverter"/> class.
        /// </summary>
        /// <param name="integerRegister">The integer register holding the value.</param>
        public HexRegisterValueConverter(ITamReadonlyRegister<Int32> integerRegister) : base(integerRegister) {
        }
    }
}
