/*
 * Walks a compiled program depth first: each method, then each operation through its Dispatch call
 * so jumps and switches reach their own overloads, then each argument and switch case. Every
 * overload is virtual and the default ones call each other through the virtual methods, so a
 * subclass can override one step and the rest of the walk still passes through it.
 */
using Melbenex.Tama.Vmid5;

namespace Melbenex.Tama.Compiler {
    /// <summary>
    /// A starting point for <see cref="ITamaVisitor"/> implementations.
    /// </summary>
    class BaseTamaTraverser : ITamaVisitor {

        #region Fields

        /// <summary>
        /// When true, jumps and switches are also handled as plain operations, so their opcode and
        /// arguments go through Visit(TamaOperation); when false, a subclass must do that itself or
        /// nothing of a jump is visited.
        /// </summary>
        readonly bool visitBaseClasses;
        #endregion

        #region Constructors

        /// <summary>
        /// A simple constructor that initializes the object with the given value.
        /// </summary>
        /// <param name="visitBaseClasses"> A value indicating whether base classes should also be visited.</param>
        internal BaseTamaTraverser(bool visitBaseClasses) {
            this.visitBaseClasses = visitBaseClasses;
        }
        #endregion

        #region ITamaVisitor Members

        public virtual void Visit(TamaProgram program) {
            foreach (TamaMethod method in program.Methods) {
                this.Visit(method);
            }
        }

        public virtual void Visit(TamaMethod method) {
            foreach (TamaOperation operation in method.Operations) {
                operation.Dispatch(this);
            }
        }

        public virtual void Visit(TamaOperation operation) {
            foreach (ITamaArgument argument in operation.Arguments) {
                this.Visit(argument);
            }
        }

        public virtual void Visit(TamaJump jump) {
            if (this.visitBaseClasses) {
                // The cast selects the operation overload, which is virtual, so a subclass
                // override runs here as well.
                Visit((TamaOperation)jump);
            }
        }

        public virtual void Visit(TamaSwitch @switch) {
            if (this.visitBaseClasses) {
                Visit((TamaOperation)@switch);
            }
            foreach (TamaCase tamaCase in @switch.JumpTable) {
                this.Visit(tamaCase);
            }
        }

        public virtual void Visit(TamaCase @case) {
        }

        public virtual void Visit(ITamaArgument argument) {
        }
        #endregion
    }
}
