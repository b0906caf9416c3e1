// Stand-in for the outside library Microsoft.Cci, written for this project over Mono.Cecil:
// only the members the Tama compiler (src/tamac) calls.
using System.Collections.Generic;
using System.Linq;
using Mono.Cecil;

namespace Microsoft.Cci.Cecil {
	/// <summary>
	/// The parameter types of a method reference, for writing its signature.
	/// </summary>
	interface IMethodSignature {
		IEnumerable<ITypeReference> ParameterTypes { get; }
	}

	/// <summary>
	/// A method defined in an assembly read by the host; with a generic context, the method seen through a
	/// generic instance of its type.
	/// </summary>
	class MethodDefinitionWrapper : IMethodDefinition, IMethodSignature {
		readonly GenericContext context;
		readonly ITypeReference containingType;
		IEnumerable<ICustomAttribute> attributes;
		IParameterDefinition[] parameters;
		IMethodBody body;
		ITypeReference returnType;
		ILocation[] locations;
		uint internedKey;

		internal MethodDefinitionWrapper(CecilModel model, MethodDefinition definition, GenericContext context, ITypeReference containingType) {
			Model = model;
			Definition = definition;
			this.context = context;
			this.containingType = containingType;
			Name = model.Name(definition.Name);
		}

		internal CecilModel Model { get; }

		internal MethodDefinition Definition { get; }

		internal CecilAssembly Assembly => Model.AssemblyOf(Definition.Module);

		public IName Name { get; }

		public ITypeReference ContainingType => containingType ?? ContainingTypeDefinition;

		public ITypeDefinition ContainingTypeDefinition => Model.Definition(Definition.DeclaringType);

		public ITypeReference Type {
			get {
				if (returnType == null) {
					var type = Definition.ReturnType;
					returnType = Model.Type(type is ByReferenceType byReference ? byReference.ElementType : type, context);
				}
				return returnType;
			}
		}

		public bool ReturnValueIsByRef => Definition.ReturnType is ByReferenceType;

		public bool IsStatic => Definition.IsStatic;

		public bool IsStaticConstructor => Definition.IsConstructor && Definition.IsStatic;

		public bool IsVirtual => Definition.IsVirtual;

		public ushort ParameterCount => (ushort)Definition.Parameters.Count;

		public IEnumerable<IParameterDefinition> Parameters => ParameterList;

		internal IParameterDefinition[] ParameterList =>
			parameters ?? (parameters = Definition.Parameters.Select(p => (IParameterDefinition)new ParameterDefinitionWrapper(this, p, context)).ToArray());

		public IEnumerable<ITypeReference> ParameterTypes => ParameterList.Select(p => p.Type);

		public CallingConvention CallingConvention => Signatures.CallingConventionOf(Definition);

		public IMethodBody Body {
			get {
				if (body == null) {
					body = Definition.HasBody ? (IMethodBody)new MethodBodyWrapper(this, Definition.Body) : Dummy.MethodBody;
				}
				return body;
			}
		}

		public IEnumerable<ICustomAttribute> Attributes => attributes ?? (attributes = Model.Attributes(Definition));

		/// <summary>
		/// The start of the method's IL.
		/// </summary>
		public IEnumerable<ILocation> Locations => locations ?? (locations = new ILocation[] { new ILLocation(Assembly.Document, this, 0) });

		public uint InternedKey {
			get {
				if (internedKey == 0) {
					var typeKey = ((TypeBase)ContainingType).KeyString;
					var parameterKeys = string.Join(",", ParameterList.Select(p => (p.IsByReference ? "&" : string.Empty) + p.Type.InternedKey));
					internedKey = Interning.Key("M:" + typeKey + "::" + Definition.Name + "`" + Definition.GenericParameters.Count + "(" + parameterKeys + ")");
				}
				return internedKey;
			}
		}

		public IMethodDefinition ResolvedMethod => this;

		public void Dispatch(IMetadataVisitor visitor) => visitor.Visit((IMethodDefinition)this);

		public override string ToString() => MemberHelper.GetMethodSignature(this, NameFormattingOptions.Signature);
	}

	sealed class GlobalMethodDefinitionWrapper : MethodDefinitionWrapper, IGlobalMethodDefinition {
		internal GlobalMethodDefinitionWrapper(CecilModel model, MethodDefinition definition, GenericContext context, ITypeReference containingType)
			: base(model, definition, context, containingType) {
		}
	}

	/// <summary>
	/// A reference to a method of another module, or to a method through a generic instance.
	/// </summary>
	sealed class MethodReferenceWrapper : IMethodReference, IMethodSignature {
		readonly CecilModel model;
		readonly MethodReference reference;
		readonly GenericContext context;
		IMethodDefinition resolved;
		ITypeReference containingType;

		internal MethodReferenceWrapper(CecilModel model, MethodReference reference) {
			this.model = model;
			this.reference = reference;
			Name = model.Name(reference.Name);
			var typeArguments = reference.DeclaringType is GenericInstanceType declaringInstance
				? declaringInstance.GenericArguments.Select(a => model.Type(a)).ToArray()
				: null;
			var methodArguments = reference is GenericInstanceMethod instanceMethod
				? instanceMethod.GenericArguments.Select(a => model.Type(a)).ToArray()
				: null;
			if (typeArguments != null || methodArguments != null) {
				context = new GenericContext(typeArguments, methodArguments);
			}
		}

		public IName Name { get; }

		public IEnumerable<ICustomAttribute> Attributes => Enumerable.Empty<ICustomAttribute>();

