/*
 * Writes a readable listing of a linked program. It starts with '#' header lines holding the
 * program data and entry points, then the precautionary halt at offset 0. Each method gets a blank
 * line and its signature, and each operation a line with its offset, opcode name, up to three
 * argument columns and its comment. A switch also gets a line with its case target offsets in
 * parentheses.
 */
using System;
using System.IO;
using Melbenex.Tama.Vmid5;
using Melbenex.Tama.Vmid5.Compiler;

namespace Melbenex.Tama.Compiler {

    /// <summary>
    /// Writes a commented assembly file in textual form.
    /// </summary>
    sealed class TextEmitter : BaseTamaTraverser {

        #region Constants

        const Char COMMENT_CHAR = '#';
        #endregion

        #region Fields

        readonly TextWriter writer;

        /// <summary>
        /// Counts the arguments printed for the current operation, so the empty columns can be
        /// padded.
        /// </summary>
        int argumentCount;
        #endregion

        #region Constructors

        /// <summary>
        /// Base handling of jumps and switches is off because the overloads below print them as
        /// operations themselves. With it on, each would be printed twice.
        /// </summary>
        public TextEmitter(TextWriter writer) : base(false) {
            if (writer == null) {
                throw new ArgumentNullException("writer");
            }
            this.writer = writer;
        }
        #endregion

        #region Methods

        void EmitWord(uint word) {
            // Each word takes 13 characters: "0x", eight hex digits and padding, e.g. 26 gives
            // "0x0000001a" followed by three spaces.
            this.writer.Write("0x{0,-11:x8}", word);
        }
        #endregion

        #region TamaCompilerVisitor Members

        public override void Visit(TamaProgram program) {
            this.writer.WriteLine("{0} Tama assembly file", COMMENT_CHAR);
            this.writer.WriteLine("{0} Target virtual machine (VMID): 0x{1:x8}", COMMENT_CHAR, program.VirtualMachineID);
            this.writer.WriteLine("{0} Source: {1}", COMMENT_CHAR, program.Source);
            // This uses local time, so listings of the same program differ between runs.
            this.writer.WriteLine("{0} Compile time: {1}", COMMENT_CHAR, DateTime.Now);
            this.writer.WriteLine("{0} Target register layout (RLID): 0x{1:x8}", COMMENT_CHAR, program.RegisterLayoutID);
            this.writer.WriteLine("{0} Space for static fields: 0x{1:x8}", COMMENT_CHAR, program.StaticFieldSize);
            this.writer.WriteLine("{0} Maximal stack size: 0x{1:x8}", COMMENT_CHAR, program.MaximalStackSize);
            // Missing init and task methods show the halt offset and a stack size of 0, as in the
            // binary header.
            this.writer.WriteLine("{0} Init entry point                 : 0x{1:x8} (local stack size = 0x{2:x8})", COMMENT_CHAR, program.InitMethod == null ? Linker.CodeStartOffset : program.InitMethod.Operations[0].Offset, program.InitMethod == null ? 0 : program.InitMethod.LocalStackSize);
            foreach (Task task in Linker.Tasks) {
                this.writer.WriteLine("{0} Task entry point {1,-16}: 0x{2:x8} (local stack size = 0x{3:x8})", COMMENT_CHAR, task, program.Tasks.ContainsKey(task) ? program.Tasks[task].Operations[0].Offset : Linker.CodeStartOffset, program.Tasks.ContainsKey(task) ? program.Tasks[task].LocalStackSize : 0);
            }

            TamaOperation haltOperation = new TamaOperation(null, TamaOperationCode.Halt, "precautious halt");
            haltOperation.Offset = Linker.CodeStartOffset;
            Visit(haltOperation);

            base.Visit(program);
        }

        public override void Visit(TamaMethod method) {
            this.writer.WriteLine();
            this.writer.WriteLine("{0} Method {1}", COMMENT_CHAR, method.Signature);
            base.Visit(method);
        }

        public override void Visit(TamaOperation operation) {
            this.writer.Write("0x{0,-11:x8}", operation.Offset);
            // Underscores in the attributed opcode name are shown as dots, in a 10-character
            // column.
            this.writer.Write("{0,-10}", operation.OpCode.ToString().Replace('_', '.'));

            this.argumentCount = 0;
            base.Visit(operation);

            // Each missing column is padded to 13 characters so the comments line up. An operation
            // with three or more arguments gets no padding.
            while (this.argumentCount < TamaOperation.MAX_ARGUMENT_COUNT) {
                this.writer.Write("{0,-13}", ' ');
                this.argumentCount++;
            }

            this.writer.WriteLine("{0} {1}", COMMENT_CHAR, operation.Comment);
        }

        public override void Visit(TamaJump jump) {
            Visit((TamaOperation)jump);
            base.Visit(jump);
        }

        public override void Visit(TamaSwitch @switch) {
            Visit((TamaOperation)@switch);
            // The jump table goes on its own line after the switch's operation line, which already
            // shows the case count as its argument.
            this.writer.Write("      (   ");
            base.Visit(@switch);
            this.writer.WriteLine(")");
        }

        public override void Visit(TamaCase @case) {
            EmitWord(@case.Target.Offset);
        }

        public override void Visit(ITamaArgument argument) {
            EmitWord(argument.Value);
            this.argumentCount++;
            base.Visit(argument);
        }
        #endregion
    }
}
