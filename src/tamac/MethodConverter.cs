/*
 * Translates one MSIL method body into Tama bytecode. It also converts every method it calls that
 * is neither built in nor already converted, each through its own nested MethodConverter started
 * from GetCalleeInfo. All the work happens inside the constructor. The StackSimulator walks the
 * method first, so that Visit(IOperation) can read the simulated operand types and any substitute
 * prepared for each location. This traverser then walks the method again: Visit(IMethodDefinition)
 * lays out a frame of an optional this word, the parameters and the locals, and each operation is
 * turned into generator emissions chosen by operand type and by size in 4-byte words. Callers read
 * LocalsSize, LocalsOnlySize, MaximalStackSize and MethodLocation from a finished converter to
 * emit call and allocation instructions.
 */
namespace Melbenex.Tama.Compiler {
	using System;
	using System.Collections.Generic;
	using System.Diagnostics.CodeAnalysis;
	using System.Globalization;
	using System.Linq;
	using System.Text.RegularExpressions;
	using Microsoft.Cci;
	using Melbenex.Tama.Vmid5;
	using Melbenex.Tama.Vmid5.Compiler;

	/// <summary>
	/// Provides conversion of a method body from MSIL to Tama bytecode.
	/// </summary>
	sealed class MethodConverter : BaseMetadataTraverser {

		/// <summary>
		/// Provides services shared for Tama Object Module generation.
		/// </summary>
		readonly MsilToTamaConverter programConverter;
		/// <summary>
		/// Handles code emission to a method.
		/// </summary>
		readonly TamaInstructionGenerator generator;
		/// <summary>
		/// Provides simulation of the evaluation stack at every operation.
		/// </summary>
		readonly StackSimulator stackSimulator;
		/// <summary>
		/// The known underlying types needed.
		/// </summary>
		readonly ITamaPlatformType types;
		/// <summary>
		/// Provides evaluation stack at the current operation.
		/// </summary>
		Stack<object> currentStack;
		/// <summary>
		/// Stores offset and size of the parameters.
		/// </summary>
		readonly IDictionary<IParameterDefinition, KeyValuePair<uint, uint>> parameters
			= new Dictionary<IParameterDefinition, KeyValuePair<uint, uint>>();
		/// <summary>
		/// Stores offset and size of locals. 
		/// </summary>
		readonly IDictionary<ILocalDefinition, KeyValuePair<uint, uint>> locals
			= new Dictionary<ILocalDefinition, KeyValuePair<uint, uint>>();
		/// <summary>
		/// Indicates whether the code is executed as entry point (and thus must not use return, which indicates task termination).
		/// </summary>
		readonly bool isEntryPoint;

		/// <summary>
		/// <see cref="IMethodDefinition"/> that represents the entry point of the body.
		/// </summary>
		readonly IMethodDefinition method;

		/// <summary>
		/// Creates a new method converter for the given entry point.
		/// </summary>
		/// <param name="programConverter">Bundles services shared for Tama Object Module generation,
		/// i.e. string constants.</param>
		/// <param name="methodReference">Contains the definition of the method to be converted.</param>
		/// <param name="isTamaTask">If <c>true</c>, the method is a TAMA task and thus <see cref="generator"/>
		/// will generate a HALT instruction instead of RET. If <c>false</c> the method is a routine together with
		/// its callees.</param>
		public MethodConverter(MsilToTamaConverter programConverter, IMethodReference methodReference, bool isTamaTask) {
			this.programConverter = programConverter;
			// Works from the resolved definition so that parameters, locals, attributes and the
			// body are available; the reference passed in can come straight from a call site, as
			// GetCalleeInfo does.
			method = methodReference.ResolvedMethod;

			// Paired with the LeaveMethod call at the end of the constructor, so all conversion of
			// this method, including the nested callee conversions it starts, happens between the
			// two calls. The generator is fetched from programConverter only after this call.
			this.programConverter.VisitMethod(method);
			generator = this.programConverter.Generator;
			// The host's platform type is cast to ITamaPlatformType to reach the Tama-specific
			// known types, such as TamaBuiltInMethodAttribute and the integer and float system
			// types; a platform type without that interface makes this cast throw
			// InvalidCastException.
			types = (ITamaPlatformType)programConverter.Host.PlatformType;
			// Decides at each ret whether Halt or Return is emitted; converters created for
			// callees always pass false here.
			isEntryPoint = isTamaTask;
			// The simulator's stack states and substitutes must exist before Visit(method) below,
			// because Visit(IOperation) reads them through GetStackAt and TryGetSubstitute for
			// every operation.
			stackSimulator = new StackSimulator(this);

			((BaseMetadataTraverser)stackSimulator).Visit(method);
			// Callees are converted on demand during this walk, and ProcessCall raises
			// MaximalStackSize to the largest callee requirement. The constructor then adds this
			// method's simulated maximum, its local words and two spare words. For example, a
			// callee needing 10 words, a simulated maximum of 4 and 3 local words give 10 + 4 + 3
			// + 2 = 19.
			Visit(method);

			// add some space for operations which require temporary variables for their computation, such as define/swap
			MaximalStackSize += stackSimulator.MaxStackSize + LocalsOnlySize + 2;

			// tidy up
			this.programConverter.LeaveMethod(method, this);
		}

		/// <summary>
		/// Gets the <see cref="MsilToTamaConverter"/>.
		/// </summary>
		public MsilToTamaConverter ProgramConverter {
			get { return programConverter; }
		}

		/// <summary>
		/// The size of the parameters and the locals together.
		/// </summary>
		public uint LocalsSize { get; private set; }

		/// <summary>
		/// The size of the locals.
		/// </summary>
		public uint LocalsOnlySize { get; private set; }

		/// <summary>
		/// Gets the maximal stack size needed.
		/// </summary>
		public uint MaximalStackSize { get; private set; }

		/// <summary>
		/// Gets the location of the Tama code generated for the method.
		/// </summary>
		public ILocation MethodLocation { get; private set; }

		#region Method Body Analysis

		/// <summary>
		/// Turns a field's byte offset within its type into a word offset by dropping the two low
		/// bits. A field at byte 8 is word 2; an offset that is not a multiple of 4 is truncated,
		/// so byte 6 yields word 1.
		/// </summary>
		static uint GetFieldOffsetWithinType(IFieldDefinition field) {
			return MemberHelper.GetFieldOffset(field) >> 2;
		}

		/// <summary>
		/// MSIL branch operands are byte offsets. The simulator maps the offset carried by the
		/// branch at source to the target operation, and that operation's Location is what the
		/// generator uses as the jump target.
		/// </summary>
		ILocation GetTargetLocation(ILocation source, uint offset) {
			return stackSimulator.GetTargetOperation(source, offset).Location;
		}

		/// <summary>
		/// Pops one entry from the simulated stack of the current operation, so several calls
		/// within one operation walk down through the operands, top first. An empty stack, or an
		/// entry that is not an ITypeReference, gives a secondary IllegalMsil report and
		/// Dummy.TypeReference, so callers always receive a non-null type and carry on.
		/// </summary>
		ITypeReference PopEvalStack(ILocation location) {
			if (currentStack.Count > 0) {
				var type = currentStack.Pop() as ITypeReference;
				if (type != null) {
					return type;
				} else {
					ReportSecondaryError(location, Errors.ErrorCode.IllegalMsil);
				}
			} else {
				ReportSecondaryError(location, Errors.ErrorCode.IllegalMsil);
			}
			return Dummy.TypeReference;
		}

		/// <summary>
		/// This pops one operand type per dimension of the result table and looks up the CLR result
		/// kind. The first pop is the top of stack, so operandKinds[0] belongs to the last operand pushed.
		/// </summary>
		ClrOperandStackType Evaluate(ILocation location, Array table, out ITypeReference resultType) {
			// Rank is the number of operands popped, and the CLR stack kind of each popped operand
			// becomes one index into the table.
			var operandTypes = new ITypeReference[table.Rank];
			var operandKinds = new int[table.Rank];

			// read operands
			for (int i = 0; i < operandTypes.Length; i++) {
				operandTypes[i] = PopEvalStack(location);
				operandKinds[i] = (int)ClrHelper.ClrOperandStackTypeFor(operandTypes[i]);
			}

			// Looks up the result kind by the operand kinds. For example, two Int32 operands index
			// the Int32, Int32 cell, and whatever kind is stored there decides the result type
			// below.
			var operandType = (ClrOperandStackType)table.GetValue(operandKinds);
			switch (operandType) {
				case ClrOperandStackType.Int32:
					resultType = types.SystemInt32;
					break;
				case ClrOperandStackType.Int64:
					// Int64 results are reported as unsupported but still yield SystemInt64, so
					// the caller can continue.
					ReportError(location, Errors.ErrorCode.UnsupportedWidth);
					resultType = types.SystemInt64;
					break;
				case ClrOperandStackType.NativeInt:
					resultType = types.SystemIntPtr;
					break;
				case ClrOperandStackType.Reference:
					ReportError(location, Errors.ErrorCode.InternalError, "Operation not supported with reference types.");
					resultType = Dummy.TypeReference;
					break;
				case ClrOperandStackType.Float:
				case ClrOperandStackType.Pointer:
					// For Float and Pointer results, the result type is the deepest operand
					// popped, the one pushed first. A float32 plus float32 addition therefore
					// reports float32, and ProcessOperation chooses single or double precision
					// from that.
					resultType = operandTypes[operandTypes.Length - 1];
					break;
				default:
					ReportError(location, Errors.ErrorCode.IllegalMsil);
					resultType = Dummy.TypeReference;
					break;
			}

			return operandType;
		}

