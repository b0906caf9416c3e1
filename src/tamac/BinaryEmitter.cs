/*
 * Serializes a linked program into a binary assembly: a fixed header of words, a halt word at
 * offset zero, every operation as its opcode word followed by one word per argument, then an MD5
 * digest. Every offset it writes comes from the Linker, which must have visited the same program
 * first. Both count one word per opcode, argument and switch case, so the positions agree.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using Melbenex.Tama.Vmid5;
using Melbenex.Tama.Vmid5.Compiler;

namespace Melbenex.Tama.Compiler {

    /// <summary>
    /// Writes the actual binary code.
    /// </summary>
    sealed class BinaryEmitter : BaseTamaTraverser {

        #region Constants

        /// <summary>
        /// The magic number at the start of a binary assembly.
        /// </summary>
        internal const int TAMA = 0x616D6154;
        #endregion

        #region Fields

        readonly BinaryWriter writer;
        #endregion

        #region Constructors

        public BinaryEmitter(BinaryWriter writer) : base(true) {
            if (writer == null) {
                throw new ArgumentNullException("writer");
            }
            this.writer = writer;
        }
        #endregion

        #region TamaCompilerVisitor Members

        public override void Visit(TamaProgram program) {
            writer.Write(TAMA);
            writer.Write(program.VirtualMachineID);
            writer.Write(program.RegisterLayoutID);
            writer.Write(program.StaticFieldSize);
            writer.Write(program.MaximalStackSize);
            // An entry point is the offset of the method's first operation plus the method's local
            // stack size. A missing init method points at the halt at CodeStartOffset with a stack
            // size of 0.
            if (program.InitMethod != null) {
                writer.Write(program.InitMethod.Operations[0].Offset);
                writer.Write(program.InitMethod.LocalStackSize);
            } else {
                writer.Write(Linker.CodeStartOffset);
                writer.Write((uint)0);
            }
            // There is one pair per Task enum value, in the order of Linker.Tasks, so the header
            // has the same size whichever tasks the program defines. A missing task falls back to
            // the halt, as above.
            foreach (Task task in Linker.Tasks) {
                if (program.Tasks.ContainsKey(task)) {
                    writer.Write(program.Tasks[task].Operations[0].Offset);
                    writer.Write(program.Tasks[task].LocalStackSize);
                } else {
                    writer.Write(Linker.CodeStartOffset);
                    writer.Write((uint)0);
                }
            }

            //Unconditional write a halt command at the beginning. In Tama there is no concept about a default task,
            //so whenever we don't have a particular task, we want the virtual process to stop.
            TamaOperation haltOperation = new TamaOperation(null, TamaOperationCode.Halt, "precautious halt");
            haltOperation.Offset = Linker.CodeStartOffset;
            // Only the halt opcode word is written, because the operation has no arguments. It
            // fills the word the Linker leaves free at offset 0.
            Visit(haltOperation);

            base.Visit(program);

            // Flushing first puts all buffered bytes in the stream. The digest then covers
            // everything in the base stream from position 0, so the stream must be readable and
            // seekable and hold nothing before the header. ComputeHash reads to the end, so the
            // 16-byte digest is appended after the code.
            using (var messageDigest = new MD5CryptoServiceProvider()) {
                messageDigest.Initialize();
                writer.Flush();
                writer.BaseStream.Seek(0, SeekOrigin.Begin);
                writer.Write(messageDigest.ComputeHash(writer.BaseStream));
            }
        }

        public override void Visit(TamaOperation operation) {
            writer.Write((uint)operation.OperationCode);
            base.Visit(operation);
        }

        public override void Visit(TamaCase @case) {
            // A case adds only its target's offset. The case count was already written as the
            // switch's own argument.
            writer.Write(@case.Target.Offset);
            base.Visit(@case);
        }

        public override void Visit(ITamaArgument argument) {
            writer.Write(argument.Value);
            base.Visit(argument);
        }
        #endregion
    }
}
