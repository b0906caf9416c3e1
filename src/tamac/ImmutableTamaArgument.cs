using Melbenex.Tama.Vmid5.Compiler;
namespace Melbenex.Tama.Compiler {

    /// <summary>
    /// An immutable implementation of the argument.
    /// </summary>
    sealed class ImmutableTamaArgument: ITamaArgument {

        #region Fields

        readonly uint value;

        #endregion

        #region Constructors

        /// <summary>
        /// A simple constructor that initializes the object with the given values.
        /// </summary>
        /// <param name="value">TAMA operation argument value.</param>
        public ImmutableTamaArgument(uint value) {
            this.value = value;
        }
        #endregion

        #region ITamaArgument Members

        /// <summary>
        /// One 32-bit argument word, fixed at construction. BinaryEmitter writes it as-is and
        /// TextEmitter prints it in hex.
        /// </summary>
        public uint Value {
            get { return this.value; }
        }
        #endregion
    }
}
