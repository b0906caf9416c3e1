/*
 * A switch operation whose single argument is itself, valued as the number of cases, followed by
 * its jump table. Its encoded form is the opcode, the case count and one target offset per case.
 * Each TamaCase is a reference resolved like a jump, but it is not an argument, so the traversers
 * visit the cases separately.
 */
using System;
using Microsoft.Cci;
using System.Collections.Generic;
using Melbenex.Tama.Vmid5.Compiler;

namespace Melbenex.Tama.Compiler {

    /// <summary>
    /// A TAMA switch operation with its jump table.
    /// </summary>
    sealed class TamaSwitch : TamaOperation, ITamaArgument {

        #region Fields

        readonly IList<TamaCase> jumpTable = new List<TamaCase>();
        #endregion

        #region Constructors

        public TamaSwitch(ILocation ilSource) : base(ilSource, TamaOperationCode.Switch, "switch table") {
            Arguments.Add(this);
        }
        #endregion

        #region Properties

        public IList<TamaCase> JumpTable {
            get { return this.jumpTable; }
        }

        public override void Dispatch(ITamaVisitor visitor) {
            visitor.Visit(this);
        }
        #endregion

        #region ITamaArgument Members

        UInt32 ITamaArgument.Value {
            get { return (UInt32)JumpTable.Count; }
        }
        #endregion
    }

    sealed class TamaCase : ITamaOperationReference {

        readonly ILocation ilSource;

        #region ITamaOperationReference

        public TamaOperation Target { get; set; }

        public Microsoft.Cci.ILocation ILSource {
            get { return this.ilSource; }
        }
        #endregion

        public TamaCase(ILocation ilSource) {
            this.ilSource = ilSource;
        }
    }
}