		TamaOperationCode GetBuiltInOperation(IMethodReference method) {
			// Skip doubles as the marker for an ordinary method: ProcessCall emits a real Call
			// whenever this value stays Skip.
			var operation = TamaOperationCode.Skip;

			foreach (var attribute in method.ResolvedMethod.Attributes) {
				// Only the first attribute whose type matches TamaBuiltInMethodAttribute counts.
				// Its first argument is a metadata constant whose value is cast straight to a
				// TamaOperationCode, and the loop stops there.
				if (TypeHelper.TypesAreEquivalent(attribute.Type, types.TamaBuiltInMethodAttribute)) {
					operation = (TamaOperationCode)((IMetadataConstant)attribute.Arguments.First()).Value;
					break;
				}
			}

			return operation;
		}

		#endregion

		#region Operation Emission Helpers

		/// <summary>
		/// Loads or stores a parameter through the frame slot recorded in parameters by
		/// Visit(IParameterDefinition). The comment text carries the index, name and type, with a
		/// trailing * for by-reference parameters.
		/// </summary>
		void EmitParam(IOperation operation, bool store) {
			var param = operation.Value as IParameterDefinition;
			// A missing parameter definition is accepted only for ldarg.0 in an instance method,
			// which loads frame word 0, the word Visit(IMethodDefinition) reserves ahead of the
			// parameters.
			if (param == null) {
				// The 0th argument of instance methods is represented as ldarg.0 or 'this'
				// therefore uniformly handling this case only here is correct.
				if (operation.OperationCode == OperationCode.Ldarg_0 && !method.IsStatic) {
					generator.Emit(
						TamaOperationCode.LoadLocal,
						operation.Location,
						"load this : " + GetName(method.ContainingType),
						0);
				} else {
					ReportError(operation.Location, Errors.ErrorCode.InternalError, "Parameter definition not present.");
					return;
				}
			} else {
				var op = store ? "store" : "load";
				var comment = String.Format(
					CultureInfo.InvariantCulture,
					"{0} {1}th argument {2} : {3}{4}",
					op,
					param.Index,
					param.Name,
					GetName(param.Type),
					param.IsByReference ? "*" : String.Empty);
				var code8 = store ? TamaOperationCode.StoreLocal : TamaOperationCode.LoadLocal;
				var code = store ? TamaOperationCode.StoreLocalSized : TamaOperationCode.LoadLocalSized;
				uint paramOffset, paramSize;
				GetOffsetAndSizeOf(param, out paramOffset, out paramSize);
				// One-word parameters use the short form, which carries only the offset. Every
				// other size, including 0 from a failed lookup, uses the sized form with the size
				// before the offset; an 8-byte struct parameter at offset 2 emits the sized code
				// with 2, 2.
				if (paramSize == 1) {
					generator.Emit(code8, operation.Location, comment, paramOffset);
				} else {
					generator.Emit(code, operation.Location, comment, paramSize, paramOffset);
				}
			}
		}

		/// <summary>
		/// Uses the same scheme as EmitParam but for locals, whose slots follow all parameter words
		/// in the frame. The source name from the host's SourceLocationProvider goes only into the
		/// comment text; isTemp is not consulted.
		/// </summary>
		void EmitLocal(IOperation operation, bool store) {
			var local = (ILocalDefinition)operation.Value;

			// Do not use support locations as the source is different from the IL code.
			bool isTemp;
			var localName = programConverter.Host.SourceLocationProvider.GetSourceNameFor(local, out isTemp);

			var op = store ? "store" : "load";
			var comment = String.Format(
				CultureInfo.InvariantCulture, 
				"{0} local variable {1} : {2}{3}",
				op,
				localName,
				GetName(local.Type), local.IsReference ? "*" : String.Empty);
			var code8 = store ? TamaOperationCode.StoreLocal : TamaOperationCode.LoadLocal;
			var code = store ? TamaOperationCode.StoreLocalSized : TamaOperationCode.LoadLocalSized;
			uint localOffset, localSize;
			GetOffsetAndSizeOf(local, out localOffset, out localSize);
			// A one-word local uses the short code. A 12-byte struct local is 3 words and takes
			// the sized code with 3 and its offset.
			if (localSize == 1) {
				generator.Emit(code8, operation.Location, comment, localOffset);
			} else {
				generator.Emit(code, operation.Location, comment, localSize, localOffset);
			}
		}

		/// <summary>
		/// Emits the Tama operation for an indirect load operation.
		/// </summary>
		void EmitLoadIndirect(IOperation operation, ITypeReference type, TamaOperationCode tamaOperationCode) {
			// The type argument only feeds the comment text. The code emitted is whatever the
			// caller chose: plain LoadIndirect for most widths, LoadDoubleIndirect for double.
			generator.Emit(
				tamaOperationCode,
				operation.Location,
				"load value at address : " + GetName(type));
		}

		/// <summary>
		/// Emits the Tama operation for an indirect load operation.
		/// </summary>
		void EmitLoadIndirect(IOperation operation, ITypeReference type) {
			EmitLoadIndirect(operation, type, TamaOperationCode.LoadIndirect);
		}

		/// <summary>
		/// Emits the Tama operation for an indirect store operation.
		/// </summary>
		void EmitStoreIndirect(IOperation operation, ITypeReference type, TamaOperationCode tamaOperationCode) {
			// As with loads, the type only names the stored value in the comment;
			// StoreDoubleIndirect is passed in for doubles.
			generator.Emit(
				tamaOperationCode,
				operation.Location,
				"store value at address : " + GetName(type));
		}

		/// <summary>
		/// Emits the Tama operation for an indirect store operation.
		/// </summary>
		void EmitStoreIndirect(IOperation operation, ITypeReference type) {
			EmitStoreIndirect(operation, type, TamaOperationCode.StoreIndirect);
		}

		/// <summary>
		/// Emits a jump to the operation at the MSIL target offset held in operation.Value. No
		/// operand is popped here; callers that pick a code from an operand type pop it themselves
		/// first.
		/// </summary>
		void EmitBranch(IOperation operation, TamaOperationCode tamaOperationCode, string comment) {
			generator.EmitJump(tamaOperationCode, operation.Location,
				GetTargetLocation(operation.Location, (uint)operation.Value), comment);
		}

		TamaOperationCode ChooseCodeFromOperandType(
			IOperation operation,
			TamaOperationCode tamaOperationCode,
			TamaOperationCode tamaOperationDoubleCode) {
			// Pops the top operand and picks the double variant only when that operand is exactly
			// float64; any other type, float32 included, takes the first code.
			ITypeReference type = PopEvalStack(operation.Location);
			return TypeHelper.TypesAreEquivalent(type, types.SystemFloat64) ? tamaOperationDoubleCode : tamaOperationCode;
		}

		/// <summary>
		/// Used for beq and bne.un, whose Tama codes come only in a word form and a double form.
		/// </summary>
		void EmitBranch(IOperation operation, TamaOperationCode tamaOperationCode, TamaOperationCode tamaOperationDoubleCode, string comment) {
			TamaOperationCode code = ChooseCodeFromOperandType(operation, tamaOperationCode, tamaOperationDoubleCode);
			EmitBranch(operation, code, comment);
		}

		/// <summary>
		/// Emits the Tama operation for an comparison.
		/// </summary>
		void ProcessComparison(
			IOperation operation,
			TamaOperationCode intOpcode,
			TamaOperationCode floatOpcode,
			TamaOperationCode doubleOpcode,
			string comment,
			bool isBranch) {
			// Only the top operand decides the form; the second operand is not inspected. Int32,
			// native int, reference and pointer operands all use intOpcode, and the caller passes
			// a signed or unsigned integer code to match the MSIL opcode.
			var operand1Type = PopEvalStack(operation.Location);
			var resultClrOperandType = ClrHelper.ClrOperandStackTypeFor(operand1Type);
			switch (resultClrOperandType) {
				case ClrOperandStackType.Int32:
				case ClrOperandStackType.NativeInt:
				case ClrOperandStackType.Reference:
				case ClrOperandStackType.Pointer:
					if (isBranch) {
						EmitBranch(operation, intOpcode, comment);
					} else {
						generator.Emit(intOpcode, operation.Location, comment);
					}
					break;
				case ClrOperandStackType.Float: {
					// A float32 operand selects floatOpcode; any other type of the Float kind
					// selects doubleOpcode.
					TamaOperationCode code = TypeHelper.TypesAreEquivalent(operand1Type, types.SystemFloat32)
						? floatOpcode : doubleOpcode;
					if (isBranch) {
						EmitBranch(operation, code, comment);
					} else {
						generator.Emit(code, operation.Location, comment);
					}
				}
					break;
				default:
					break;
			}
		}

