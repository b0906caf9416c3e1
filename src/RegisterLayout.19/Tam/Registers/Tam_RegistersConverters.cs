/*
 * Turns raw 32-bit register words into readable binary text for three read-only registers. Each
 * converter keeps the register it was built with, reads its value as a uint in Read, or takes a
 * boxed uint in Format, and prints chosen bit ranges as groups of 0s and 1s. CheckValue and Write
 * always throw, so these registers can be shown but not edited.
 */
namespace Melbenex.Tam.Registers {
    sealed internal class DigitalInputConverter : RegisterValueConverter {
        readonly Melbenex.Tam.Rlid19.DigitalInputBits _register;
        public DigitalInputConverter(Melbenex.Tam.Rlid19.DigitalInputBits register) {
            _register = register;
        }
        /// <summary>
        /// Shifts the wanted range down to bit 0, then fills the array from the right so the most
        /// significant bit comes first. For example, value 43 with offset 0 and width 6 gives
        /// "101011". Bits above offset + width are ignored. Width 0 gives an empty string.
        /// </summary>
        static string ConvertToBase2(uint value, int offset, int width) {
            var charArray = new char[width];
            var remainingBits = value >> offset;
            var lastIdx = width - 1;
            for (int i = 0; i < width; i++) {
                // Adding the low bit (0 or 1) to the character '0' gives '0' or '1'.
                charArray[lastIdx - i] = unchecked((char)('0' + (remainingBits & 1)));
                remainingBits >>= 1;
            }

            return new string(charArray);
        }

        /// <summary>
        /// Bits 6 and 7 and everything above bit 15 are left out. For example, 0x1305 gives
        /// "Opt:0001 Enc:0011 In:000101".
        /// </summary>
        static string Format(uint value) {
            // Invariant formatting keeps the text the same under any culture.
            return System.FormattableString.Invariant($"Opt:{ConvertToBase2(value, 12, 4)} Enc:{ConvertToBase2(value, 8, 4)} In:{ConvertToBase2(value, 0, 6)}");
        }

        public override System.Type ValueType { get { return typeof(string); } }
        public override bool ProvidesTabularValues { get { return true; } }
        public System.ComponentModel.EditorBrowsableState ChildrenBrowsableState => System.ComponentModel.EditorBrowsableState.Always;

        /// <summary>
        /// Casts the stored register to a uint register and formats the value it reads now.
        /// </summary>
        public override object Read() { return Format(((TamRegisterBaseImpl<uint>)_register).Read()); }
        /// <summary>
        /// Rejects every value, so callers cannot validate a write and then call Write.
        /// </summary>
        public override void CheckValue(object value) {
            throw new System.NotSupportedException($"{nameof(DigitalInputConverter)} doesn't implement write.");
        }
        public override void Write(object value) {
            throw new System.NotSupportedException($"{nameof(DigitalInputConverter)} doesn't implement write.");
        }
        /// <summary>
        /// Only a boxed uint is accepted. A boxed int, any other type, or null fails the pattern
        /// and raises ArgumentException.
        /// </summary>
        public override object Format(object value) {
            if (!(value is uint word))
                throw new System.ArgumentException($"Value must be of type {nameof(System.UInt32)}.", nameof(value));
            return Format(word);
        }
    }
    sealed internal class LogicInputsConverter : RegisterValueConverter {
        readonly Melbenex.Tam.Rlid19.LogicInputsBits _register;
        public LogicInputsConverter(Melbenex.Tam.Rlid19.LogicInputsBits register) {
            _register = register;
        }
        static string ConvertToBase2(uint value, int offset, int width) {
            var charArray = new char[width];
            var remainingBits = value >> offset;
            var lastIdx = width - 1;
            for (int i = 0; i < width; i++) {
                charArray[lastIdx - i] = unchecked((char)('0' + (remainingBits & 1)));
                remainingBits >>= 1;
            }

            return new string(charArray);
        }

        /// <summary>
        /// Prints only bits 0 to 7 as eight characters. For example, 0xA5 gives "In:10100101".
        /// </summary>
        static string Format(uint value) {
            return System.FormattableString.Invariant($"In:{ConvertToBase2(value, 0, 8)}");
        }

        public override System.Type ValueType { get { return typeof(string); } }
        public override bool ProvidesTabularValues { get { return true; } }
        public System.ComponentModel.EditorBrowsableState ChildrenBrowsableState => System.ComponentModel.EditorBrowsableState.Always;

        /// <summary>
        /// Same read path as the digital input converter, but only the low byte appears in the
        /// text.
        /// </summary>
        public override object Read() { return Format(((TamRegisterBaseImpl<uint>)_register).Read()); }
        public override void CheckValue(object value) {
            throw new System.NotSupportedException("LogicInputConverter doesn't implement write.");
        }
        public override void Write(object value) {
            throw new System.NotSupportedException("LogicInputConverter doesn't implement write.");
        }
        public override object Format(object value) {
            if (!(value is uint word))
                throw new System.ArgumentException($"Value must be of type {nameof(System.UInt32)}.", nameof(value));
            return Format(word);
        }
    }
    sealed internal class SafeFunctionsConverter : RegisterValueConverter {
        readonly Melbenex.Tam.Rlid19.SafeFunctionBits _register;
        public SafeFunctionsConverter(Melbenex.Tam.Rlid19.SafeFunctionBits register) {
            _register = register;
        }
        static string ConvertToBase2(uint value, int offset, int width) {
            var charArray = new char[width];
            var remainingBits = value >> offset;
            var lastIdx = width - 1;
            for (int i = 0; i < width; i++) {
                charArray[lastIdx - i] = unchecked((char)('0' + (remainingBits & 1)));
                remainingBits >>= 1;
            }

            return new string(charArray);
        }

        /// <summary>
        /// Prints two 11-bit groups, with Ax1 from bits 16 to 26 first. Bits 11 to 15 and 27 to 31
        /// are left out. For example, 0x00030001 gives "Ax1:00000000011 Ax0:00000000001".
        /// </summary>
        static string Format(uint value) {
            return System.FormattableString.Invariant($"Ax1:{ConvertToBase2(value, 16, 11)} Ax0:{ConvertToBase2(value, 0, 11)}");
        }

        public override System.Type ValueType { get { return typeof(string); } }
        public override bool ProvidesTabularValues { get { return true; } }
        public System.ComponentModel.EditorBrowsableState ChildrenBrowsableState => System.ComponentModel.EditorBrowsableState.Always;

        /// <summary>
        /// The whole 32-bit word is read, but Format shows only the two axis ranges.
        /// </summary>
        public override object Read() { return Format(((TamRegisterBaseImpl<uint>)_register).Read()); }
        public override void CheckValue(object value) {
            throw new System.NotSupportedException($"{nameof(SafeFunctionsConverter)} doesn't implement write.");
        }
        public override void Write(object value) {
            throw new System.NotSupportedException($"{nameof(SafeFunctionsConverter)} doesn't implement write.");
        }
        /// <summary>
        /// A value that is not a boxed uint is rejected before any bits are formatted.
        /// </summary>
        public override object Format(object value) {
            if (!(value is uint word))
                throw new System.ArgumentException($"Value must be of type {nameof(System.UInt32)}.", nameof(value));
            return Format(word);
        }
    }
}
