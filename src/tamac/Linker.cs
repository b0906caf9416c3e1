/*
 * Assigns each operation its word offset before the emitters run. Offset 0 is kept for the
 * precautionary halt, so code starts at 1. An operation takes one word plus one per argument, and
 * each switch case one more. For example, a jump with one immediate at offset 1 has two arguments,
 * the immediate and itself, so the next operation starts at 4.
 */
using System;
using Melbenex.Tama.Vmid5;

namespace Melbenex.Tama.Compiler {

    /// <summary>
    /// Computes the assembly addresses.
    /// </summary>
    sealed class Linker : BaseTamaTraverser {

        #region Static Properties

        /// <summary>
        /// Offset where code starts.
        /// </summary>
        public static uint CodeStartOffset {
            get { return 0; }
        }

        /// <summary>
        /// Both emitters list one task entry point per value, in this order.
        /// </summary>
        internal static readonly Array Tasks = Enum.GetValues(typeof(Task));
        #endregion

        #region Fields

        UInt32 offset;
        #endregion

        #region Constructors

        internal Linker() : base(true) { }
        #endregion

        #region TamaCompilerVisitor Members

        public override void Visit(TamaProgram program) {
            this.offset = CodeStartOffset + 1;
            base.Visit(program);
        }

        public override void Visit(TamaOperation operation) {
            operation.Offset = this.offset;
            this.offset += (uint)(1 + operation.Arguments.Count);
            base.Visit(operation);
        }

        public override void Visit(TamaCase @case) {
            this.offset += 1;
            base.Visit(@case);
        }
        #endregion
    }
}