		/// <summary>
		/// Emits the Tama operation for three address operations like add, sub, mul. Chooses the proper instruction
		/// based on the result type.
		/// </summary>
		void ProcessOperation(ILocation location, string comment, Array clrOperandStackType, TamaOperationCode integerOpcode,
			TamaOperationCode floatOpcode, TamaOperationCode doubleOpcode) {

			// determine operand type
			ITypeReference operand1Type;
			// Evaluate pops all operands and returns the result kind together with the type that
			// decides single or double precision.
			ClrOperandStackType resultClrOperandType =
				Evaluate(location, clrOperandStackType, out operand1Type);

			// emit integer or pointer result
			switch (resultClrOperandType) {
				case ClrOperandStackType.Int32:
				case ClrOperandStackType.NativeInt:
					generator.Emit(integerOpcode, location, "integer " + comment);
					break;
				case ClrOperandStackType.Int64:
					ReportError(location, Errors.ErrorCode.UnsupportedWidth);
					break;
				case ClrOperandStackType.Float:
					if (floatOpcode == 0) {
						ReportError(location, Errors.ErrorCode.IllegalMsil);
					} else {
						TamaOperationCode code;
						String typeName;
						// A float32 result type selects floatOpcode and the comment word float;
						// anything else of the Float kind is treated as double.
						if (TypeHelper.TypesAreEquivalent(operand1Type, types.SystemFloat32)) {
							code = floatOpcode;
							typeName = "float";
						} else {
							code = doubleOpcode;
							typeName = "double";
						}
						generator.Emit(code, location, typeName + " " + comment);
					}
					break;
				case ClrOperandStackType.Reference:
				case ClrOperandStackType.Pointer:
					// References and pointers are treated as word-sized integers, so pointer
					// arithmetic uses the integer opcode with a pointer comment.
					generator.Emit(integerOpcode, location, "pointer " + comment);
					break;
				default:
					break;
			}
		}

		/// <summary>
		/// For integer-only operations such as the bitwise and shift instructions; Halt is passed
		/// in the float and double slots.
		/// </summary>
		void ProcessOperation(ILocation location, string comment, Array clrOperandStackType, TamaOperationCode integerOpcode) {
			ProcessOperation(location, comment, clrOperandStackType, integerOpcode, TamaOperationCode.Halt, TamaOperationCode.Halt);
		}

		/// <summary>
		/// Emits the Tama operation for overflow conversions.
		/// </summary>
		void ProcessConversion(ILocation location, ITypeReference toType,
			TamaOperationCode fromIntOpcode, TamaOperationCode fromUintOpcode,
			TamaOperationCode fromFloatOpcode, TamaOperationCode fromDoubleOpcode) {

			// determine operand target type
			string toTypeName = GetName(toType);
			// The source type is popped from the simulated stack. The comment keeps its original
			// name, so an enum source still shows the enum name, while the switch below uses the
			// enum's underlying type.
			ITypeReference fromType = PopEvalStack(location);
			string fromTypeName = GetName(fromType);
			string comment = "convert " + fromTypeName + " to " + toTypeName;
			if (fromType.IsEnum) {
				fromType = fromType.ResolvedType.UnderlyingType;
			}
			// Dispatches on the primitive type code: Int32 and IntPtr share the signed-source
			// code, and UInt32 and UIntPtr share the unsigned one. Callers pass Skip where no work
			// is needed, so conv.i4 on an int32 emits a Skip. Any other code, such as Int16 or
			// Int64, is reported as not possible.
			switch (fromType.TypeCode) {
				case PrimitiveTypeCode.Int32:
				case PrimitiveTypeCode.IntPtr:
					generator.Emit(fromIntOpcode, location, comment);
					break;
				case PrimitiveTypeCode.Float32:
					generator.Emit(fromFloatOpcode, location, comment);
					break;
				case PrimitiveTypeCode.Float64:
					generator.Emit(fromDoubleOpcode, location, comment);
					break;
				case PrimitiveTypeCode.UInt32:
				case PrimitiveTypeCode.UIntPtr:
					generator.Emit(fromUintOpcode, location, comment);
					break;
				default:
					ReportError(location, Errors.ErrorCode.InternalError, comment + " not possible");
					break;
			}
		}

		/// <summary>
		/// Returns the converter for a callee, converting it now if needed. A callee still in
		/// process is reported as re-entrant and gets no new converter. For an unconverted callee
		/// declared in another type, that type is first handed to VisitSatelliteType. A nested
		/// MethodConverter then converts the callee completely before this method continues, so
		/// nesting depth follows the call chain.
		/// </summary>
		MethodConverter GetCalleeInfo(ILocation callerLocation, IMethodReference callee) {
			bool inProcess;
			var calleeInfo = programConverter.IsVisited(callee, out inProcess);
			if (inProcess) {
				ReportError(callerLocation, Errors.ErrorCode.ReEntrantCodeNotSupported);
			} else {
				if (calleeInfo == null) {
					if (!TypeHelper.TypesAreEquivalent(callee.ContainingType, method.ContainingType)) {
						programConverter.VisitSatelliteType(callee.ContainingType.ResolvedType);
					}
					calleeInfo = new MethodConverter(programConverter, callee, false);
				}
			}
			return calleeInfo;
		}

		/// <summary>
		/// Emits the Tama operation call.
		/// </summary>
		[SuppressMessage("Microsoft.Globalization", "CA1308:NormalizeStringsToUppercase",
			Justification = "Domain is under control")]
		void ProcessCall(IOperation call) {
			// Built-in methods are resolved first: a method marked with TamaBuiltInMethodAttribute
			// becomes its single Tama operation, and no call is emitted for it.
			var method = (IMethodReference)call.Value;
			var operation = GetBuiltInOperation(method);
			if (operation == TamaOperationCode.Skip) {
				var calleeInfo = GetCalleeInfo(call.Location, method);
				// No call is emitted when no converter came back, or when the callee produced no
				// operation, since MethodLocation is set only by the first visited operation. The
				// callee's stack need is folded into MaximalStackSize here, and the call carries
				// the callee's locals-only size and whole frame size.
				if (calleeInfo != null && calleeInfo.MethodLocation != null) {
					MaximalStackSize = System.Math.Max(MaximalStackSize, calleeInfo.MaximalStackSize);
					generator.EmitJump(
						TamaOperationCode.Call, call.Location, calleeInfo.MethodLocation,
						String.Format(CultureInfo.InvariantCulture, "call {0}", MemberHelper.GetMethodSignature(method, NameFormattingOptions.Signature)),
						calleeInfo.LocalsOnlySize, calleeInfo.LocalsSize);
				}
			} else {
				// The comment is derived from the enum name: a space goes before each capital, the
				// leading space is dropped and the text is lowercased, so LoadLocal gives load
				// local.
				generator.Emit(operation, call.Location, Regex.Replace(operation.ToString(), "([A-Z])", " $1").Substring(1).ToLowerInvariant());
			}
		}

		#endregion Operation Emission Helpers

		#region Static Helper Methods

		/// <summary>
		/// Gets the size a reference type needs on the VMIDs heap.
		/// </summary>
		/// <param name="type">The reference type to get the size of.</param>
		/// <returns>The size of the type in machine words.</returns>
		internal static uint GetSizeOfReferenceType(ITypeReference type) {
			// Heap size of an instance in words, rounding bytes up. The + binds tighter than >>,
			// so this is (bytes + 3) >> 2; 10 bytes give 13 >> 2 = 3 words.
			return TypeHelper.SizeOfType(type, true) + 3u >> 2;
		}

		/// <summary>
		/// Gets the size a given type needs on the VMIDs stack.
		/// </summary>
		/// <param name="type">The type to get the size of.</param>
		/// <returns>The size of the type in machine words.</returns>
		internal static uint GetSizeOfType(ITypeReference type) {
			// A reference type takes one stack word whatever its instance size. A value type takes
			// its byte size rounded up to words: 4 bytes give 1, 5 to 8 bytes give 2, and 0 gives
			// 0, which callers report as unknown or illegal.
			return type.ResolvedType.IsReferenceType
				? 1U
				: TypeHelper.SizeOfType(type) + 3u >> 2;
		}

		/// <summary>
		/// Gets the name of a given type.
		/// </summary>
		/// <param name="type">The type to get the name of</param>
		/// <returns>A textual name for the type</returns>
		internal static string GetName(ITypeReference type) {
			// Short names without namespace, using C# keywords such as int; used in generated
			// comments and in some error text.
			return TypeHelper.GetTypeName(type,
				NameFormattingOptions.OmitContainingNamespace | NameFormattingOptions.UseTypeKeywords);
		}