		public IEnumerable<ILocation> Locations => Enumerable.Empty<ILocation>();

		public ITypeReference ContainingType => containingType ?? (containingType = model.Type(reference.DeclaringType));

		public ITypeReference Type {
			get {
				var type = reference.ReturnType;
				return model.Type(type is ByReferenceType byReference ? byReference.ElementType : type, context);
			}
		}

		public bool IsStatic => !reference.HasThis;

		public ushort ParameterCount => (ushort)reference.Parameters.Count;

		public IEnumerable<ITypeReference> ParameterTypes => reference.Parameters.Select(p => model.Type(p.ParameterType, context));

		public CallingConvention CallingConvention => Signatures.CallingConventionOf(reference);

		public uint InternedKey {
			get {
				var method = ResolvedMethod;
				return method != Dummy.Method ? method.InternedKey : Interning.Key("M?:" + reference.FullName);
			}
		}

		public IMethodDefinition ResolvedMethod {
			get {
				if (resolved == null) {
					var definition = CecilModel.TryResolve(() => reference.Resolve());
					if (definition == null) {
						return Dummy.Method;
					}
					resolved = context == null
						? model.Definition(definition)
						: model.Specialize(definition, context, ContainingType);
				}
				return resolved;
			}
		}

		public override string ToString() => MemberHelper.GetMethodSignature(this, NameFormattingOptions.Signature);
	}

	static class Signatures {
		internal static CallingConvention CallingConventionOf(MethodReference method) {
			var result = (CallingConvention)(int)method.CallingConvention;
			if (method.HasThis) {
				result |= CallingConvention.HasThis;
			}
			if (method.ExplicitThis) {
				result |= CallingConvention.ExplicitThis;
			}
			return result;
		}
	}

	/// <summary>
	/// A parameter of a method (not the instance).
	/// </summary>
	sealed class ParameterDefinitionWrapper : IParameterDefinition {
		readonly MethodDefinitionWrapper method;
		readonly ParameterDefinition parameter;
		readonly GenericContext context;
		ITypeReference type;

		internal ParameterDefinitionWrapper(MethodDefinitionWrapper method, ParameterDefinition parameter, GenericContext context) {
			this.method = method;
			this.parameter = parameter;
			this.context = context;
			Name = method.Model.Name(parameter.Name);
		}

		public ushort Index => (ushort)parameter.Index;

		public IName Name { get; }

		public bool IsByReference => parameter.ParameterType is ByReferenceType;

		public ITypeReference Type {
			get {
				if (type == null) {
					var parameterType = parameter.ParameterType;
					type = method.Model.Type(parameterType is ByReferenceType byReference ? byReference.ElementType : parameterType, context);
				}
				return type;
			}
		}

		public IEnumerable<ICustomAttribute> Attributes => method.Model.Attributes(parameter);

		public IEnumerable<ILocation> Locations => method.Locations;

		public override string ToString() => Name.Value;
	}

	/// <summary>
	/// A field defined in an assembly read by the host.
	/// </summary>
	class FieldDefinitionWrapper : IFieldDefinition {
		ITypeReference type;

		internal FieldDefinitionWrapper(CecilModel model, FieldDefinition definition) {
			Model = model;
			Definition = definition;
			Name = model.Name(definition.Name);
		}

		internal CecilModel Model { get; }

		internal FieldDefinition Definition { get; }

		public IName Name { get; }

		public ITypeReference Type => type ?? (type = Model.Type(Definition.FieldType));

		public ITypeReference ContainingType => ContainingTypeDefinition;

		public ITypeDefinition ContainingTypeDefinition => Model.Definition(Definition.DeclaringType);

		public bool IsStatic => Definition.IsStatic;

		public bool IsCompileTimeConstant => Definition.IsLiteral;

		public override string ToString() => TypeHelper.GetTypeName(ContainingType) + "." + Name.Value;
	}

	sealed class GlobalFieldDefinitionWrapper : FieldDefinitionWrapper, IGlobalFieldDefinition {
		internal GlobalFieldDefinitionWrapper(CecilModel model, FieldDefinition definition) : base(model, definition) {
		}
	}

	/// <summary>
	/// A reference to a field of another module, or to a field through a generic instance.
	/// </summary>
	sealed class FieldReferenceWrapper : IFieldReference {
		readonly CecilModel model;
		readonly FieldReference reference;

		internal FieldReferenceWrapper(CecilModel model, FieldReference reference) {
			this.model = model;
			this.reference = reference;
			Name = model.Name(reference.Name);
		}

		public IName Name { get; }

		public ITypeReference Type {
			get {
				var context = reference.DeclaringType is GenericInstanceType instance
					? new GenericContext(instance.GenericArguments.Select(a => model.Type(a)).ToArray(), null)
					: null;
				return model.Type(reference.FieldType, context);
			}
		}

		public ITypeReference ContainingType => model.Type(reference.DeclaringType);

		public override string ToString() => TypeHelper.GetTypeName(ContainingType) + "." + Name.Value;
	}

	/// <summary>
	/// A property defined in an assembly read by the host.
	/// </summary>
	sealed class PropertyDefinitionWrapper : IPropertyDefinition {
		readonly CecilModel model;
		readonly PropertyDefinition definition;

		internal PropertyDefinitionWrapper(CecilModel model, PropertyDefinition definition) {
			this.model = model;
			this.definition = definition;
			Name = model.Name(definition.Name);
		}

		public IName Name { get; }

		public ITypeReference Type => model.Type(definition.PropertyType);
	}
}
