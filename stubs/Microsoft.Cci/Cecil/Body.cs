// Stand-in for the outside library Microsoft.Cci, written for this project over Mono.Cecil:
// only the members the Tama compiler (src/tamac) calls.
using System.Collections.Generic;
using System.Linq;
using Mono.Cecil;
using Mono.Cecil.Cil;

namespace Microsoft.Cci.Cecil {
	/// <summary>
	/// The IL body of a method, with its operations decoded once.
	/// </summary>
	sealed class MethodBodyWrapper : IMethodBody {
		readonly MethodDefinitionWrapper method;
		readonly MethodBody body;
		ILocalDefinition[] locals;
		IOperation[] operations;

		internal MethodBodyWrapper(MethodDefinitionWrapper method, MethodBody body) {
			this.method = method;
			this.body = body;
		}

		public IMethodDefinition MethodDefinition => method;

		public IEnumerable<ILocalDefinition> LocalVariables => Locals;

		ILocalDefinition[] Locals =>
			locals ?? (locals = body.Variables.Select(v => (ILocalDefinition)new LocalDefinitionWrapper(method, v)).ToArray());

		public IEnumerable<IOperation> Operations => operations ?? (operations = body.Instructions.Select(Decode).ToArray());

		IOperation Decode(Instruction instruction) {
			var code = (OperationCode)(ushort)instruction.OpCode.Value;
			var location = new ILLocation(method.Assembly.Document, method, (uint)instruction.Offset);
			return new Operation(code, (uint)instruction.Offset, location, ValueOf(code, instruction));
		}

		/// <summary>
		/// The operand in the form <see cref="IOperation.Value"/> describes.
		/// </summary>
		object ValueOf(OperationCode code, Instruction instruction) {
			var operand = instruction.Operand;
			switch (code) {
				case OperationCode.Ldarg_0:
				case OperationCode.Ldarg_1:
				case OperationCode.Ldarg_2:
				case OperationCode.Ldarg_3:
					return Argument(code - OperationCode.Ldarg_0);
				case OperationCode.Ldloc_0:
				case OperationCode.Ldloc_1:
				case OperationCode.Ldloc_2:
				case OperationCode.Ldloc_3:
					return Locals[code - OperationCode.Ldloc_0];
				case OperationCode.Stloc_0:
				case OperationCode.Stloc_1:
				case OperationCode.Stloc_2:
				case OperationCode.Stloc_3:
					return Locals[code - OperationCode.Stloc_0];
				case OperationCode.Newarr:
					// The operand names the element type; the value is the vector type created.
					return new ArrayTypeWrapper(method.Model, method.Model.Type((TypeReference)operand), 1, true);
			}
			switch (operand) {
				case null:
					return null;
				case sbyte shortInteger:
					return (int)shortInteger;
				case byte unsignedByte:
					return (int)unsignedByte;
				case int _:
				case long _:
				case float _:
				case double _:
				case string _:
					return operand;
				case Instruction target:
					return (uint)target.Offset;
				case Instruction[] targets:
					return targets.Select(t => (uint)t.Offset).ToArray();
				case ParameterDefinition parameter:
					// The instance (index -1) has no parameter definition.
					return parameter.Index < 0 ? null : method.ParameterList[parameter.Index];
				case VariableDefinition variable:
					return Locals[variable.Index];
				case FieldReference field:
					return method.Model.Field(field);
				case MethodReference methodReference:
					return method.Model.Method(methodReference);
				case TypeReference type:
					return method.Model.Type(type);
				default:
					// A call site signature (calli).
					return null;
			}
		}

		/// <summary>
		/// The parameter an ldarg.n loads: for instance methods argument 0 is the instance (null).
		/// </summary>
		object Argument(int argumentIndex) {
			if (method.Definition.HasThis) {
				return argumentIndex == 0 ? null : method.ParameterList[argumentIndex - 1];
			}
			return method.ParameterList[argumentIndex];
		}
	}

	sealed class Operation : IOperation {
		internal Operation(OperationCode operationCode, uint offset, ILocation location, object value) {
			OperationCode = operationCode;
			Offset = offset;
			Location = location;
			Value = value;
		}

		public OperationCode OperationCode { get; }

		public uint Offset { get; }

		public ILocation Location { get; }

		public object Value { get; }

		public override string ToString() => string.Format("IL_{0:x4}: {1} {2}", Offset, OperationCode, Value);
	}

	/// <summary>
	/// A local variable of a method body.
	/// </summary>
	sealed class LocalDefinitionWrapper : ILocalDefinition {
		readonly VariableDefinition variable;
		ITypeReference type;

		internal LocalDefinitionWrapper(MethodDefinitionWrapper method, VariableDefinition variable) {
			Method = method;
			this.variable = variable;
			// Symbol files hold the source names; the metadata has only the slot.
			Name = method.Model.Name("V_" + variable.Index);
		}

		internal MethodDefinitionWrapper Method { get; }

		internal int Index => variable.Index;

		public IName Name { get; }

		public IMethodDefinition MethodDefinition => Method;

		TypeReference VariableType => variable.VariableType is PinnedType pinned ? pinned.ElementType : variable.VariableType;

		public bool IsReference => VariableType is ByReferenceType;

		public ITypeReference Type {
			get {
				if (type == null) {
					var variableType = VariableType;
					type = Method.Model.Type(variableType is ByReferenceType byReference ? byReference.ElementType : variableType);
				}
				return type;
			}
		}

		public IEnumerable<ICustomAttribute> Attributes => Enumerable.Empty<ICustomAttribute>();

		public IEnumerable<ILocation> Locations => Method.Locations;

		public override string ToString() => Name.Value;
	}
}