		#endregion Static Helper Methods

		#region Interface to the host

		/// <summary>
		/// Reports a new error to the error target of the host.
		/// </summary>
		/// <param name="location">The location at which this error should be shown.</param>
		/// <param name="errorCode">The error code that was reported by the compiler and provides further
		/// information on the problem.</param>
		/// <param name="args">Arguments for formatting the error message.</param>
		internal void ReportError(ILocation location, Errors.ErrorCode errorCode, params object[] args) {
			// Wraps the single location into the array the program converter expects.
			programConverter.ReportError(new[] { location }, errorCode, args);
		}

		/// <summary>
		/// Reports a secondary error (message is hidden but a warning is emitted) that occurred due to earlier errors.
		/// </summary>
		/// <param name="location">The location at which this error should be shown.</param>
		/// <param name="errorCode">The error code that was reported by the compiler and provides further
		/// information on the problem.</param>
		/// <param name="args">Arguments for formatting the error message.</param>
		internal void ReportSecondaryError(ILocation location, Errors.ErrorCode errorCode, params object[] args) {
			programConverter.ReportSecondaryError(location, errorCode, args);
		}

		/// <summary>
		/// Returns the word offset and size recorded for a parameter. If it was never recorded, the
		/// error is reported at the parameter's own locations and 0, 0 is returned, so emission
		/// carries on with offset 0.
		/// </summary>
		internal void GetOffsetAndSizeOf(IParameterDefinition parameter, out uint offset, out uint size) {
			KeyValuePair<uint, uint> offsetAndSize;
			if (parameters.TryGetValue(parameter, out offsetAndSize)) {
				offset = offsetAndSize.Key;
				size = offsetAndSize.Value;
			} else {
				programConverter.ReportError(parameter.Locations, Errors.ErrorCode.InternalError, "Parameter not found");
				offset = 0;
				size = 0;
			}
		}

		/// <summary>
		/// Same lookup for locals, filled by Visit(ILocalDefinition); an unrecorded local also
		/// yields 0, 0 after the report.
		/// </summary>
		internal void GetOffsetAndSizeOf(ILocalDefinition local, out uint offset, out uint size) {
			KeyValuePair<uint, uint> offsetAndSize;
			if (locals.TryGetValue(local, out offsetAndSize)) {
				offset = offsetAndSize.Key;
				size = offsetAndSize.Value;
			} else {
				programConverter.ReportError(local.Locations, Errors.ErrorCode.InternalError, "Local variable not found");
				offset = 0;
				size = 0;
			}
		}

		#endregion

		#region Visiting the DLL

		/// <summary>
		/// Visits a <see cref="ILocalDefinition"/> instance and records its size.
		/// </summary>
		/// <param name="localDefinition">The <see cref="ILocalDefinition"/> instance to visit.</param>
		public override void Visit(ILocalDefinition localDefinition) {
			// By-reference locals and locals of non-value types take one word, holding an address
			// or a reference; only value types are measured.
			var size = localDefinition.IsReference || !localDefinition.Type.IsValueType ? 1U : GetSizeOfType(localDefinition.Type);

			// A zero size is reported, but the local is still recorded so that later lookups find
			// it.
			if (size == 0) {
				programConverter.ReportError(localDefinition.Locations, Errors.ErrorCode.InternalError,
					String.Format(CultureInfo.InvariantCulture, "The size of type {0} is not known.", TypeHelper.GetTypeName(localDefinition.Type)));
			}

			// The local's offset is the frame size so far, which counts this and all parameters
			// because Visit(IMethodDefinition) visits them before the body. Dictionary.Add throws
			// ArgumentException if the same definition is visited twice.
			locals.Add(localDefinition, new KeyValuePair<uint, uint>(LocalsSize, size));

			LocalsSize += size;
			// Both counters grow: LocalsSize measures the whole frame, LocalsOnlySize only the
			// locals, and the two are used separately by the constructor and by callers. Two int
			// parameters of a static method plus one 8-byte struct local give LocalsSize 4 and
			// LocalsOnlySize 2.
			LocalsOnlySize += size;

			base.Visit(localDefinition);
		}

		/// <summary>
		/// Visits a <see cref="IMethodBody"/> instance.
		/// Converts the <paramref name="methodBody"/> to Tama code.
		/// </summary>
		public override void Visit(IMethodBody methodBody) {
			// A method without a body arrives as Dummy.MethodBody; it is reported, but traversal
			// still continues.
			if (methodBody == Dummy.MethodBody) {
				programConverter.ReportError(method.Locations, Errors.ErrorCode.NoAbstractMethods);
			}

			// The simulator processes the body before base.Visit converts its operations, so stack
			// states exist when each operation is translated.
			stackSimulator.Visit(methodBody);
			base.Visit(methodBody);
		}

		/// <summary>
		/// Only the default convention for static methods and HasThis for instance methods are
		/// accepted. Any other combination is reported, and conversion still continues.
		/// </summary>
		public override void Visit(IMethodDefinition method) {
			if (method.IsStatic && method.CallingConvention != CallingConvention.Default ||
				!method.IsStatic && method.CallingConvention != CallingConvention.HasThis) {
				programConverter.ReportError(method.Locations, Errors.ErrorCode.InternalError,
					String.Format(CultureInfo.InvariantCulture, "Unsupported calling convention {0}.", method.CallingConvention));
			}
			// The task descriptor, if any, goes into PushMethod together with the method;
			// PopMethod below receives the finished frame size.
			Task? tamaTask = programConverter.GetTamacTask(method);
			generator.PushMethod(method, tamaTask);
			// `this` takes the first frame word, ahead of the parameters recorded by base.Visit:
			// the reference of a class or the address of a struct, as the caller pushes it.
			if (!method.IsStatic) {
				LocalsSize += 1U;
			}

			// Running this before Visit(method.Body) keeps the frame order of this, parameters,
			// then locals, and every offset stored in parameters and locals depends on that order.
			base.Visit(method);
			// The method stays on the traversal path while its body is visited, and is popped
			// afterwards.
			path.Push(method);
			Visit(method.Body);
			path.Pop();

			// Emit the return
			generator.PopMethod(LocalsSize);
		}

