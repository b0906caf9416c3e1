/*
 * Simulates the IL evaluation stack of one method body: it records the stack seen before each
 * operation, tracks the largest total operand size, and replaces calls to register accessor
 * methods with substitute operations. Visit(IMethodBody) clears the per-method state. The
 * operations overload then seeds a work list with the first operation and an empty stack.
 * VisitOperations takes items off that list, copies each stack and visits the operation.
 * Visit(IOperation) updates the copy and queues the fall-through operation and any branch targets.
 * Stack entries are ITypeReference values or RegisterSlot paths. Callers read the results through
 * GetStackAt, GetTargetOperation and TryGetSubstitute.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using Melbenex.Tam.Registers.Esi;
using Melbenex.Tama.Compiler.Errors;
using Melbenex.Tama.Vmid5.Compiler;

namespace Melbenex.Tama.Compiler {
	using Microsoft.Cci;
	using System.Linq;

	/// <summary>
	/// A code model visitor that understands IL byte code. This implements a simple stack
	/// simulator that registers the stack state after every operation.
	/// </summary>
	internal sealed class StackSimulator : BaseMetadataTraverser {
		/// <summary>
		/// Snapshot of the stack as it is before each operation, keyed by location. VisitOperations
		/// fills it once per location, and GetStackAt reads it. The static comparer below is
		/// already set when this initializer runs, because static initializers complete before any
		/// instance is built.
		/// </summary>
		private readonly IDictionary<ILocation, Stack<object>> stacks = new Dictionary<ILocation, Stack<object>>(LocationComparer);
		/// <summary>
		/// Replacement operation for each register accessor call, keyed by the call's location.
		/// Each location is added at most once per method body, because VisitOperations visits a
		/// location only once and Dictionary.Add throws on a duplicate.
		/// </summary>
		private readonly IDictionary<ILocation, TamaOperation> substitutions = new Dictionary<ILocation, TamaOperation>(LocationComparer);
		private static readonly LocationComparer LocationComparer = new LocationComparer();
		private readonly MethodConverter owner;
		private readonly ITamaPlatformType types;
		private IMethodDefinition currentMethod;
		/// <summary>
		/// The working stack for the current path. It holds ITypeReference entries for values and
		/// RegisterSlot entries for register paths that are still being built.
		/// </summary>
		private Stack<object> evalStack;
		/// <summary>
		/// Lets operations be looked up by their offset and gives the successor of each operation.
		/// It is reset for every operation list.
		/// </summary>
		private OperationContainer operations = new OperationContainer();
		/// <summary>
		/// Work list of operations still to be simulated, each paired with the stack that holds
		/// just before it. Because it is a Stack, the simulation runs depth first.
		/// </summary>
		private Stack<KeyValuePair<IOperation, Stack<Object>>> operationsToVisit = new Stack<KeyValuePair<IOperation, Stack<object>>>();
		/// <summary>
		/// Sum of GetSizeOfType over the ITypeReference entries. RegisterSlot entries add nothing,
		/// because PushRegisterEvalStack does not touch this field.
		/// </summary>
		private uint currentStackSize;
		/// <summary>
		/// Set only when a static register accessor is processed in ProcessRegisterCall. It keeps
		/// its value across later calls and method bodies, and GetEsiObjectIndex uses it to choose
		/// the ESI map.
		/// </summary>
		private uint mostRecentlyCalledRlid;

		public StackSimulator(MethodConverter owner) {
			this.owner = owner;
			this.types = (ITamaPlatformType)owner.ProgramConverter.Host.PlatformType;
		}

		/// <summary>
		/// Highest value currentStackSize reached in PushEvalStack. No code shown here resets it
		/// between method bodies.
		/// </summary>
		public uint MaxStackSize { get; private set; }

		/// <summary>
		/// Two types count as equal when ClrHelper maps them to the same operand stack category, so
		/// values of different declared types can still match here.
		/// </summary>
		private static bool TypesAreStackEquivalent(ITypeReference type1, ITypeReference type2) {
			return ClrHelper.ClrOperandStackTypeFor(type1) == ClrHelper.ClrOperandStackTypeFor(type2);
		}

		/// <summary>
		/// Returns the named argument's constant unboxed as T, or default(T) (0, false) when no
		/// argument has that name. SingleOrDefault throws if the name appears twice, and the
		/// unboxing cast throws if the stored constant is not exactly of type T.
		/// </summary>
		private static T GetNamedArgumentConstantValue<T>(ICustomAttribute attribute,string name) {
			return attribute.NamedArguments
				.Where(namedArg => namedArg.ArgumentName.Value == name)
				.Select(namedArg => (T)((IMetadataConstant)namedArg.ArgumentValue).Value)
				.SingleOrDefault();
		}

		/// <summary>
		/// Returns false for anything that is not an array type, as well as for array types that
		/// are not vectors.
		/// </summary>
		private static bool IsVector(ITypeReference typeRef) {
			var arrayType = typeRef as IArrayTypeReference;
			return arrayType != null && arrayType.IsVector;
		}

		/// <summary>
		/// Checks if the stack is empty and pops the top element.
		/// </summary>
		/// <param name="location">The location where the errors should point to.</param>
		/// <returns>The popped type reference.</returns>
		/// <remarks><para>If type is a register, then the stack is homed (invalid conversion).</para>
		/// <para>If the stack height drops below zero, then the IL is seriously messed up
		/// (invalid IL from the compiler, e. g. the <c>?:</c> construct).</para></remarks>
		private ITypeReference PopEvalStack(ILocation location) {
			// The size is lowered by the size of whatever is returned, including the Dummy type in
			// the register case. An empty stack leaves the size unchanged.
			ITypeReference result;
			if (this.evalStack.Count > 0) {
				result = this.evalStack.Pop() as ITypeReference;
				if (result == null) {
					this.owner.ReportError(location, ErrorCode.RegisterIsHomed);
					result = Dummy.TypeReference;
				}
				this.currentStackSize -= MethodConverter.GetSizeOfType(result);
			} else {
				this.owner.ReportSecondaryError(location, ErrorCode.IllegalMsil);
				result = Dummy.TypeReference;
			}

			return result;
		}

		/// <summary>
		/// Checks if the stack is empty and gets the type of the top element.
		/// </summary>
		/// <param name="location">The location where the errors should point to.</param>
		/// <returns>The peeked type reference.</returns>
		/// <remarks><para>If type is a register, then the stack is homed (invalid conversion).</para>
		/// <para>If the stack height drops below zero, then the IL is seriously messed up
		/// (invalid IL from the compiler, e. g. the <c>?:</c> construct).</para></remarks>
		private ITypeReference PeekEvalStack(ILocation location) {
			// Unlike PopEvalStack, this leaves both the stack and currentStackSize unchanged, so
			// Dup can copy the top entry and Ret can check it.
			ITypeReference result;
			if (this.evalStack.Count > 0) {
				result = this.evalStack.Peek() as ITypeReference;
				if (result == null) {
					this.owner.ReportError(location, ErrorCode.RegisterIsHomed);
					result = Dummy.TypeReference;
				}
			} else {
				this.owner.ReportSecondaryError(location, ErrorCode.IllegalMsil);
				result = Dummy.TypeReference;
			}

			return result;
		}

		/// <summary>
		/// For example, pushing types of size 1 and then 2 gives a current size of 3 and a maximum
		/// of 3. Popping the second one lowers the current size to 1, but the maximum stays at 3.
		/// </summary>
		private void PushEvalStack(ITypeReference type) {
			if (type == null) {
				throw new ArgumentNullException(nameof(type));
			}

			this.evalStack.Push(type);
			this.currentStackSize += MethodConverter.GetSizeOfType(type);
			this.MaxStackSize = Math.Max(this.MaxStackSize, this.currentStackSize);
		}

		/// <summary>
		/// This is the counterpart of PopEvalStack for register paths. A type reference found on
		/// top is still removed, and the error here is a secondary one rather than RegisterIsHomed.
		/// No size is adjusted in either branch.
		/// </summary>
		private RegisterSlot PopRegisterEvalStack(ILocation location) {
			RegisterSlot result;
			if (this.evalStack.Count > 0) {
				result = this.evalStack.Pop() as RegisterSlot;
				if (result == null) {
					this.owner.ReportSecondaryError(location, ErrorCode.IllegalMsil);
					result = RegisterSlot.Default;
				}
			} else {
				this.owner.ReportSecondaryError(location, ErrorCode.IllegalMsil);
				result = RegisterSlot.Default;
			}

			return result;
		}

		/// <summary>
		/// Register slots are not counted in currentStackSize or MaxStackSize.
		/// </summary>
		private void PushRegisterEvalStack(RegisterSlot registerSlot) {
			this.evalStack.Push(registerSlot);
		}

		/// <summary>
		/// Pops one operand per dimension of the result table and looks up the result category,
		/// indexing the table by the operands' stack categories. Index 0 is the top of the stack,
		/// so for a binary operation the first index is the right operand.
		/// </summary>
		private void Evaluate(ILocation location, Array table, bool pushResult) {
			var typeReferences = new ITypeReference[table.Rank];
			var typeIndices = new int[table.Rank];
			// Each pop reports its own error when the stack runs short and supplies a Dummy type,
			// so the table lookup still gets an index for every dimension.
			for (var i = 0; i < typeReferences.Length; i++) {
				typeReferences[i] = this.PopEvalStack(location);
				typeIndices[i] = (int)ClrHelper.ClrOperandStackTypeFor(typeReferences[i]);
			}

			var result = (ClrOperandStackType)table.GetValue(typeIndices);
			ITypeReference type;
			switch (result) {
				case ClrOperandStackType.Int32:
					type = this.types.SystemInt32;
					break;
				case ClrOperandStackType.Int64:
					// A 64-bit result is reported, but it is still pushed so that the rest of the
					// simulation can continue.
					this.owner.ReportError(location, ErrorCode.UnsupportedWidth);
					type = this.types.SystemInt64;
					break;
				case ClrOperandStackType.NativeInt:
					type = this.types.SystemIntPtr;
					break;
				case ClrOperandStackType.Float:
				case ClrOperandStackType.Pointer:
					// The last element is the deepest operand popped, which is the left operand of
					// a binary operation. For example, for add on two float64 values the pushed
					// type is that left operand's SystemFloat64.
					type = typeReferences[typeReferences.Length - 1];
					break;
				case ClrOperandStackType.Reference:
					this.owner.ReportError(location, ErrorCode.InternalError, "Operation not supported with reference types.");
					type = Dummy.TypeReference;
					break;
				default:
					this.owner.ReportError(location, ErrorCode.IllegalMsil);
					type = Dummy.TypeReference;
					break;
			}

			if (pushResult) {
				this.PushEvalStack(type);
			}
		}

		/// <summary>
		/// The popped address is accepted without further checks when it is the exact SystemUInt32
		/// or SystemIntPtr instance, compared by reference. Otherwise it must be a pointer to the
		/// loaded type. The loaded type is pushed whether or not the check passes.
		/// </summary>
		private void EvaluateLoadIndirect(IOperation operation, ITypeReference type) {
			var eval = this.PopEvalStack(operation.Location);
			if (eval != (this.types.SystemUInt32 as ITypeReference) && eval != this.types.SystemIntPtr) {
				var pointerType = eval as IPointerTypeReference;
				if (pointerType == null || !TypeHelper.TypesAreEquivalent(pointerType.TargetType, type)) {
					this.owner.ReportSecondaryError(operation.Location, ErrorCode.IllegalMsil);
				}
			}
			this.PushEvalStack(type);
		}

		/// <summary>
		/// Comparison branches consume both operands and push nothing. Compare instructions push
		/// the table's result instead.
		/// </summary>
		private void EvaluateComparison(IOperation operation, bool isBranch) {
			this.Evaluate(operation.Location, ClrHelper.CompResult, !isBranch);
		}

		/// <summary>
		/// Any operand is accepted; only the stack entry's type changes to the target type.
		/// </summary>
		private void EvaluateConversion(ILocation location, ITypeReference toType) {
			this.PopEvalStack(location);
			this.PushEvalStack(toType);
		}

		/// <summary>
		/// Builds the RegisterSlot for one accessor call by extending the path of its parent slot.
		/// Offsets are shifted right by two, so for example 12 becomes 3. The name keeps everything
		/// after its first four characters, so get_Speed becomes ".Speed". A static accessor starts
		/// a new path with its type name. An instance accessor pops its parent slot, adds the
		/// parent's offsets and prepends the parent's path.
		/// </summary>
		private RegisterSlot ProcessRegisterCall(bool isComposite, ICustomAttribute attribute, ILocation location, IMethodDefinition methodToCall) {
			uint offset = GetNamedArgumentConstantValue<uint>(attribute, "Offset") >> 2;
			// A slot that is not composite uses the same value for both offsets.
			uint shadowOffset = isComposite ? GetNamedArgumentConstantValue<uint>(attribute, "ShadowOffset") >> 2 : offset;
			int length = GetNamedArgumentConstantValue<int>(attribute, "Length");
			var dereference = '.' + methodToCall.Name.Value.Remove(0, 4);
			var isAxisSpecific = GetNamedArgumentConstantValue<bool>(attribute, "IsAxisSpecific");

			string firstAxisDereference;
			int axisIndex;
			ITypeReference axisHost;
			if (methodToCall.IsStatic) {
				var typeName = MethodConverter.GetName(methodToCall.ContainingType);
				firstAxisDereference = null;
				dereference = typeName + dereference;
				axisHost = methodToCall.ContainingType;
				axisIndex = 0;
				isAxisSpecific = false;
				// Only a static accessor that starts a path records an Rlid. Every later ESI
				// lookup, until the next static accessor, uses this value.
				this.mostRecentlyCalledRlid = this.owner.ProgramConverter.RegisterRlid(location, methodToCall);
			}
			else {
				var slot = this.PopRegisterEvalStack(location);
				offset += slot.Offset;
				shadowOffset += slot.ShadowOffset;
				var left = slot.Dereference;
				// The parent already lies within an axis, so its axis index is kept and the
				// first-axis path is extended with this member.
				if (slot.AxisIndex > 0) {
					firstAxisDereference = slot.FirstAxisDereference + dereference;
					axisIndex = slot.AxisIndex;
					axisHost = Dummy.TypeReference;
					isAxisSpecific = true;
				}
				else if (isAxisSpecific) {
					var index = left.LastIndexOf('.') + 1;
					var axisName = left.Substring(index);
					var firstAxisName = left.Substring(0, index);
					var members = slot.AxisHost.ResolvedType.Properties;
					var axisProperties = members.Where(
						property => TypeHelper.TypesAreEquivalent(property.Type, methodToCall.ContainingType)
					).ToArray();
					firstAxisDereference = firstAxisName + axisProperties[0].Name.Value + dereference;
					axisIndex = axisProperties.TakeWhile(property => property.Name.Value != axisName).Count();
					axisHost = Dummy.TypeReference;
				}
				else {
					firstAxisDereference = null;
					axisIndex = 0;
					axisHost = methodToCall.ContainingType;
				}

				dereference = left + dereference;
			}

			return new RegisterSlot(offset, shadowOffset, dereference, length, axisIndex, firstAxisDereference, axisHost);
		}

		/// <summary>
		/// Returns the fallback offset when there is no ESI map for the most recently called Rlid.
		/// Otherwise it turns the slot path into an ESI address and searches the dictionary objects
		/// for it. Axis slots use their first-axis path, and the axis index is folded into the
		/// result.
		/// </summary>
		private uint GetEsiObjectIndex(ILocation location, RegisterSlot slot, uint registerSize, uint fallback) {
			var esiMap = this.owner.ProgramConverter.GetEsiMap(this.mostRecentlyCalledRlid);
			uint value;
			if (esiMap == null) {
				value = fallback;
			} else {
				ObjectType esiObject;
				var slotIndex = slot.AxisIndex;
				var slotDereference = slot.AxisIndex == 0 ? slot.Dereference : slot.FirstAxisDereference;
				// The first segment is dropped and dots become slashes. The regex then rewrites
				// "_n/" as "[n]/", so "Unit.Drive_2.Speed" becomes "Drive[2]/Speed". A suffix on
				// the last segment is not rewritten, because the pattern needs a trailing slash.
				var pseudoSlotEsiAdress = slotDereference.Substring(slotDereference.IndexOf('.') + 1).Replace('.', '/');
				pseudoSlotEsiAdress = Regex.Replace(pseudoSlotEsiAdress, @"_(?<i>\d+)/", "[${i}]/");
				var objects = esiMap.Dictionary.Objects;
				int slotLength;
				if (slot.Length > 0) {
					pseudoSlotEsiAdress += ObjectType.GetArraySegmentPostfix(slot.Length, 0, out slotLength);
				} else if (registerSize > 4) {
					slotLength = 1;
				} else {
					slotLength = 0;
				}

				esiObject = objects.FirstOrDefault(o => o.FullName == pseudoSlotEsiAdress);
				if (esiObject != null) {
					// For example, ParsedIndex 10, axis index 1 and slot length 3 give (10 + 2048)
					// << 8 = 526848, plus 3, which is 526851.
					value = (uint)(esiObject.ParsedIndex + 2048 * slotIndex);
					value = (value << 8) + (uint)slotLength;
				} else {
					// When the full address is not an object, it is split at the last slash. The
					// parent part must be an object, and the member's ParsedIndex within the
					// parent's data type becomes the slot length. The Single calls throw if that
					// data type or member is missing or duplicated.
					var splitIndex = pseudoSlotEsiAdress.LastIndexOf('/');
					if (splitIndex > 0) {
						var parentAddress = pseudoSlotEsiAdress.Substring(0, splitIndex);
						var memberName = pseudoSlotEsiAdress.Substring(splitIndex + 1);
						if (registerSize > 4) {
							memberName = memberName + "[0]";
						}
						esiObject = objects.FirstOrDefault(o => o.FullName == parentAddress);
						if (esiObject != null) {
							var items = esiMap.Dictionary.DataTypes;
							var type = items.Single(t => t.Name == esiObject.Type);
							var subItems = type.Items;
							slotLength = (int)subItems.Cast<SubItemType>().Single(subItem => subItem.Name == memberName).ParsedIndex;
							value = (uint)(esiObject.ParsedIndex + 2048 * slotIndex);
							value = (value << 8) + (uint)slotLength;
						} else {
							value = 0;
						}
					} else {
						value = 0;
					}
					// Zero is the marker for a failed lookup in this branch, so a lookup that
					// succeeds but computes zero is reported too.
					if (value == 0) {
						this.owner.ReportError(location, ErrorCode.InternalError, pseudoSlotEsiAdress + " not found in ESI dictionary.");
					}
				}
			}
			return value;
		}

		/// <summary>
		/// Chooses the substitute from the attribute type. Registers of four bytes or less use the
		/// plain operation codes and larger ones use the "2" variants. Loads use the slot's Offset
		/// as the ESI fallback and stores use its ShadowOffset.
		/// </summary>
		private void SubstituteRegisterCall(IOperation call, ICustomAttribute attribute) {
			var accessor = ((IMethodReference)call.Value).ResolvedMethod;
			var location = call.Location;

			// A composite access reads no value. It only leaves its slot on the stack for the next
			// accessor in the chain, and its own call becomes a Skip operation.
			if (TypeHelper.TypesAreEquivalent(attribute.Type, this.types.TamaRegisterCompositeAttribute)) {
				var slot = this.ProcessRegisterCall(true, attribute, location, accessor);
				this.PushRegisterEvalStack(slot);
				this.substitutions.Add(location, new TamaOperation(location, TamaOperationCode.Skip, "substituted register composite retrieval"));
			} else if (TypeHelper.TypesAreEquivalent(attribute.Type, this.types.TamaRegisterLoadAttribute)) {
				var type = accessor.Type;
				var registerSize = TypeHelper.SizeOfType(type);
				var slot = this.ProcessRegisterCall(false, attribute, location, accessor);
				var esiValue = this.GetEsiObjectIndex(call.Location, slot, registerSize, slot.Offset);
				this.substitutions.Add(location, new TamaOperation(
					location,
					registerSize <= 4 ? TamaOperationCode.RegisterLoad : TamaOperationCode.RegisterLoad2,
					"get " + slot.Dereference + " : " + MethodConverter.GetName(type),
					esiValue));
				this.PushEvalStack(type);
			} else if (TypeHelper.TypesAreEquivalent(attribute.Type, this.types.TamaRegisterStoreAttribute)) {
				var type = accessor.Parameters.First().Type;
				var registerSize = TypeHelper.SizeOfType(type);
				// The value being stored lies above the parent slot, so it must be popped before
				// ProcessRegisterCall pops the slot underneath.
				this.PopEvalStack(location);
				var slot = this.ProcessRegisterCall(false, attribute, location, accessor);
				var esiValue = this.GetEsiObjectIndex(call.Location, slot, registerSize, slot.ShadowOffset);
				this.substitutions.Add(location, new TamaOperation(
					location,
					registerSize <= 4 ? TamaOperationCode.RegisterStore : TamaOperationCode.RegisterStore2,
					"set " + slot.Dereference + " : " + MethodConverter.GetName(type),
					esiValue));
			} else if (TypeHelper.TypesAreEquivalent(attribute.Type, this.types.TamaRegisterLoadElementAttribute)) {
				var type = accessor.Type;
				var registerSize = TypeHelper.SizeOfType(type);
				// The index is on top and the slot lies below it, so the pops must happen in this
				// order.
				this.PopEvalStack(location);
				var slot = this.PopRegisterEvalStack(location);
				var esiValue = this.GetEsiObjectIndex(call.Location, slot, registerSize, slot.Offset);
				this.substitutions.Add(location, new TamaOperation(
					location,
					registerSize <= 4 ? TamaOperationCode.RegisterLoadElement : TamaOperationCode.RegisterLoadElement2,
					"get " + slot.Dereference + "[TOS] : " + MethodConverter.GetName(type),
					(uint)slot.Length, esiValue));
				this.PushEvalStack(type);
			} else if (TypeHelper.TypesAreEquivalent(attribute.Type, this.types.TamaRegisterStoreElementAttribute)) {
				var type = accessor.Parameters.ElementAt(1).Type;
				var registerSize = TypeHelper.SizeOfType(type);
				// The stack holds, from the top down, the value, the index and the slot.
				this.PopEvalStack(location);
				this.PopEvalStack(location);
				var slot = this.PopRegisterEvalStack(location);
				var esiValue = this.GetEsiObjectIndex(call.Location, slot, registerSize, slot.ShadowOffset);
				this.substitutions.Add(location, new TamaOperation(
					location,
					registerSize <= 4 ? TamaOperationCode.RegisterStoreElement : TamaOperationCode.RegisterStoreElement2,
					"set " + slot.Dereference + "[TOS] : " + MethodConverter.GetName(type),
					(uint)slot.Length, esiValue));
			} else if (accessor.Name.Value == "get_Length") {
				// The call is replaced by a constant holding the slot's length, so the access
				// itself is resolved during compilation.
				var type = accessor.Type;
				var slot = this.PopRegisterEvalStack(location);
				this.substitutions.Add(location, new TamaOperation(location,
					TamaOperationCode.LoadConstant, "load length of " + slot.Dereference + " : int",
					(uint)slot.Length));
				this.PushEvalStack(type);
			} else {
				this.owner.ReportError(location, ErrorCode.InternalError, "Unknown substitution.");
			}
		}

		/// <summary>
		/// Only the first attribute that derives from TamaRegisterAccessorAttribute is used. Such a
		/// call leaves the stack effects to SubstituteRegisterCall, while every other call pops its
		/// arguments and pushes its result.
		/// </summary>
		private void EvaluateCall(IOperation call) {
			var calledMethod = ((IMethodReference)call.Value).ResolvedMethod;
			var explicateCall = false;

			foreach (var attribute in calledMethod.Attributes) {
				if (TypeHelper.Type1DerivesFromOrIsTheSameAsType2(attribute.Type.ResolvedType, this.types.TamaRegisterAccessorAttribute)) {
					this.SubstituteRegisterCall(call, attribute);
					explicateCall = true;
					break;
				}
			}
			
			if (!explicateCall) {
				for (var i = 0; i < calledMethod.ParameterCount; i++) {
					this.PopEvalStack(call.Location);
				}
				// For newobj the instance is created by the call rather than taken from the stack.
				// The Newobj case pushes that instance after this method returns.
				if (!calledMethod.IsStatic && call.OperationCode != OperationCode.Newobj) {
					this.PopEvalStack(call.Location);
				}

				if (calledMethod.IsVirtual) {
					this.owner.ReportError(call.Location, ErrorCode.VirtualCall);
				}

				if (!TypeHelper.TypesAreEquivalent(calledMethod.Type, this.types.SystemVoid)) {
					// A result returned by reference is tracked as an address, SystemIntPtr.
					this.PushEvalStack(calledMethod.ReturnValueIsByRef ? this.types.SystemIntPtr as ITypeReference : calledMethod.Type);
				}
			}
		}

		/// <summary>
		/// Stores a reference to the current stack without copying it. VisitOperations copies it
		/// before mutating, so the successor and any branch targets share one snapshot that stays
		/// unchanged.
		/// </summary>
		private void RegisterOperationToVisit(IOperation operation) {
			this.operationsToVisit.Push(new KeyValuePair<IOperation, Stack<object>>(operation, this.evalStack));
		}

		/// <summary>
		/// A location is simulated only the first time it is reached. The stack from later paths
		/// into it is ignored, which also ends loops at their back edge.
		/// </summary>
		private void VisitOperations() {
			while (this.operationsToVisit.Count > 0) {
				var pair = this.operationsToVisit.Pop();
				var operation = pair.Key;
				var stack = pair.Value;
				var location = operation.Location;
				if (!this.stacks.ContainsKey(location)) {
					this.stacks.Add(location, stack);
					// Enumerating a Stack yields top first, and constructing from an enumerable
					// pushes in order. Reversing keeps the original order, so the visit works on a
					// copy while the stored snapshot stays unchanged. The size is counted from the
					// snapshot, as the path simulated before may have ended at another height.
					this.evalStack = new Stack<object>(stack.Reverse());
					this.currentStackSize = stack.OfType<ITypeReference>().Aggregate(0u, (size, type) => size + MethodConverter.GetSizeOfType(type));
					this.Visit(operation);
				}
			}
		}

		/// <summary>
		/// A location with no snapshot was never reached during simulation. The caller then gets an
		/// error and an empty stack.
		/// </summary>
		public Stack<object> GetStackAt(ILocation location) {
			Stack<object> result;
			if (!this.stacks.TryGetValue(location, out result)) {
				this.owner.ReportError(location, ErrorCode.InternalError, "Stack evaluation problem.");
				result = new Stack<object>(0);
			}

			return result;
		}

		/// <summary>
		/// Dummy.Operation is treated as "no operation at this offset" and reported as an
		/// unresolved call at the source location.
		/// </summary>
		public IOperation GetTargetOperation(ILocation source, uint target) {
			var result = this.operations[target];
			if (result == Dummy.Operation) {
				this.owner.ReportError(source, ErrorCode.UnresolvedCall, '?');
			}
			return result;
		}

		/// <summary>
		/// Registers substitutes for register calls.
		/// </summary>
		/// <param name="location">Location associated with a register call target.</param>
		/// <param name="substitute">The substitute to be inserted instead of the original call,
		/// if such is registered. Returns <see langword="null"/> if there is no substitute.</param>
		/// <returns>Whether there is a substitute for the specified position.</returns>
		internal bool TryGetSubstitute(ILocation location, out TamaOperation substitute) {
			return this.substitutions.TryGetValue(location, out substitute);
		}

		#region MetadataTraverser overrides

		/// <summary>
		/// Substitutions and the work list are cleared here, before the base traversal. The
		/// location-to-stack map is cleared in the operations overload instead.
		/// </summary>
		public override void Visit(IMethodBody methodBody) {
			this.substitutions.Clear();
			this.operationsToVisit.Clear();
			this.currentMethod = methodBody.MethodDefinition;
			base.Visit(methodBody);
		}

		/// <summary>
		/// An empty operation list queues nothing, so no stacks are recorded and every GetStackAt
		/// call reports an error.
		/// </summary>
		public override void Visit(IEnumerable<IOperation> operations) {
			this.operations.Reset(operations);
			this.stacks.Clear();

			var firstOperation = operations.FirstOrDefault();
			if (firstOperation != null) {
				var stack = new Stack<object>(0);
				this.operationsToVisit.Push(new KeyValuePair<IOperation, Stack<object>>(firstOperation, stack));
				this.VisitOperations();
			}
		}

		/// <summary>
		/// Applies one operation's effect to the working stack. It then queues the fall-through
		/// operation with the resulting stack, except for Ret, unconditional branches and Throw,
		/// which return early. Conditional branches queue both the target and the fall-through
		/// operation with the same snapshot.
		/// </summary>
		public override void Visit(IOperation operation) {
			var location = operation.Location;
			switch (operation.OperationCode) {
				case OperationCode.Ldarg_0:
				case OperationCode.Ldarg_1:
				case OperationCode.Ldarg_2:
				case OperationCode.Ldarg_3:
				case OperationCode.Ldarg_S:
				case OperationCode.Ldarg:
					// A null parameter value is treated as the implicit "this", typed as the
					// containing type; the "this" of a struct is its address.
					var parameter = operation.Value as IParameterDefinition;
					if (parameter == null) {
						this.PushEvalStack(this.currentMethod.ContainingType.IsValueType ? this.types.SystemIntPtr : this.currentMethod.ContainingType);
					} else if (parameter.IsByReference) {
						this.PushEvalStack(this.types.SystemIntPtr);
					} else {
						this.PushEvalStack(parameter.Type);
					}
					break;

				case OperationCode.Ldloc_0:
				case OperationCode.Ldloc_1:
				case OperationCode.Ldloc_2:
				case OperationCode.Ldloc_3:
				case OperationCode.Ldloc_S:
				case OperationCode.Ldloc:
					// A local that holds a reference is tracked as an address, SystemIntPtr.
					var local = (ILocalDefinition)operation.Value;
					if (local.IsReference) {
						this.PushEvalStack(this.types.SystemIntPtr);
					} else {
						this.PushEvalStack(local.Type);
					}
					break;
				case OperationCode.Stloc_0:
				case OperationCode.Stloc_1:
				case OperationCode.Stloc_2:
				case OperationCode.Stloc_3:
				case OperationCode.Starg_S:
				case OperationCode.Stloc_S:
				case OperationCode.Starg:
				case OperationCode.Stloc:
					// Stores remove the value without comparing it to the local's or argument's
					// type.
					this.PopEvalStack(location);
					break;

				case OperationCode.Ldarga_S:
				case OperationCode.Ldloca_S:
				case OperationCode.Ldarga:
				case OperationCode.Ldloca:
					this.PushEvalStack(this.types.SystemIntPtr);
					break;

				case OperationCode.Ldnull:
				case OperationCode.Ldc_I4_M1:
				case OperationCode.Ldc_I4_0:
				case OperationCode.Ldc_I4_1:
				case OperationCode.Ldc_I4_2:
				case OperationCode.Ldc_I4_3:
				case OperationCode.Ldc_I4_4:
				case OperationCode.Ldc_I4_5:
				case OperationCode.Ldc_I4_6:
				case OperationCode.Ldc_I4_7:
				case OperationCode.Ldc_I4_8:
				case OperationCode.Ldc_I4_S:
				case OperationCode.Ldc_I4:
					// A null reference is tracked as Int32, the same as the integer constants.
					this.PushEvalStack(this.types.SystemInt32);
					break;
				case OperationCode.Ldc_R4:
					this.PushEvalStack(this.types.SystemFloat32);
					break;
				case OperationCode.Ldc_R8:
					this.PushEvalStack(this.types.SystemFloat64);
					break;

				case OperationCode.Dup:
					this.PushEvalStack(this.PeekEvalStack(location));
					break;
				case OperationCode.Pop:
					this.PopEvalStack(location);
					break;

				case OperationCode.Call:
				case OperationCode.Callvirt:
					this.EvaluateCall(operation);
					break;
				case OperationCode.Calli:
					// The function pointer is on top, above the arguments, so it is popped before
					// EvaluateCall pops those.
					this.PopEvalStack(location);
					this.EvaluateCall(operation);
					break;

				case OperationCode.Ret:
					// A void method must end with an empty stack. Any other method must end with
					// exactly one entry whose stack category matches its return type.
					if (TypeHelper.TypesAreEquivalent(this.currentMethod.Type, this.types.SystemVoid)
						? this.evalStack.Count > 0
						: this.evalStack.Count != 1
						|| !TypesAreStackEquivalent(this.PeekEvalStack(location), this.currentMethod.Type)) {
						this.owner.ReportSecondaryError(location, ErrorCode.IllegalMsil);
					}
					return;

				case OperationCode.Br:
				case OperationCode.Br_S:
					// The fall-through operation is not queued, because control cannot reach it
					// from here.
					this.RegisterOperationToVisit(this.operations[(uint)operation.Value]);
					return;
				case OperationCode.Brtrue:
				case OperationCode.Brtrue_S:
				case OperationCode.Brfalse:
				case OperationCode.Brfalse_S:
					this.PopEvalStack(location);
					this.RegisterOperationToVisit(this.operations[(uint)operation.Value]);
					break;

				case OperationCode.Beq:
				case OperationCode.Bne_Un:
				case OperationCode.Beq_S:
				case OperationCode.Bne_Un_S:
					this.Evaluate(location, ClrHelper.EqCompResult, false);
					this.RegisterOperationToVisit(this.operations[(uint)operation.Value]);
					break;
				case OperationCode.Ceq:
					this.Evaluate(location, ClrHelper.EqCompResult, true);
					break;

				case OperationCode.Bge:
				case OperationCode.Bge_Un:
				case OperationCode.Bge_S:
				case OperationCode.Bge_Un_S:
				case OperationCode.Bgt:
				case OperationCode.Bgt_Un:
				case OperationCode.Bgt_S:
				case OperationCode.Bgt_Un_S:
				case OperationCode.Ble:
				case OperationCode.Ble_Un:
				case OperationCode.Ble_S:
				case OperationCode.Ble_Un_S:
				case OperationCode.Blt:
				case OperationCode.Blt_Un:
				case OperationCode.Blt_S:
				case OperationCode.Blt_Un_S:
					this.EvaluateComparison(operation, true);
					this.RegisterOperationToVisit(this.operations[(uint)operation.Value]);
					break;

				case OperationCode.Cgt:
				case OperationCode.Cgt_Un:
				case OperationCode.Clt:
				case OperationCode.Clt_Un:
					this.EvaluateComparison(operation, false);
					break;

				case OperationCode.Switch:
					// The selector must fall in the same stack category as UInt32. Every target is
					// queued, and after the switch the fall-through operation is queued as well.
					if (!TypesAreStackEquivalent(this.PopEvalStack(location), this.types.SystemUInt32)) {
						this.owner.ReportSecondaryError(location, ErrorCode.IllegalMsil);
					}
					foreach (var target in (uint[])operation.Value) {
						this.RegisterOperationToVisit(this.operations[target]);
					}
					break;

				// Native-int and byte loads are tracked as Int32.
				case OperationCode.Ldind_I:
				case OperationCode.Ldind_I1:
				case OperationCode.Ldind_I4:
					this.EvaluateLoadIndirect(operation, this.types.SystemInt32);
					break;
				case OperationCode.Ldind_U4:
					this.EvaluateLoadIndirect(operation, this.types.SystemUInt32);
					break;

				case OperationCode.Ldind_R4:
					this.EvaluateLoadIndirect(operation, this.types.SystemFloat32);
					break;
				case OperationCode.Ldind_R8:
					this.EvaluateLoadIndirect(operation, this.types.SystemFloat64);
					break;

				case OperationCode.Ldind_Ref:
					this.EvaluateLoadIndirect(operation, this.types.SystemIntPtr);
					break;

				case OperationCode.Stind_Ref:
				case OperationCode.Stind_I:
				case OperationCode.Stind_I1:
				case OperationCode.Stind_I4:
				case OperationCode.Stind_R4:
				case OperationCode.Stind_R8:
					// These pop the stored value and the address, and check neither.
					this.PopEvalStack(location);
					this.PopEvalStack(location);
					break;

				case OperationCode.Add:
					this.Evaluate(location, ClrHelper.AddResult, true);
					break;
				case OperationCode.Sub:
					this.Evaluate(location, ClrHelper.SubResult, true);
					break;

				case OperationCode.Mul:
				case OperationCode.Div:
				case OperationCode.Div_Un:
				case OperationCode.Rem:
				case OperationCode.Rem_Un:
					this.Evaluate(location, ClrHelper.DivMulRemResult, true);
					break;

				case OperationCode.And:
				case OperationCode.Or:
				case OperationCode.Xor:
					this.Evaluate(location, ClrHelper.IntOperationResult, true);
					break;

				case OperationCode.Shl:
				case OperationCode.Shr:
				case OperationCode.Shr_Un:
					this.Evaluate(location, ClrHelper.ShiftOperationResult, true);
					break;

				case OperationCode.Neg:
					this.Evaluate(location, ClrHelper.UnaryResult, true);
					break;
				case OperationCode.Not:
					this.Evaluate(location, ClrHelper.UnaryResult, true);
					break;

				// Native-int conversions are tracked as their 32-bit counterparts, both here and
				// for Conv_U.
				case OperationCode.Conv_I4:
				case OperationCode.Conv_I:
					this.EvaluateConversion(location, this.types.SystemInt32);
					break;
				case OperationCode.Conv_R4:
					this.EvaluateConversion(location, this.types.SystemFloat32);
					break;

				case OperationCode.Conv_R_Un:
					// This leaves the stack unchanged. The Conv_R4 or Conv_R8 that must follow it
					// performs the pop and push. Any other next operation is reported.
					var nextOpCode = this.operations.Successor(operation).OperationCode;
					if (nextOpCode != OperationCode.Conv_R4 && nextOpCode != OperationCode.Conv_R8) {
						this.owner.ReportError(location, ErrorCode.InternalError, "Unsupported conversion scheme from unsigned integer to floating point.");
					}

					break;

				case OperationCode.Conv_R8:
					this.EvaluateConversion(location, this.types.SystemFloat64);
					break;
				case OperationCode.Conv_U4:
				case OperationCode.Conv_U:
					this.EvaluateConversion(location, this.types.SystemUInt32);
					break;

				case OperationCode.Ldfld:
					var loadedField = operation.Value as IFieldDefinition;
					if (loadedField != null) {
						this.PopEvalStack(location);
						this.PushEvalStack(loadedField.Type); // instance field
					} else {
						this.owner.ReportError(location, ErrorCode.InternalError, "Field value expected.");
					}
					break;

				case OperationCode.Ldflda:
					// We are not concerned about null pointer exception being thrown while this does not (perhaps should)
					// completely evaluate the destination with the instance.
					this.PopEvalStack(location);
					this.PushEvalStack(this.types.SystemIntPtr);
					break;

				case OperationCode.Stfld:
					var storedField = operation.Value as IFieldDefinition;
					if (storedField != null) {
						// The value sits above the instance, so it is popped and checked first.
						var evaluated = this.PopEvalStack(location);
						if (!TypesAreStackEquivalent(evaluated, storedField.Type)) {
							this.owner.ReportSecondaryError(location, ErrorCode.IllegalMsil);
						}
						this.PopEvalStack(location);	// instance
					} else {
						this.owner.ReportError(location, ErrorCode.InternalError, "Field value expected.");
					}
					break;

				case OperationCode.Ldsfld:
					var loadedStaticField = operation.Value as IFieldDefinition;
					if (loadedStaticField != null) {
						this.PushEvalStack(loadedStaticField.Type);
					} else {
						this.owner.ReportError(location, ErrorCode.InternalError, "Static field value expected.");
					}
					break;
				case OperationCode.Ldsflda:
					// We are not concerned about null pointer exception being thrown while this does not (perhaps should)
					// completely evaluate the destination with the instance.
					this.PushEvalStack(this.types.SystemIntPtr);
					break;

				case OperationCode.Stsfld:
					var storedStaticField = operation.Value as IFieldDefinition;
					if (storedStaticField != null) {
						var evaluated = this.PopEvalStack(location);
						if (!TypesAreStackEquivalent(evaluated, storedStaticField.Type)) {
							this.owner.ReportSecondaryError(location, ErrorCode.IllegalMsil);
						}
					} else {
						this.owner.ReportError(location, ErrorCode.InternalError, "Static field value expected.");
					}
					break;

				case OperationCode.Newobj:
					this.EvaluateCall(operation);
					// The constructor's void type means EvaluateCall pushes nothing, so the new
					// instance is pushed here with the constructor's containing type.
					this.PushEvalStack(((IMethodReference)operation.Value).ContainingType);
					break;
				case OperationCode.Newarr:
					this.PopEvalStack(location);
					// If the operand is not a type reference, the cast gives null and
					// PushEvalStack throws ArgumentNullException.
					this.PushEvalStack(operation.Value as ITypeReference);
					break;

				case OperationCode.Ldlen:
					// Only a vector passes this check. The length is pushed as UInt32 either way.
					if (!IsVector(this.PopEvalStack(location))) {
						this.owner.ReportSecondaryError(location, ErrorCode.IllegalMsil);
					}
					this.PushEvalStack(this.types.SystemUInt32);
					break;

				case OperationCode.Ldelema:
					this.PopEvalStack(location);
					this.PopEvalStack(location);
					this.PushEvalStack(this.types.SystemIntPtr);
					break;
				case OperationCode.Ldelem_I4:
				case OperationCode.Ldelem_U4:
				case OperationCode.Ldelem_I:
				case OperationCode.Ldelem_R4:
				case OperationCode.Ldelem_R8:
				case OperationCode.Ldelem_Ref:
					// The index is popped first. The array entry is then cast directly, so a
					// non-array entry, including the Dummy type from an error, throws
					// InvalidCastException.
					this.PopEvalStack(location);
					var arrayType = (IArrayType)this.PopEvalStack(location);
					this.PushEvalStack(arrayType.ElementType);
					break;
				case OperationCode.Stelem_I:
				case OperationCode.Stelem_I4:
				case OperationCode.Stelem_R4:
				case OperationCode.Stelem_R8:
				case OperationCode.Stelem_Ref:
				case OperationCode.Stelem:
					// The stack holds, from the top down, the value, the index and the array.
					this.PopEvalStack(location);
					this.PopEvalStack(location);
					this.PopEvalStack(location);
					break;
				// No successor is queued, because control leaves the method or reaches a handler.
				case OperationCode.Throw:
					return;

				// These operations leave the simulated stack untouched, and their successor is
				// still queued. Leave therefore continues at the next operation rather than at its
				// target.
				case OperationCode.Ldc_I8:
				case OperationCode.Jmp:
				case OperationCode.Ldind_U1:
				case OperationCode.Ldind_I2:
				case OperationCode.Ldind_U2:
				case OperationCode.Ldind_I8:
				case OperationCode.Stind_I2:
				case OperationCode.Stind_I8:
				case OperationCode.Conv_I1:
				case OperationCode.Conv_I2:
				case OperationCode.Conv_I8:
				case OperationCode.Conv_U8:
				case OperationCode.Cpobj:
				case OperationCode.Ldobj:
				case OperationCode.Ldstr:
				case OperationCode.Castclass:
				case OperationCode.Isinst:
				case OperationCode.Unbox:
				case OperationCode.Stobj:
				case OperationCode.Conv_Ovf_I1_Un:
				case OperationCode.Conv_Ovf_I2_Un:
				case OperationCode.Conv_Ovf_I4_Un:
				case OperationCode.Conv_Ovf_I8_Un:
				case OperationCode.Conv_Ovf_U1_Un:
				case OperationCode.Conv_Ovf_U2_Un:
				case OperationCode.Conv_Ovf_U4_Un:
				case OperationCode.Conv_Ovf_U8_Un:
				case OperationCode.Conv_Ovf_I_Un:
				case OperationCode.Conv_Ovf_U_Un:
				case OperationCode.Box:
				case OperationCode.Ldelem_I1:
				case OperationCode.Ldelem_U1:
				case OperationCode.Ldelem_I2:
				case OperationCode.Ldelem_U2:
				case OperationCode.Ldelem_I8:
				case OperationCode.Stelem_I1:
				case OperationCode.Stelem_I2:
				case OperationCode.Stelem_I8:
				case OperationCode.Ldelem:
				case OperationCode.Unbox_Any:
				case OperationCode.Conv_Ovf_I1:
				case OperationCode.Conv_Ovf_U1:
				case OperationCode.Conv_Ovf_I2:
				case OperationCode.Conv_Ovf_U2:
				case OperationCode.Conv_Ovf_I4:
				case OperationCode.Conv_Ovf_U4:
				case OperationCode.Conv_Ovf_I8:
				case OperationCode.Conv_Ovf_U8:
				case OperationCode.Refanyval:
				case OperationCode.Ckfinite:
				case OperationCode.Mkrefany:
				case OperationCode.Ldtoken:
				case OperationCode.Conv_U2:
				case OperationCode.Conv_U1:
				case OperationCode.Conv_Ovf_I:
				case OperationCode.Conv_Ovf_U:
				case OperationCode.Add_Ovf:
				case OperationCode.Add_Ovf_Un:
				case OperationCode.Mul_Ovf:
				case OperationCode.Mul_Ovf_Un:
				case OperationCode.Sub_Ovf:
				case OperationCode.Sub_Ovf_Un:
				case OperationCode.Endfinally:
				case OperationCode.Leave:
				case OperationCode.Leave_S:
				case OperationCode.Ldftn:
				case OperationCode.Ldvirtftn:
				default:
					break;
			}

			this.RegisterOperationToVisit(this.operations.Successor(operation));
		}

		#endregion
	}
}
