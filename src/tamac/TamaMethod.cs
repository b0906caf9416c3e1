/*
 * Holds a method's operations in emission order, with its signature and local stack size. The
 * Optimizer edits the list, and the emitters take the first operation's offset as the entry point.
 */
using System.Collections.Generic;

namespace Melbenex.Tama.Compiler {

    /// <summary>
    /// A compiled TAMA method.
    /// </summary>
    sealed class TamaMethod {

        #region Fields

        readonly string signature;
        readonly IList<TamaOperation> operations = new List<TamaOperation>(10);
        #endregion

        #region Constructors

        public TamaMethod(string signature) {
            this.signature = signature;
        }
        #endregion

        #region Properties

        public IList<TamaOperation> Operations {
            get { return this.operations; }
        }

        public string Signature {
            get { return this.signature; }
        }

        public uint LocalStackSize { get; set; }
        #endregion

        #region Methods

        public void RemoveOperationAt(int operationIndex) {
            TamaOperation operation = Operations[operationIndex];
            Operations.RemoveAt(operationIndex);
            // References to the removed operation move to the one that follows it, now at the same
            // index, so a jump to a removed skip lands on the next instruction. Removing the last
            // operation while it still has references throws, because no operation follows it.
            foreach (ITamaOperationReference source in operation.Sources) {
                Operations[operationIndex].Assign(source);
            }
        }
        #endregion
    }
}