		/// <summary>
		/// Visits a <see cref="IOperation" /> instance.
		/// Converts the given <see cref="IOperation"/> to Tama code.
		/// </summary>
		public override void Visit(IOperation operation) {
			// The first operation visited marks the method's entry, and callers jump to
			// MethodLocation. A method without operations leaves it null, which makes ProcessCall
			// emit no call to it.
			var location = operation.Location;
			if (MethodLocation == null) {
				MethodLocation = location;
			}
			// currentStack is replaced for every operation with the simulator's stack at this
			// location, and the PopEvalStack calls below take their operand types from it.
			currentStack = stackSimulator.GetStackAt(location);
			TamaOperation substitute;
			// A substitute prepared by the simulator for this location is emitted instead of the
			// normal translation of the opcode.
			if (stackSimulator.TryGetSubstitute(location, out substitute)) {
				generator.Emit(substitute);
			} else {
				switch (operation.OperationCode) {
					case OperationCode.Nop:
						generator.Emit(TamaOperationCode.Skip, location, String.Empty);
						break;
					case OperationCode.Break:
						// Breakpoints become a Skip whose comment marks them as unsupported; no
						// error is reported for them.
						generator.Emit(TamaOperationCode.Skip, location, "Unsupported breakpoint");
						break;
					#region Loads

					// Argument:
					case OperationCode.Ldarg_0:
					case OperationCode.Ldarg_1:
					case OperationCode.Ldarg_2:
					case OperationCode.Ldarg_3:
					case OperationCode.Ldarg_S:
					case OperationCode.Ldarg:
						// Every ldarg form goes through EmitParam, which reads the parameter
						// definition from operation.Value, so the short forms need no index of
						// their own.
						EmitParam(operation, false);
						break;

					// Locals:
					case OperationCode.Ldloc_0:
					case OperationCode.Ldloc_1:
					case OperationCode.Ldloc_2:
					case OperationCode.Ldloc_3:
					case OperationCode.Ldloc_S:
					case OperationCode.Ldloc:
						// Every ldloc form reads its local definition from operation.Value in the
						// same way.
						EmitLocal(operation, false);
						break;
					#endregion Loads

					#region Stores

					// Argument:
					case OperationCode.Starg_S:
					case OperationCode.Starg:
						// Stores mirror the loads; EmitParam picks the Store codes when store is
						// true.
						EmitParam(operation, true);
						break;

					// Locals:
					case OperationCode.Stloc_0:
					case OperationCode.Stloc_1:
					case OperationCode.Stloc_2:
					case OperationCode.Stloc_3:
					case OperationCode.Stloc_S:
					case OperationCode.Stloc:
						EmitLocal(operation, true);
						break;
					#endregion Stores

					#region Addresses

					case OperationCode.Ldarga:
					case OperationCode.Ldarga_S: {
						// Taking a parameter's address emits LoadLocalHome with the parameter's
						// frame offset; the size from the lookup is not used.
						var param = operation.Value as IParameterDefinition;
						if (param == null) {
							ReportError(location, Errors.ErrorCode.InternalError, "Parameter definition not present.");
							break;
						}
						var name = GetName(param.Type);
						uint offset, size;
						GetOffsetAndSizeOf(param, out offset, out size);
						generator.Emit(
							TamaOperationCode.LoadLocalHome,
							location,
							String.Format(
								CultureInfo.InvariantCulture, 
								"load home of {0}th argument {1} : {2}", 
								param.Index,
								param.Name, name),
							offset);
					}
						break;
					case OperationCode.Ldloca_S:
					case OperationCode.Ldloca: {
						// Same for locals; the source name only goes into the comment.
						var local = (ILocalDefinition)operation.Value;
						bool isTemp;
						var localName = programConverter.Host.SourceLocationProvider.GetSourceNameFor(local, out isTemp);
						var name = GetName(local.Type);
						uint offset, size;
						GetOffsetAndSizeOf(local, out offset, out size);
						generator.Emit(
							TamaOperationCode.LoadLocalHome,
							location,
							String.Format(CultureInfo.InvariantCulture, "load home of local variable {0} : {1}", localName, name),
							offset);
					}
						break;
					#endregion Addresses

					#region Constants

					// Constants from -1 to 8 map to dedicated codes that carry no operand.
					case OperationCode.Ldc_I4_M1:
						generator.Emit(TamaOperationCode.LoadMinusOne, location, "-1");
						break;

					case OperationCode.Ldc_I4_0:
					// ldnull shares LoadZero, so a null reference is the word 0.
					case OperationCode.Ldnull:
						generator.Emit(TamaOperationCode.LoadZero, location, "0");
						break;

					case OperationCode.Ldc_I4_1:
						generator.Emit(TamaOperationCode.LoadOne, location, "1");
						break;

					case OperationCode.Ldc_I4_2:
						generator.Emit(TamaOperationCode.LoadTwo, location, "2");
						break;

					case OperationCode.Ldc_I4_3:
						generator.Emit(TamaOperationCode.LoadThree, location, "3");
						break;

					case OperationCode.Ldc_I4_4:
						generator.Emit(TamaOperationCode.LoadFour, location, "4");
						break;

					case OperationCode.Ldc_I4_5:
						generator.Emit(TamaOperationCode.LoadFive, location, "5");
						break;

					case OperationCode.Ldc_I4_6:
						generator.Emit(TamaOperationCode.LoadSix, location, "6");
						break;

					case OperationCode.Ldc_I4_7:
						generator.Emit(TamaOperationCode.LoadSeven, location, "7");
						break;

					case OperationCode.Ldc_I4_8:
						generator.Emit(TamaOperationCode.LoadEight, location, "8");
						break;

					case OperationCode.Ldc_I4_S:
					// The 32-bit value is reinterpreted as unsigned without any change of bits, so
					// -5 is passed as 0xFFFFFFFB.
					case OperationCode.Ldc_I4: {
						generator.Emit(
							TamaOperationCode.LoadConstant,
							location,
							((int)operation.Value).ToString(CultureInfo.InvariantCulture),
							(uint)(int)operation.Value);
					}
						break;
					case OperationCode.Ldc_R4:
						// The float constant is passed as the uint that PrimitiveConverter.Convert
						// returns for it; the comment shows the decimal value.
						generator.Emit(
							TamaOperationCode.LoadConstant,
							location,
							((float)operation.Value).ToString(CultureInfo.InvariantCulture),
							PrimitiveConverter.Convert((float)operation.Value));
						break;

					case OperationCode.Ldc_R8: {
						// The double becomes a 64-bit value that is split into two words, the low
						// 32 bits first and then the high 32 bits shifted down.
						var value = PrimitiveConverter.Convert((double)operation.Value);
						generator.Emit(
							TamaOperationCode.LoadDoubleConstant,
							location,
							((double)operation.Value).ToString(CultureInfo.InvariantCulture),
							(uint)value,
							(uint)(value >> 32));
					}
						break;
					#endregion Constants

					#region Stack manipulations

					case OperationCode.Dup: {
						// The width to duplicate comes from the top operand's type: an int
						// duplicates one word, and a 12-byte struct gives DuplicateSeveral with 3.
						// A size of 0 is treated as illegal MSIL.
						ITypeReference type = PopEvalStack(location);
						uint size = GetSizeOfType(type);
						switch (size) {
							case 0:
								ReportError(location, Errors.ErrorCode.IllegalMsil);
								break;
							case 1:
								generator.Emit(TamaOperationCode.Duplicate, location,
									"duplicate top of stack : " + GetName(type));

								break;
							default:
								generator.Emit(TamaOperationCode.DuplicateSeveral, location,
									"duplicate top of stack : " + GetName(type),
									size);

								break;
						}
					}
						break;

					case OperationCode.Pop: {
						// Discards the top value by its word count in the same way: one word with
						// Pop, more with PopSeveral.
						uint size = GetSizeOfType(PopEvalStack(location));
						switch (size) {
							case 0:
								ReportError(location, Errors.ErrorCode.IllegalMsil);
								break;
							case 1:
								generator.Emit(TamaOperationCode.Pop, location, "discard top of stack");
								break;
							default:
								generator.Emit(TamaOperationCode.PopSeveral, location, "discard top of stack", size);
								break;
						}
					}
						break;

					#endregion Stack manipulations

					#region Branches

					case OperationCode.Call:
					case OperationCode.Callvirt:
						// callvirt is handled exactly like call, so every call binds to the
						// referenced method without dispatch.
						ProcessCall(operation);
						break;

					case OperationCode.Ret: {
						// In a Tama task, the MSIL ret ends the task with Halt. Other routines
						// return with the number of result words: 0 for void, or 2 for an 8-byte
						// struct, for example.
						if (isEntryPoint) {
							generator.Emit(TamaOperationCode.Halt, location,
								"return from Tama task routine");
						} else {
							ITypeReference returnType = method.Type;
							generator.Emit(TamaOperationCode.Return, location,
								"return from routine",
								TypeHelper.TypesAreEquivalent(returnType, types.SystemVoid)
									? 0
									: GetSizeOfType(returnType));
						}
					}
						break;

					case OperationCode.Br_S:
					case OperationCode.Br:
						// Unconditional and unary branches consult no operand type and pop nothing
						// from the simulated stack.
						EmitBranch(operation, TamaOperationCode.Branch, "branch unconditionally");
						break;

					// unary branches:
					case OperationCode.Brfalse_S:
					case OperationCode.Brfalse:
						EmitBranch(operation, TamaOperationCode.BranchFalse, "branch if zero");
						break;

					case OperationCode.Brtrue_S:
					case OperationCode.Brtrue:
						EmitBranch(operation, TamaOperationCode.BranchTrue, "branch if not zero");
						break;
					#endregion Branches

					#region Comparisons

					// binary branches:
					case OperationCode.Beq_S:
					case OperationCode.Beq:
						// beq and bne.un choose only between the word and double forms, through
						// ChooseCodeFromOperandType.
						EmitBranch(operation, TamaOperationCode.BranchEqual,
							TamaOperationCode.BranchEqualDouble, "branch if equal");
						break;

					case OperationCode.Bne_Un:
					case OperationCode.Bne_Un_S:
						EmitBranch(operation, TamaOperationCode.BranchNotEqual,
							TamaOperationCode.BranchNotEqualDouble,
							"branch if not equal");
						break;

					// The signed and unsigned MSIL forms of each ordered comparison differ only in
					// the integer code; both use the same real and double codes.
					case OperationCode.Bge:
					case OperationCode.Bge_S:
						ProcessComparison(operation, TamaOperationCode.BranchGreaterOrEqualInteger,
							TamaOperationCode.BranchGreaterOrEqualReal,
							TamaOperationCode.BranchGreaterOrEqualDouble,
							"branch if greater", true);
						break;

					case OperationCode.Bge_Un:
					case OperationCode.Bge_Un_S:
						ProcessComparison(operation, TamaOperationCode.BranchGreaterOrEqualUnsigned,
							TamaOperationCode.BranchGreaterOrEqualReal,
							TamaOperationCode.BranchGreaterOrEqualDouble,
							"branch if greater or equal", true);
						break;

					case OperationCode.Bgt:
					case OperationCode.Bgt_S:
						ProcessComparison(operation, TamaOperationCode.BranchGreaterInteger,
							TamaOperationCode.BranchGreaterReal,
							TamaOperationCode.BranchGreaterDouble,
							"branch if greater", true);
						break;

					case OperationCode.Bgt_Un:
					case OperationCode.Bgt_Un_S:
						ProcessComparison(operation, TamaOperationCode.BranchGreaterUnsigned,
							TamaOperationCode.BranchGreaterReal,
							TamaOperationCode.BranchGreaterDouble,
							"branch if greater", true);
						break;

					case OperationCode.Ble:
					case OperationCode.Ble_S:
						ProcessComparison(operation, TamaOperationCode.BranchLessOrEqualInteger,
							TamaOperationCode.BranchLessOrEqualReal,
							TamaOperationCode.BranchLessOrEqualDouble,
							"branch if less than or equal", true);
						break;

					case OperationCode.Ble_Un:
					case OperationCode.Ble_Un_S:
						ProcessComparison(operation, TamaOperationCode.BranchLessOrEqualUnsigned,
							TamaOperationCode.BranchLessOrEqualReal,
							TamaOperationCode.BranchLessOrEqualDouble,
							"branch if less than or equal", true);
						break;

					case OperationCode.Blt:
					case OperationCode.Blt_S:
						ProcessComparison(operation, TamaOperationCode.BranchLessInteger,
							TamaOperationCode.BranchLessReal, TamaOperationCode.BranchLessDouble,
							"branch if less", true);
						break;

					case OperationCode.Blt_Un:
					case OperationCode.Blt_Un_S:
						ProcessComparison(operation, TamaOperationCode.BranchLessUnsigned,
							TamaOperationCode.BranchLessReal, TamaOperationCode.BranchLessDouble,
							"branch if less", true);
						break;

					case OperationCode.Ceq:
						// ceq makes the same word-or-double choice as beq.
						generator.Emit(ChooseCodeFromOperandType(operation,
							TamaOperationCode.CompareEqual,
							TamaOperationCode.CompareEqualDouble), location, "compare if equal");
						break;

					case OperationCode.Cgt:
						// Comparisons that push a result go through ProcessComparison with
						// isBranch false, which emits the code in place of a jump.
						ProcessComparison(operation, TamaOperationCode.CompareGreaterInteger,
							TamaOperationCode.CompareGreaterReal,
							TamaOperationCode.CompareGreaterDouble,
							"compare if greater", false);
						break;

					case OperationCode.Cgt_Un:
						ProcessComparison(operation, TamaOperationCode.CompareGreaterUnsigned,
							TamaOperationCode.CompareGreaterReal,
							TamaOperationCode.CompareGreaterDouble,
							"compare if greater", false);
						break;

					case OperationCode.Clt:
						ProcessComparison(operation, TamaOperationCode.CompareLessInteger,
							TamaOperationCode.CompareLessReal,
							TamaOperationCode.CompareLessDouble,
							"compare if less", false);
						break;

					case OperationCode.Clt_Un:
						ProcessComparison(operation, TamaOperationCode.CompareLessUnsigned,
							TamaOperationCode.CompareLessReal, TamaOperationCode.CompareLessDouble,
							"compare if less", false);
						break;
						#endregion Comparisons

					#region Switch

					case OperationCode.Switch:
						// Each MSIL switch target offset is mapped to its operation's location,
						// keeping the table order, so case index i still jumps to the ith
						// location.
						generator.EmitSwitch(location,
							Array.ConvertAll((uint[])operation.Value, index => GetTargetLocation(location, index)));
						break;

					#endregion Switch

					#region Indirect Loads and Stores

					case OperationCode.Ldind_I1:
					case OperationCode.Ldind_I4:
					case OperationCode.Ldind_I:
						// ldind.i1, ldind.i4 and ldind.i all load one word through LoadIndirect;
						// the type given only sets the comment.
						EmitLoadIndirect(operation, types.SystemInt32);
						break;

					case OperationCode.Ldind_U4:
						EmitLoadIndirect(operation, types.SystemUInt32);
						break;

					case OperationCode.Ldind_R4:
						EmitLoadIndirect(operation, types.SystemFloat32);
						break;

					case OperationCode.Ldind_R8:
						// Doubles are the only indirect load with a separate code.
						EmitLoadIndirect(operation, types.SystemFloat64, TamaOperationCode.LoadDoubleIndirect);
						break;

					case OperationCode.Ldind_Ref:
						EmitLoadIndirect(operation, types.SystemIntPtr);
						break;

					case OperationCode.Stind_Ref:
						// stind.ref pops the stored value's type only to name it in the comment.
						EmitStoreIndirect(operation, PopEvalStack(location));
						break;

					case OperationCode.Stind_I1:
					case OperationCode.Stind_I4:
					case OperationCode.Stind_I:
						EmitStoreIndirect(operation, types.SystemInt32);
						break;

					case OperationCode.Stind_R4:
						EmitStoreIndirect(operation, types.SystemFloat32);
						break;

					case OperationCode.Stind_R8:
						EmitStoreIndirect(operation, types.SystemFloat64,
							TamaOperationCode.StoreDoubleIndirect);
						break;
					#endregion Indirect Loads and Stores

					#region Tetra and triadic operations

					case OperationCode.Add:
						// Each arithmetic opcode passes its CLR result table along with its
						// integer, float and double codes, and ProcessOperation picks among them
						// from the operand kinds.
						ProcessOperation(location, "addition", ClrHelper.AddResult, TamaOperationCode.AddInteger,
							TamaOperationCode.AddReal, TamaOperationCode.AddDouble);
						break;

					case OperationCode.Sub:
						ProcessOperation(location, "subtraction", ClrHelper.SubResult,
							TamaOperationCode.SubtractInteger,
							TamaOperationCode.SubtractReal, TamaOperationCode.SubtractDouble);
						break;

					case OperationCode.Mul:
						ProcessOperation(location, "multiplication", ClrHelper.DivMulRemResult,
							TamaOperationCode.MultiplyInteger,
							TamaOperationCode.MultiplyReal,
							TamaOperationCode.MultiplyDouble);
						break;

					case OperationCode.Div:
						ProcessOperation(location, "division", ClrHelper.DivMulRemResult,
							TamaOperationCode.DivideInteger, TamaOperationCode.DivideReal,
							TamaOperationCode.DivideDouble);
						break;

					case OperationCode.Div_Un:
						// Unsigned division and unsigned remainder have only an integer form.
						ProcessOperation(location, "division", ClrHelper.DivMulRemResult, TamaOperationCode.DivideUnsigned);
						break;

					case OperationCode.Rem:
						ProcessOperation(location, "remainder", ClrHelper.DivMulRemResult, TamaOperationCode.RemainderInteger,
							TamaOperationCode.RemainderReal, TamaOperationCode.RemainderDouble);
						break;

					case OperationCode.Rem_Un:
						ProcessOperation(location, "remainder", ClrHelper.DivMulRemResult,
							TamaOperationCode.RemainderUnsigned);
						break;

					case OperationCode.And:
						// The bitwise operations use the integer-only overload.
						ProcessOperation(location, "bitwise AND", ClrHelper.IntOperationResult,
							TamaOperationCode.And);
						break;

					case OperationCode.Or:
						ProcessOperation(location, "bitwise OR", ClrHelper.IntOperationResult,
							TamaOperationCode.Or);
						break;

					case OperationCode.Xor:
						ProcessOperation(location, "bitwise exclusive OR", ClrHelper.IntOperationResult,
							TamaOperationCode.ExclusiveOr);
						break;

					case OperationCode.Shl:
						// Shifts use their own result table, so the value and the shift amount are
						// classified by its rules.
						ProcessOperation(location, "shift left", ClrHelper.ShiftOperationResult,
							TamaOperationCode.ShiftLeft);
						break;

					case OperationCode.Shr:
						ProcessOperation(location, "shift right (signed)", ClrHelper.ShiftOperationResult,
							TamaOperationCode.ShiftRightSigned);
						break;

					case OperationCode.Shr_Un:
						ProcessOperation(location, "shift right (unsigned)", ClrHelper.ShiftOperationResult,
							TamaOperationCode.ShiftRightUnsigned);
						break;

					case OperationCode.Neg:
						// neg and not use the unary table, which pops a single operand.
						ProcessOperation(location, "negation", ClrHelper.UnaryResult, TamaOperationCode.NegateInteger,
							TamaOperationCode.NegateReal, TamaOperationCode.NegateDouble);
						break;

					case OperationCode.Not:
						ProcessOperation(location, "bitwise inversion", ClrHelper.UnaryResult,
							TamaOperationCode.Not);
						break;
					#endregion

					case OperationCode.Conv_I:
					case OperationCode.Conv_I4:
						// conv.i and conv.i4 from a signed or unsigned word-sized integer emit
						// Skip; only float and double sources are converted to integer.
						ProcessConversion(location, types.SystemInt32,
							TamaOperationCode.Skip, TamaOperationCode.Skip,
							TamaOperationCode.ConvertFloatToInteger, TamaOperationCode.ConvertDoubleToInteger);
						break;

					case OperationCode.Conv_R4:
						// For conversion to float32, integers convert by sign and doubles are
						// narrowed, while a float32 source emits Skip.
						ProcessConversion(location, types.SystemFloat32,
							TamaOperationCode.ConvertIntegerToFloat, TamaOperationCode.ConvertUnsignedToFloat, TamaOperationCode.Skip,
							TamaOperationCode.ConvertDoubleToFloat);
						break;

					case OperationCode.Conv_R8:
						ProcessConversion(location, types.SystemFloat64,
							TamaOperationCode.ConvertIntegerToDouble, TamaOperationCode.ConvertUnsignedToDouble,
							TamaOperationCode.ConvertFloatToDouble, TamaOperationCode.Skip);
						break;

					case OperationCode.Conv_U:
					case OperationCode.Conv_U4:
						// conv.u and conv.u4 also leave word-sized integers unchanged; only
						// floating sources are converted, to unsigned.
						ProcessConversion(location, types.SystemInt32, TamaOperationCode.Skip, TamaOperationCode.Skip,
							TamaOperationCode.ConvertFloatToUnsigned,
							TamaOperationCode.ConvertDoubleToUnsigned);
						break;

					case OperationCode.Conv_R_Un: // This is a no-op. It has already converted the rest.
						generator.Emit(TamaOperationCode.Skip, location, "conv.r.un");
						break;

					#region Field access

					// Instance fields
					case OperationCode.Ldfld: {
						var field = operation.Value as IFieldDefinition;
						if (field != null) {
							// The popped type is the object, address or struct value the field is
							// read from, and it decides how the field is reached.
							ITypeReference type = PopEvalStack(location);
							uint? typeSize;

							// A reference or IntPtr on the stack is an address, so the plain field
							// codes take only the word offset. Any other type means the struct
							// value itself is on the stack, so its size in words is emitted too,
							// and it is checked against the field's declaring type.
							if (type.ResolvedType.IsReferenceType || TypeHelper.TypesAreEquivalent(type, types.SystemIntPtr)) {
								// Instead of a given type expression a simple number can be used as well
								typeSize = null;
							} else {
								// A different value type gives a secondary error, but the
								// declaring type's size is used anyway.
								if (!TypeHelper.TypesAreEquivalent(type, field.ContainingTypeDefinition)) {
									ReportSecondaryError(location, Errors.ErrorCode.IllegalMsil);
								}
								typeSize = GetSizeOfType(field.ContainingTypeDefinition);
							}

							uint fieldOffsetWithinType = GetFieldOffsetWithinType(field);

							string comment = String.Format(
								CultureInfo.InvariantCulture, 
								"load field {0} : {1}",
								field.Name, GetName(field.Type));

							uint fieldSize = GetSizeOfType(field.Type);

							// Four forms follow from the field's size and how it is reached.
							// Reading a 4-byte field at byte 4 from a 12-byte struct value on the
							// stack emits LoadValueTypeField with 3, 1.
							if (fieldSize == 1) {
								if (typeSize.HasValue) {
									// Single word field: {await|accept|<Instruction>}* lead <word|-word> field <Offset> ;
									generator.Emit(TamaOperationCode.LoadValueTypeField,
										location, comment, typeSize.Value, fieldOffsetWithinType);
								} else {
									// Single word field: {await|accept|<Instruction>}* <LeadH> <H> field <Offset> ;
									generator.Emit(TamaOperationCode.LoadField,
										location, comment, fieldOffsetWithinType);
								}
							} else {
								if (typeSize.HasValue) {
									// Multiple word field: {await|accept|<Instruction>}* lead <word|-word> field <m> <Offset> ;
									generator.Emit(TamaOperationCode.LoadValueTypeFieldSized,
										location, comment, typeSize.Value, fieldSize, fieldOffsetWithinType);
								} else {
									// Multiple word field: {await|accept|<Instruction>}* <LeadH> <H> field <m> <Offset> ;
									generator.Emit(TamaOperationCode.LoadFieldSized,
										location, comment, fieldSize, fieldOffsetWithinType);
								}
							}
						} else {
							ReportError(location, Errors.ErrorCode.InternalError, "Field value expected.");
						}
					}
					break;
					// Address of instance field
					case OperationCode.Ldflda: {
						var field = operation.Value as IFieldDefinition;
						if (field != null) {
							// Unlike ldfld, no operand type is popped from the simulated stack, so
							// the same code is emitted for object references and for struct
							// addresses.
							generator.Emit(TamaOperationCode.LoadFieldHome,
								location,
								String.Format(
									CultureInfo.InvariantCulture, 
									"load home of field {0}", 
									field.Name),
								GetFieldOffsetWithinType(field));
						} else {
							ReportError(location, Errors.ErrorCode.InternalError, "Field value expected.");
						}
					}
					break;
					// Update instance field
					case OperationCode.Stfld: {
						var field = operation.Value as IFieldDefinition;
						if (field != null) {
							// Stores emit no struct size. One-word fields use StoreField; wider
							// fields use StoreFieldSized with their word count before the offset.
							uint fieldOffsetWithinType = GetFieldOffsetWithinType(field);

							string comment = String.Format(
								CultureInfo.InvariantCulture, 
								"store field {0} : {1}",
								field.Name, GetName(field.Type));

							uint size = GetSizeOfType(field.Type);

							if (size == 1) {
								// Single word field: {await|accept|<Instruction>}* <H> lead home swap load field <Offset> store end ;
								generator.Emit(TamaOperationCode.StoreField,
									location, comment, fieldOffsetWithinType);
							} else {
								// Multiple word field: {await|accept|<Instruction>}* <H> lead home swap load field <M> <Offset> store end ;
								generator.Emit(TamaOperationCode.StoreFieldSized,
									location, comment, size, fieldOffsetWithinType);
							}
						} else {
							ReportError(location, Errors.ErrorCode.InternalError, "Field value expected.");
						}
					}
					break;

					// Static fields
					case OperationCode.Ldsfld: {
						var field = operation.Value as IFieldDefinition;
						uint offset;
						// Static fields live at absolute offsets supplied by programConverter for
						// this field as used from the current method. A failed lookup is reported
						// and nothing is emitted.
						if (programConverter.TryGetStaticFieldOffset(field, method, out offset)) {
							string comment = String.Format(
								CultureInfo.InvariantCulture,
								"load static field {0} : {1}",
								field.Name, GetName(field.Type));

							uint size = GetSizeOfType(field.Type);
							// One-word statics use LoadAbsolute; wider ones pass their word count
							// before the offset.
							if (size == 1) {
								// Single word static field: {await|accept|<Instruction>}* field <Offset> ;
								generator.Emit(TamaOperationCode.LoadAbsolute, location, comment, offset);
							} else {
								// Multiple word static field: {await|accept|<Instruction>}* field <m> <Offset> ;
								generator.Emit(TamaOperationCode.LoadAbsoluteSized, location, comment, size, offset);
							}
						} else {
							ReportError(location, Errors.ErrorCode.InternalError, "Static field value expected.");
						}
					}
						break;
					case OperationCode.Ldsflda: {
						var field = operation.Value as IFieldDefinition;
						uint offset;
						if (programConverter.TryGetStaticFieldOffset(field, method, out offset)) {
							// The address of a static field is emitted as its absolute offset.
							generator.Emit(TamaOperationCode.LoadAbsoluteHome,
								location,
								string.Format(
									CultureInfo.InvariantCulture, 
									"load home of static field {0} : {1}", 
									field.Name,
									GetName(field.Type)),
								offset);
						} else {
							ReportError(location, Errors.ErrorCode.InternalError, "Static field value expected.");
						}
					}
						break;
					case OperationCode.Stsfld: {
						var field = operation.Value as IFieldDefinition;
						uint offset;
						if (programConverter.TryGetStaticFieldOffset(field, method, out offset)) {
							string comment = String.Format(
								CultureInfo.InvariantCulture, 
								"store static field {0} : {1}",
								field.Name, GetName(field.Type));

							uint size = GetSizeOfType(field.Type);
							if (size == 1) {
								// Single word static field: {await|accept|<Instruction>}* field <Offset> ;
								generator.Emit(TamaOperationCode.StoreAbsolute, location, comment, offset);
							} else {
								// Multiple word static field: {await|accept|<Instruction>}* field <m> <Offset> ;
								generator
									.Emit(TamaOperationCode.StoreAbsoluteSized, location, comment, size, offset);
							}
						} else {
							ReportError(location, Errors.ErrorCode.InternalError, "Static field value expected.");
						}
					}
						break;
					#endregion Field Access

					#region Objects and Arrays

					case OperationCode.Newobj: {
						var ctor = (IMethodReference)operation.Value;
						// The constructor is converted, or fetched if already done, before
						// allocation so that its frame sizes are known.
						MethodConverter ctorInfo = GetCalleeInfo(location, ctor);
						var type = ctor.ContainingType;

						if (ctorInfo != null) {
							// New receives the instance size in words and the constructor's
							// parameter words without this: LocalsSize minus LocalsOnlySize minus
							// 1. For a constructor taking two ints, LocalsSize is 1 + 2 + locals,
							// giving 2. ProcessCall below then emits the constructor call itself.
							generator.Emit(TamaOperationCode.New, location,
								"allocate space on the heap for a new instance of class " + GetName(type),
								GetSizeOfReferenceType(type), ctorInfo.LocalsSize - ctorInfo.LocalsOnlySize - 1);
						}
						ProcessCall(operation);
					}
						break;

					case OperationCode.Newarr: {
						// Element size in words picks NewArray for one-word elements, and
						// otherwise NewArraySized with the word count, 3 for a 12-byte struct.
						var type = (IArrayTypeReference)operation.Value;
						uint size = GetSizeOfType(type.ElementType);
						string comment = String.Format(CultureInfo.InvariantCulture, "allocate {0}", GetName(type));
						if (size == 1) {
							generator.Emit(TamaOperationCode.NewArray, location, comment);
						} else {
							generator.Emit(TamaOperationCode.NewArraySized, location, comment, size);
						}
					}
						break;

					case OperationCode.Ldlen:
						// The length is read with a plain LoadIndirect on the array reference.
						generator.Emit(TamaOperationCode.LoadIndirect, location, "load vector length");
						break;

					case OperationCode.Ldelema: {
						var type = (ITypeReference)operation.Value;
						// ldelema chooses between its one-word and sized forms by element words in
						// the same way.
						uint size = GetSizeOfType(type);
						string comment = String.Format(
							CultureInfo.InvariantCulture, 
							"load address of element : {0}",
							GetName(type));

						if (size == 1) {
							generator.Emit(TamaOperationCode.LoadElementAddress, location, comment);
						} else {
							generator.Emit(TamaOperationCode.LoadElementAddressSized, location, comment, size);
						}
					}
						break;

					case OperationCode.Ldelem_I4:
					case OperationCode.Ldelem_U4:
					case OperationCode.Ldelem_I:
					case OperationCode.Ldelem_R4:
					case OperationCode.Ldelem_Ref:
					case OperationCode.Ldelem:
						// The first pop removes the index, so the second returns the array type,
						// used only to name it in the comment. Every listed width emits the same
						// LoadElement.
						PopEvalStack(location);
						generator.Emit(TamaOperationCode.LoadElement, location,
							String.Format(CultureInfo.InvariantCulture, 
							"load element of {0}", 
							GetName(PopEvalStack(location))));
						break;

					case OperationCode.Ldelem_R8:
						// Double elements have their own code and pop nothing for the comment.
						generator.Emit(TamaOperationCode.LoadDoubleElement, location, "load element of double[]");
						break;

					case OperationCode.Stelem_I:
					case OperationCode.Stelem_I4:
					case OperationCode.Stelem_R4:
					case OperationCode.Stelem_Ref:
					case OperationCode.Stelem:
						// The value and index are popped first, which leaves the array type on top
						// for the comment.
						PopEvalStack(location);
						PopEvalStack(location);
						generator.Emit(TamaOperationCode.StoreElement, location,
							String.Format(CultureInfo.InvariantCulture, 
							"store element of {0}", 
							GetName(PopEvalStack(location))));
						break;

					case OperationCode.Stelem_R8:
						generator.Emit(TamaOperationCode.StoreDoubleElement, location, "store element of double[]");
						break;
					#endregion Object and Arrays

					#region Unsupported Features

					case OperationCode.Throw:
					case OperationCode.Endfinally:
					case OperationCode.Leave:
					case OperationCode.Leave_S:
					case OperationCode.Endfilter:
					case OperationCode.Rethrow:
						// Exception handling opcodes are reported, and no code is emitted for
						// them.
						ReportError(location, Errors.ErrorCode.NoExceptions);
						break;

					case OperationCode.Ldc_I8:
					case OperationCode.Ldind_U1:
					case OperationCode.Ldind_I2:
					case OperationCode.Ldind_U2:
					case OperationCode.Ldind_I8:
					case OperationCode.Stind_I2:
					case OperationCode.Stind_I8:
					case OperationCode.Conv_I2:
					case OperationCode.Conv_I8:
					case OperationCode.Conv_U8:
					case OperationCode.Conv_Ovf_I1_Un:
					case OperationCode.Conv_Ovf_I2_Un:
					case OperationCode.Conv_Ovf_I8_Un:
					case OperationCode.Conv_Ovf_U1_Un:
					case OperationCode.Conv_Ovf_U2_Un:
					case OperationCode.Conv_Ovf_U8_Un:
					case OperationCode.Ldelem_I1:
					case OperationCode.Ldelem_U1:
					case OperationCode.Ldelem_I2:
					case OperationCode.Ldelem_U2:
					case OperationCode.Ldelem_I8:
					case OperationCode.Stelem_I1:
					case OperationCode.Stelem_I2:
					case OperationCode.Stelem_I8:
					case OperationCode.Conv_Ovf_I1:
					case OperationCode.Conv_Ovf_U1:
					case OperationCode.Conv_Ovf_I2:
					case OperationCode.Conv_Ovf_U2:
					case OperationCode.Conv_Ovf_I8:
					case OperationCode.Conv_Ovf_U8:
					case OperationCode.Conv_U2:
						// 8-bit, 16-bit and 64-bit widths, and overflow-checked conversions to
						// them, are reported without emitting code.
						ReportError(location, Errors.ErrorCode.UnsupportedWidth);
						break;

					case OperationCode.Conv_I1:
					case OperationCode.Conv_U1:
						// conv.i1 and conv.u1 are reported with the argument byte, and a Skip is
						// still emitted so the location keeps an operation.
						ReportError(location, Errors.ErrorCode.UnsupportedWidth, "byte");
						generator.Emit(TamaOperationCode.Skip, location, "Convert to byte");
						break;

					case OperationCode.Conv_Ovf_I4_Un:
					case OperationCode.Conv_Ovf_U4_Un:
					case OperationCode.Conv_Ovf_I_Un:
					case OperationCode.Conv_Ovf_U_Un:
					case OperationCode.Conv_Ovf_I4:
					case OperationCode.Conv_Ovf_U4:
					case OperationCode.Conv_Ovf_I:
					case OperationCode.Conv_Ovf_U:
					case OperationCode.Add_Ovf:
					case OperationCode.Add_Ovf_Un:
					case OperationCode.Mul_Ovf:
					case OperationCode.Mul_Ovf_Un:
					case OperationCode.Sub_Ovf:
					case OperationCode.Sub_Ovf_Un:
						// Overflow-checked arithmetic and 32-bit or native overflow conversions
						// all share one error code.
						ReportError(location, Errors.ErrorCode.OverflowChecked);
						break;

					case OperationCode.Jmp:
					case OperationCode.Calli:
					case OperationCode.Cpobj:
					case OperationCode.Ldobj:
					case OperationCode.Ldstr:
					case OperationCode.Castclass:
					case OperationCode.Isinst:
					case OperationCode.Unbox:
					case OperationCode.Stobj:
					case OperationCode.Box:
					case OperationCode.Unbox_Any:
					case OperationCode.Refanyval:
					case OperationCode.Ckfinite:
					case OperationCode.Mkrefany:
					case OperationCode.Ldtoken:
					case OperationCode.Ldftn:
					case OperationCode.Ldvirtftn:
					case OperationCode.Localloc:
					default:
						// Any opcode not handled above is reported and emitted as Halt, so the
						// generated code stops at that point.
						ReportError(location, Errors.ErrorCode.UnsupportedOperationCode, operation.OperationCode);
						generator.Emit(TamaOperationCode.Halt, location,
							String.Format(CultureInfo.InvariantCulture, "UNSUPPORTED OPCODE {0}", operation.OperationCode));
						break;
					#endregion Unsupported Features
				}
			}

			// The base visit runs after emission for every operation, substituted ones included.
			base.Visit(operation);
		}

