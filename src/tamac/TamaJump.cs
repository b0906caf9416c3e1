/*
 * A jump operation that appends itself as its last argument, so its encoded form is the opcode,
 * any immediate arguments, then the target's offset. Target is set through TamaOperation.Assign
 * once the IL target is resolved; until then the argument reads as 0. Dispatch routes it to the
 * visitors' jump overload.
 */
using System;
using Microsoft.Cci;
using Melbenex.Tama.Vmid5.Compiler;

namespace Melbenex.Tama.Compiler {

    /// <summary>
    /// A TAMA jump instruction whose target can be resolved during assembly.
    /// </summary>
    sealed class TamaJump : TamaOperation, ITamaOperationReference, ITamaArgument {

        #region Constructors

        public TamaJump(ILocation ilSource, TamaOperationCode operationCode, string comment, params UInt32[] arguments)
            : base(ilSource, operationCode, comment, arguments) {
            Arguments.Add(this);
        }
        #endregion

        #region ITamaOperationReference Members

        public TamaOperation Target { get; set; }
        #endregion

        #region ITamaArgument Members

        UInt32 ITamaArgument.Value {
            get {
                if (Target != null) {
                    return Target.Offset;
                } else {
                    return 0;
                }
            }
        }

        public override void Dispatch(ITamaVisitor visitor) {
            visitor.Visit(this);
        }
        #endregion
    }
}
