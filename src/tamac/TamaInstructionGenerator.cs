/*
 * Collects the operations of one TAMA program while IL is translated, then writes it out.
 * ChangeProgram must come first and resets all state. PushMethod and PopMethod bracket each
 * method, and the Emit methods between them append to the innermost pushed method. Jump and switch
 * targets are given as IL locations: backward targets are bound at once, forward ones once an
 * operation for that location is emitted. The writer overload of Emit then checks the program,
 * optionally removes skips, computes offsets and writes the outputs.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using Microsoft.Cci;
using Melbenex.Tama.Compiler.Errors;
using Melbenex.Tama.Vmid5;
using Melbenex.Tama.Vmid5.Compiler;

namespace Melbenex.Tama.Compiler {

    /// <summary>
    /// Provides a mechanism to create TAMA assemblies.
    /// </summary>
    class TamaInstructionGenerator {

        #region Fields

        static readonly LocationComparer locationComparer = new LocationComparer();
        readonly ITamaHost host;

        TamaProgram currentProgram;
        /// <summary>
        /// Holds references whose target IL location has no operation yet, grouped by that
        /// location. Anything still here at output time is reported as unresolved.
        /// </summary>
        readonly Dictionary<ILocation, ICollection<ITamaOperationReference>> forwardOperations = new Dictionary<ILocation, ICollection<ITamaOperationReference>>(locationComparer);
        /// <summary>
        /// Holds the first operation emitted for each IL location. Later operations with the same
        /// location are not entered, so jumps to that location land on the first one.
        /// </summary>
        readonly Dictionary<ILocation, TamaOperation> operations = new Dictionary<ILocation, TamaOperation>(locationComparer);
        /// <summary>
        /// A method may be pushed while another is open; operations always go to the top one.
        /// </summary>
        readonly Stack<TamaMethod> methodStack = new Stack<TamaMethod>(4);

        #endregion

        #region Constructors

        public TamaInstructionGenerator(ITamaHost host) {
            if (host == null) {
                throw new ArgumentNullException("host");
            }
            this.host = host;
        }
        #endregion

        #region internal Methods

        /// <summary>
        /// Whether an error (not a warning) was reported for the current program, which then gets no output.
        /// </summary>
        internal bool ErrorsReported { get; private set; }

        void ReportError(ILocation location, ErrorCode errorCode, params Object[] args) {
            var message = new TamaCompilerErrorMessage(host.SourceLocationProvider, this, new ILocation[] { location }, errorCode, args);
            // Only errors set the flag, and it stays set until ChangeProgram clears it.
            ErrorsReported |= !message.IsWarning;
            host.ReportError(message);
        }

        void RegisterJump(ITamaOperationReference source, ILocation target) {
            Debug.Assert(target != null, "Target may not be null");

            // A target that is already emitted is bound now. Otherwise the reference waits in
            // forwardOperations until Emit sees an operation for that location.
            if (operations.ContainsKey(target)) {
                operations[target].Assign(source);
            } else {
                if (!forwardOperations.ContainsKey(target)) {
                    forwardOperations[target] = new List<ITamaOperationReference>();
                }
                forwardOperations[target].Add(source);
            }
        }

        /// <summary>
        /// Creates a new method with the specified information as id.
        /// </summary>
        /// <param name="method"></param>
        /// <param name="task"></param>
        internal void PushMethod(IMethodDefinition method, Task? task) {
            string signature = MemberHelper.GetMethodSignature(method, NameFormattingOptions.None);
            var currentMethod = new TamaMethod(signature);

            // The method is pushed and added before the checks below, so a rejected duplicate
            // still keeps PushMethod and PopMethod paired.
            methodStack.Push(currentMethod);
            currentProgram.Methods.Add(currentMethod);

            // A static constructor becomes the init method and is not registered as a task, even
            // when a task is given.
            if (method.IsStaticConstructor) {
                currentProgram.InitMethod = currentMethod;
                return;
            }

            if (task.HasValue) {
                // The first method for a task is kept. A second one is reported and stays in the
                // program without an entry point.
                if (currentProgram.Tasks.ContainsKey(task.Value)) {
                    ReportError(method.Locations.FirstOrDefault(), ErrorCode.TaskDefinedMultipleTimes, task.Value);
                    return;
                }
                currentProgram.Tasks[task.Value] = currentMethod;
            }
        }

        internal void PopMethod(uint localStackSize) {
            TamaMethod method = this.methodStack.Pop();
            method.LocalStackSize = localStackSize;
        }

        /// <summary>
        /// Creates a new program.
        /// </summary>
        internal void ChangeProgram(string sourceLocation) {
            // Clearing the location maps stops references from one program resolving to operations
            // of another.
            this.forwardOperations.Clear();
            this.operations.Clear();
            this.methodStack.Clear();
            this.ErrorsReported = false;
            this.currentProgram = new TamaProgram(sourceLocation, this.host.Vmid);
        }

        /// <summary>
        /// Adds the id of the register layout and the register alignment.
        /// </summary>
        internal void DefineRegisterLayout(ILocation location, uint registerLayoutID, int alignment) {
            // An ID of 0 means no layout yet. The first non-zero ID wins along with its alignment,
            // repeats of the same ID are accepted, and later alignments are ignored.
            if (currentProgram.RegisterLayoutID == 0) {
                currentProgram.RegisterLayoutID = registerLayoutID;
                currentProgram.RegisterAlignment = alignment;
                return;
            }

            if (currentProgram.RegisterLayoutID != registerLayoutID) {
                ReportError(location, ErrorCode.MultipleRegisterLayouts);
            }
        }

        /// <summary>
        /// Adds the size of a static field to the program.
        /// </summary>
        internal uint AddStaticField(uint size) {
            // Returns the offset before the space grows, e.g. sizes 2 then 3 get offsets 0 and 2
            // and leave StaticFieldSize at 5.
            uint offset = this.currentProgram.StaticFieldSize;
            this.currentProgram.StaticFieldSize += size;
            return offset;
        }

        /// <summary>
        /// Reports the maximal stack per task to the program (the global maximum is computed).
        /// </summary>
        /// <param name="maximalStackSize">Maximal stack size in bytes.</param>
        internal void ReportMaxStackFromTask(uint maximalStackSize) {
            this.currentProgram.MaximalStackSize = System.Math.Max(this.currentProgram.MaximalStackSize, maximalStackSize);
        }

        internal void Emit(TamaOperation operation) {
            // Peek throws when no method is pushed, so emitting needs an open PushMethod.
            this.methodStack.Peek().Operations.Add(operation);

            ILocation ilLocation = operation.ILSource;
            // An operation without an IL source can neither be a jump target nor resolve pending
            // references.
            if (operation.ILSource != null && !this.operations.ContainsKey(ilLocation)) {
                this.operations[ilLocation] = operation;
                if (this.forwardOperations.ContainsKey(ilLocation)) {
                    foreach (ITamaOperationReference reference in this.forwardOperations[ilLocation]) {
                        operation.Assign(reference);
                    }
                    // Removing the resolved entry lets the output step treat whatever remains in
                    // forwardOperations as unresolved.
                    this.forwardOperations.Remove(ilLocation);
                }
            }
        }

        /// <summary>
        /// Adds an operation with the specified information.
        /// </summary>
        /// <param name="opcode"></param>
        /// <param name="ilLocation"></param>
        /// <param name="arguments"></param>
        /// <param name="comment"></param>
        internal void Emit(TamaOperationCode opcode, ILocation ilLocation, string comment, params uint[] arguments) {
            // Opcodes whose low 16 bits exceed 117 are reported when the register alignment is
            // below 8, which includes 0 while no layout is defined. The operation is still added
            // after the error.
            if (((int)opcode & 0xFFFF) > 117 && this.currentProgram.RegisterAlignment < 8) {
                this.ReportError(ilLocation, ErrorCode.UnsupportedWidth);
            }
            this.Emit(new TamaOperation(ilLocation, opcode, comment, arguments));
        }

        /// <summary>
        /// Adds a jump operation with the specified information.
        /// </summary>
        /// <param name="opcode"></param>
        /// <param name="ilLocation"></param>
        /// <param name="target"></param>
        /// <param name="arguments"></param>
        /// <param name="comment"></param>
        internal void EmitJump(TamaOperationCode opcode, ILocation ilLocation, ILocation target, string comment, params uint[] arguments) {
            TamaJump operation = new TamaJump(ilLocation, opcode, comment, arguments);
            // Because the jump is emitted before its target is registered, a jump that targets its
            // own IL location, and is the first operation there, resolves to itself.
            this.Emit(operation);
            this.RegisterJump(operation, target);
        }

        /// <summary>
        /// Adds a switch operation with the specified information.
        /// </summary>
        /// <param name="location"></param>
        /// <param name="targets"></param>
        internal void EmitSwitch(ILocation location, params ILocation[] targets) {
            TamaSwitch operation = new TamaSwitch(location);
            this.Emit(operation);

            // There is one case per target, in the given order, each resolved like a jump. An
            // empty target list gives a switch with a count of 0.
            for (int i = 0; i < targets.Length; i++) {
                ILocation target = targets[i];
                TamaCase reference = new TamaCase(target);
                operation.JumpTable.Add(reference);
                this.RegisterJump(reference, target);
            }
        }
        #endregion

        #region Public Methods

        public void Emit(TextWriter textWriter, BinaryWriter binaryWriter) {

            // Without a register layout nothing is written. The error points at the first
            // operation of the first method, or at no location when there are no methods.
            if (currentProgram.RegisterLayoutID == 0) {
                ILocation sourceLine = currentProgram.Methods.Count == 0 ? null : currentProgram.Methods.First().Operations.First().ILSource;
                ReportError(sourceLine, ErrorCode.RegisterNotReferenced);
                return;
            }
            // Each pending reference is reported separately, and no output is produced while any
            // remain.
            if (this.forwardOperations.Count > 0) {
                foreach (ICollection<ITamaOperationReference> references in this.forwardOperations.Values) {
                    foreach (ITamaOperationReference reference in references) {
                        ReportError(reference.ILSource, ErrorCode.UnresolvedCall, '?');
                    }
                }
                return;
            }
            // Skips are removed before linking, so the offsets match the final operation list. The
            // Linker must run before either emitter, since both read those offsets.
            if (this.host.Optimize) {
                new Optimizer().Visit(this.currentProgram);
            }
            new Linker().Visit(this.currentProgram);
            // Either writer may be null to skip that output.
            if (textWriter != null) {
                new TextEmitter(textWriter).Visit(this.currentProgram);
            }
            if (binaryWriter != null) {
                new BinaryEmitter(binaryWriter).Visit(this.currentProgram);
            }
        }

        #endregion
    }
}
