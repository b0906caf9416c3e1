/*
 * One TAMA instruction: an opcode, a comment for the text listing, its argument words, the IL
 * location it came from, the word offset the Linker assigns, and the references that jump to it.
 * Immediate values are wrapped as fixed arguments. Jumps and switches add themselves as one more
 * argument whose value is computed when it is emitted.
 */
using System;
using System.Collections.Generic;
using Microsoft.Cci;
using Melbenex.Tama.Vmid5.Compiler;

namespace Melbenex.Tama.Compiler {

    /// <summary>
    /// A TAMA operation.
    /// </summary>
    class TamaOperation {

        #region Constants

        /// <summary>
        /// The maximum number of arguments per TAMA operations.
        /// </summary>
        internal const int MAX_ARGUMENT_COUNT = 3;
        #endregion

        #region Fields

        readonly TamaOperationCode operationCode;
        readonly string comment;
        readonly IList<ITamaArgument> arguments = new List<ITamaArgument>(3);
        /// <summary>
        /// Holds every reference bound by Assign. RemoveOperationAt uses it to rebind them, and the
        /// Optimizer checks it through HasReferences.
        /// </summary>
        readonly IList<ITamaOperationReference> sources = new List<ITamaOperationReference>();
        readonly ILocation ilSource;
        #endregion

        #region Constructors

        public TamaOperation(ILocation ilSource, TamaOperationCode operationCode, string comment, params uint[] arguments) {
            this.ilSource = ilSource;
            this.operationCode = operationCode;
            this.comment = comment;
            Array.ForEach(arguments, argument => this.arguments.Add(new ImmutableTamaArgument(argument)));
        }
        #endregion

        #region Properties

        public TamaOperationCode OperationCode {
            get { return this.operationCode; }
        }

        /// <summary>
        /// The attributed opcode name.
        /// </summary>
        /// <value>The name of the opcode within the VMC file.</value>
        public string OpCode {
            get {
                // Reads the OperationCodeAttribute on this opcode's enum field. An opcode without
                // that attribute makes the [0] index throw.
                return ((OperationCodeAttribute)(typeof(TamaOperationCode).GetField(this.OperationCode.ToString()).GetCustomAttributes(typeof(OperationCodeAttribute), true)[0])).Name;
            }
        }

        public IList<ITamaArgument> Arguments {
            get { return this.arguments; }
        }

        public string Comment {
            get { return this.comment; }
        }

        public uint Offset { get; internal set; }

        public IEnumerable<ITamaOperationReference> Sources {
            get { return this.sources; }
        }

        public bool HasReferences {
            get { return this.sources.Count > 0; }
        }

        public ILocation ILSource {
            get { return this.ilSource; }
        }
        #endregion

        #region Methods

        public void Assign(ITamaOperationReference reference) {
            // Both sides are set, so offsets can be read through Target and the operation can
            // later rebind its sources.
            reference.Target = this;
            this.sources.Add(reference);
        }

        public virtual void Dispatch(ITamaVisitor visitor) {
            // Subclasses override this so the visitor's overload for their own type is chosen.
            visitor.Visit(this);
        }
        #endregion
    }
}