		/// <summary>
		/// Visits a <see cref="IParameterDefinition"/> instance and records its offset.
		/// </summary>
		/// <param name="parameterDefinition">The <see cref="IParameterDefinition"/> instance to visit.</param>
		public override void Visit(IParameterDefinition parameterDefinition) {
			// Parameter sizes follow the same rule as locals: by-reference parameters and
			// non-value types take one word.
			var size = parameterDefinition.IsByReference || !parameterDefinition.Type.IsValueType ? 1U : GetSizeOfType(parameterDefinition.Type);
			if (size == 0) {
				programConverter.ReportError(parameterDefinition.Locations, Errors.ErrorCode.InternalError,
					String.Format(CultureInfo.InvariantCulture, "The size of type {0} is not known.", TypeHelper.GetTypeName(parameterDefinition.Type)));
			}

			// Each parameter takes the next frame word after this and the earlier parameters. Only
			// LocalsSize grows, so LocalsSize minus LocalsOnlySize stays equal to the parameter
			// words plus any this word. A duplicate definition makes Dictionary.Add throw.
			parameters.Add(parameterDefinition, new KeyValuePair<uint, uint>(LocalsSize, size));
			LocalsSize += size;

			base.Visit(parameterDefinition);
		}

		#endregion Visiting the DLL
	}
}
