// Stand-in for the outside library Microsoft.Cci, written for this project over Mono.Cecil:
// only the members the Tama compiler (src/tamac) calls.
using System.Collections.Generic;
using System.Linq;
using Mono.Cecil;

namespace Microsoft.Cci.Cecil {
	/// <summary>
	/// Writes the name of a type as <see cref="TypeHelper.GetTypeName(ITypeReference, NameFormattingOptions)"/> asks.
	/// </summary>
	interface ITypeNaming {
		string GetName(NameFormattingOptions options);
	}

	/// <summary>
	/// What all types of the model share: the interned key, built from a key string that is equal for
	/// references to the same type ("assembly!full name" for named types), and the names of core primitives.
	/// </summary>
	abstract class TypeBase : ITypeNaming {
		static readonly HashSet<string> coreAssemblies = new HashSet<string> { "mscorlib", "System.Runtime", "netstandard", "System.Private.CoreLib" };
		uint internedKey;

		protected TypeBase(CecilModel model) {
			Model = model;
		}

		internal CecilModel Model { get; }

		/// <summary>
		/// Equal for references to the same type.
		/// </summary>
		internal abstract string KeyString { get; }

		/// <summary>
		/// The key is worked out from KeyString by Interning.Key and kept once it is non-zero. CCI
		/// instead takes a type's interned key from the host's intern factory.
		/// </summary>
		public uint InternedKey => internedKey != 0 ? internedKey : (internedKey = Interning.Key(KeyString));

		public virtual IEnumerable<ICustomAttribute> Attributes => Enumerable.Empty<ICustomAttribute>();

		public virtual IEnumerable<ILocation> Locations => Enumerable.Empty<ILocation>();

		public abstract string GetName(NameFormattingOptions options);

		public override string ToString() => GetName(NameFormattingOptions.None);

		internal static PrimitiveTypeCode PrimitiveCode(string assemblyName, string fullName) {
			if (!coreAssemblies.Contains(assemblyName)) {
				return PrimitiveTypeCode.NotPrimitive;
			}
			switch (fullName) {
				case "System.Boolean": return PrimitiveTypeCode.Boolean;
				case "System.Char": return PrimitiveTypeCode.Char;
				case "System.SByte": return PrimitiveTypeCode.Int8;
				case "System.Int16": return PrimitiveTypeCode.Int16;
				case "System.Int32": return PrimitiveTypeCode.Int32;
				case "System.Int64": return PrimitiveTypeCode.Int64;
				case "System.Byte": return PrimitiveTypeCode.UInt8;
				case "System.UInt16": return PrimitiveTypeCode.UInt16;
				case "System.UInt32": return PrimitiveTypeCode.UInt32;
				case "System.UInt64": return PrimitiveTypeCode.UInt64;
				case "System.Single": return PrimitiveTypeCode.Float32;
				case "System.Double": return PrimitiveTypeCode.Float64;
				case "System.IntPtr": return PrimitiveTypeCode.IntPtr;
				case "System.UIntPtr": return PrimitiveTypeCode.UIntPtr;
				case "System.String": return PrimitiveTypeCode.String;
				case "System.Void": return PrimitiveTypeCode.Void;
				default: return PrimitiveTypeCode.NotPrimitive;
			}
		}

		internal static bool IsSystemObject(TypeBase type) {
			return type.KeyString.EndsWith("!System.Object", System.StringComparison.Ordinal)
				&& coreAssemblies.Contains(type.KeyString.Substring(2, type.KeyString.IndexOf('!') - 2));
		}

		static string StripArity(string name) {
			var tick = name.IndexOf('`');
			return tick < 0 ? name : name.Substring(0, tick);
		}

		/// <summary>
		/// The name of a named (non-specification) Cecil type, with the given type argument names or else its
		/// generic parameter names.
		/// </summary>
		internal static string NameOf(TypeReference type, NameFormattingOptions options, IList<string> typeArguments) {
			string prefix;
			if (type.DeclaringType != null) {
				prefix = NameOf(type.DeclaringType, options, null) + ".";
			} else if ((options & NameFormattingOptions.OmitContainingNamespace) != 0 || string.IsNullOrEmpty(type.Namespace)) {
				prefix = string.Empty;
			} else {
				prefix = type.Namespace + ".";
			}
			var name = StripArity(type.Name);
			if (typeArguments != null) {
				name += "<" + string.Join(", ", typeArguments) + ">";
			} else if (type.Name.IndexOf('`') >= 0 && type.HasGenericParameters) {
				name += "<" + string.Join(", ", type.GenericParameters.Select(p => p.Name)) + ">";
			}
			return prefix + name;
		}
	}

	/// <summary>
	/// A type defined in an assembly read by the host.
	/// </summary>
	abstract class TypeDefinitionWrapper : TypeBase, ITypeDefinition {
		IEnumerable<ICustomAttribute> attributes;
		IFieldDefinition[] fields;
		IMethodDefinition[] methods;
		INestedTypeDefinition[] nestedTypes;
		IPropertyDefinition[] properties;
		ITypeReference[] baseClasses;
		ITypeReference underlyingType;
		ILocation[] locations;
		string keyString;
		TypeLayout layout;

		protected TypeDefinitionWrapper(CecilModel model, TypeDefinition definition) : base(model) {
			Definition = definition;
			Name = model.Name(definition.Name);
		}

		internal TypeDefinition Definition { get; }

		internal CecilAssembly Assembly => Model.AssemblyOf(Definition.Module);

		public IName Name { get; }

		internal override string KeyString => keyString ?? (keyString = "T:" + Definition.Module.Assembly.Name.Name + "!" + Definition.FullName);

		public ITypeDefinition ResolvedType => this;

		public bool IsValueType => Definition.IsValueType;

		public bool IsEnum => Definition.IsEnum;

		public bool IsReferenceType => !Definition.IsValueType;

		public PrimitiveTypeCode TypeCode => PrimitiveCode(Definition.Module.Assembly.Name.Name, Definition.FullName);

		public override IEnumerable<ICustomAttribute> Attributes => attributes ?? (attributes = Model.Attributes(Definition));

		/// <summary>
		/// A type has no IL; its location is the assembly file.
		/// </summary>
		public override IEnumerable<ILocation> Locations =>
			locations ?? (locations = new ILocation[] { new MutableCodeModel.BinaryLocation(Assembly.Document, 0) });

		public IEnumerable<IFieldDefinition> Fields =>
			fields ?? (fields = Definition.Fields.Select(f => (IFieldDefinition)Model.Definition(f)).ToArray());

		public IEnumerable<IMethodDefinition> Methods =>
			methods ?? (methods = Definition.Methods.Select(m => (IMethodDefinition)Model.Definition(m)).ToArray());

		public IEnumerable<INestedTypeDefinition> NestedTypes =>
			nestedTypes ?? (nestedTypes = Definition.NestedTypes.Select(t => (INestedTypeDefinition)Model.Definition(t)).ToArray());

		public IEnumerable<IPropertyDefinition> Properties =>
			properties ?? (properties = Definition.Properties.Select(p => (IPropertyDefinition)Model.Definition(p)).ToArray());

		public IEnumerable<ITypeReference> BaseClasses =>
			baseClasses ?? (baseClasses = Definition.BaseType == null ? new ITypeReference[0] : new[] { Model.Type(Definition.BaseType) });

		public ITypeReference UnderlyingType {
			get {
				if (underlyingType == null) {
					var valueField = Definition.IsEnum ? Definition.Fields.FirstOrDefault(f => !f.IsStatic) : null;
					underlyingType = valueField == null ? Dummy.TypeReference : Model.Type(valueField.FieldType);
				}
				return underlyingType;
			}
		}

		/// <summary>
		/// The instance field layout, worked out on first use.
		/// </summary>
		internal TypeLayout Layout => layout ?? (layout = TypeLayout.Compute(this));

		public abstract void Dispatch(IMetadataVisitor visitor);

		public override string GetName(NameFormattingOptions options) => NameOf(Definition, options, null);
	}

	sealed class NamespaceTypeDefinitionWrapper : TypeDefinitionWrapper, INamespaceTypeDefinition {
		internal NamespaceTypeDefinitionWrapper(CecilModel model, TypeDefinition definition) : base(model, definition) {
		}

		public IUnitNamespace ContainingUnitNamespace => ((RootNamespace)Assembly.UnitNamespaceRoot).Find(Definition.Namespace);

		public INamespaceDefinition ContainingNamespace => ContainingUnitNamespace;

		public override void Dispatch(IMetadataVisitor visitor) => visitor.Visit((INamespaceTypeDefinition)this);
	}

	sealed class NestedTypeDefinitionWrapper : TypeDefinitionWrapper, INestedTypeDefinition {
		internal NestedTypeDefinitionWrapper(CecilModel model, TypeDefinition definition) : base(model, definition) {
		}

		public ITypeReference ContainingType => Model.Definition(Definition.DeclaringType);

		public override void Dispatch(IMetadataVisitor visitor) => visitor.Visit((INestedTypeDefinition)this);
	}

	/// <summary>
	/// A reference to a named type, usually of another assembly; resolved through the host on first use.
	/// </summary>
	sealed class TypeReferenceWrapper : TypeBase, INamespaceTypeReference, INestedTypeReference {
		readonly TypeReference reference;
		ITypeDefinition resolved;
		string keyString;

		internal TypeReferenceWrapper(CecilModel model, TypeReference reference) : base(model) {
			this.reference = reference;
			Name = model.Name(reference.Name);
		}

		public IName Name { get; }

		public ITypeReference ContainingType => reference.DeclaringType == null ? Dummy.TypeReference : Model.Type(reference.DeclaringType);

		public ITypeDefinition ResolvedType {
			get {
				if (resolved == null) {
					var definition = CecilModel.TryResolve(() => reference.Resolve());
					if (definition == null) {
						return Dummy.Type;
					}
					resolved = Model.Definition(definition);
				}
				return resolved;
			}
		}

		public bool IsValueType => ResolvedType != Dummy.Type ? ResolvedType.IsValueType : reference.IsValueType;

		public bool IsEnum => ResolvedType.IsEnum;

		public PrimitiveTypeCode TypeCode {
			get {
				var definition = ResolvedType as TypeDefinitionWrapper;
				return definition != null ? definition.TypeCode : PrimitiveCode(ScopeName, reference.FullName);
			}
		}

		string ScopeName {
			get {
				var scope = reference.Scope;
				switch (scope) {
					case AssemblyNameReference assemblyName:
						return assemblyName.Name;
					case ModuleDefinition module:
						return module.Assembly?.Name.Name ?? module.Name;
					default:
						return reference.Module?.Assembly?.Name.Name ?? string.Empty;
				}
			}
		}

		internal override string KeyString {
			get {
				if (keyString == null) {
					var definition = ResolvedType as TypeDefinitionWrapper;
					keyString = definition != null ? definition.KeyString : "T:" + ScopeName + "!" + reference.FullName;
				}
				return keyString;
			}
		}

		public void Dispatch(IMetadataVisitor visitor) {
			var definition = ResolvedType;
			if (definition is TypeDefinitionWrapper) {
				definition.Dispatch(visitor);
			} else {
				visitor.Visit((ITypeReference)this);
			}
		}

		public override string GetName(NameFormattingOptions options) => NameOf(reference, options, null);
	}

	/// <summary>
	/// A reference to a namespace type of an assembly, made from names (see <see cref="PlatformType"/>).
	/// </summary>
	sealed class NamespaceTypeReferenceByName : TypeBase, INamespaceTypeReference {
		readonly IAssemblyReference assemblyReference;
		readonly string typeNamespace;
		ITypeDefinition resolved;

		internal NamespaceTypeReferenceByName(IMetadataHost host, IAssemblyReference assemblyReference, string typeNamespace, string name)
			: base(((MetadataReader.MetadataReaderHost)host).Model) {
			this.assemblyReference = assemblyReference;
			this.typeNamespace = typeNamespace;
			Name = host.NameTable.GetNameFor(name);
		}

		public IName Name { get; }

		public ITypeDefinition ResolvedType {
			get {
				if (resolved == null) {
					var assembly = assemblyReference.ResolvedAssembly as CecilAssembly;
					var definition = assembly?.FindType(typeNamespace, Name.Value);
					if (definition == null) {
						return Dummy.Type;
					}
					resolved = definition;
				}
				return resolved;
			}
		}

		public bool IsValueType => ResolvedType.IsValueType;

		public bool IsEnum => ResolvedType.IsEnum;

		public PrimitiveTypeCode TypeCode => ResolvedType is TypeDefinitionWrapper definition
			? definition.TypeCode
			: PrimitiveCode(assemblyReference.Name.Value, FullName);

		string FullName => typeNamespace.Length == 0 ? Name.Value : typeNamespace + "." + Name.Value;

		// Not kept: the assembly may be found only later.
		internal override string KeyString => ResolvedType is TypeDefinitionWrapper definition
			? definition.KeyString
			: "T:" + assemblyReference.Name.Value + "!" + FullName;

		public void Dispatch(IMetadataVisitor visitor) {
			if (ResolvedType is TypeDefinitionWrapper definition) {
				definition.Dispatch(visitor);
			} else {
				visitor.Visit((ITypeReference)this);
			}
		}

		public override string GetName(NameFormattingOptions options) {
			return (options & NameFormattingOptions.OmitContainingNamespace) != 0 || typeNamespace.Length == 0 ? Name.Value : FullName;
		}
	}

	/// <summary>
	/// Types built from other types (arrays, pointers) have no definition of their own: they are their own definition.
	/// </summary>
	abstract class StructuralTypeWrapper : TypeBase, ITypeDefinition {
		protected StructuralTypeWrapper(CecilModel model) : base(model) {
		}

		public ITypeDefinition ResolvedType => this;

		public virtual bool IsValueType => false;

		public bool IsEnum => false;

		public abstract bool IsReferenceType { get; }

		public abstract PrimitiveTypeCode TypeCode { get; }

		public IEnumerable<IFieldDefinition> Fields => Enumerable.Empty<IFieldDefinition>();

		public IEnumerable<IMethodDefinition> Methods => Enumerable.Empty<IMethodDefinition>();

		public IEnumerable<INestedTypeDefinition> NestedTypes => Enumerable.Empty<INestedTypeDefinition>();

		public IEnumerable<IPropertyDefinition> Properties => Enumerable.Empty<IPropertyDefinition>();

		/// <summary>
		/// For arrays this is empty, unlike CCI, where an array type has System.Array as its base
		/// class.
		/// </summary>
		public IEnumerable<ITypeReference> BaseClasses => Enumerable.Empty<ITypeReference>();

		public ITypeReference UnderlyingType => Dummy.TypeReference;

		public void Dispatch(IMetadataVisitor visitor) => visitor.Visit((ITypeReference)this);
	}

	sealed class ArrayTypeWrapper : StructuralTypeWrapper, IArrayType {
		internal ArrayTypeWrapper(CecilModel model, ITypeReference elementType, uint rank, bool isVector) : base(model) {
			ElementType = elementType;
			Rank = rank;
			IsVector = isVector;
		}

		public ITypeReference ElementType { get; }

		public uint Rank { get; }

		public bool IsVector { get; }

		public override bool IsReferenceType => true;

		public override PrimitiveTypeCode TypeCode => PrimitiveTypeCode.NotPrimitive;

		internal override string KeyString => "A:" + (IsVector ? "v" : Rank.ToString()) + ":" + (ElementType is TypeBase element ? element.KeyString : ElementType.InternedKey.ToString());

		public override string GetName(NameFormattingOptions options) => TypeHelper.GetTypeName(this, options);
	}

	sealed class PointerTypeWrapper : StructuralTypeWrapper, IPointerTypeReference {
		internal PointerTypeWrapper(CecilModel model, ITypeReference targetType) : base(model) {
			TargetType = targetType;
		}

		public ITypeReference TargetType { get; }

		public override bool IsReferenceType => false;

		public override PrimitiveTypeCode TypeCode => PrimitiveTypeCode.Pointer;

		internal override string KeyString => "P:" + (TargetType as TypeBase)?.KeyString;

		public override string GetName(NameFormattingOptions options) => TypeHelper.GetTypeName(this, options);
	}

	sealed class ManagedPointerTypeWrapper : StructuralTypeWrapper, IManagedPointerTypeReference {
		internal ManagedPointerTypeWrapper(CecilModel model, ITypeReference targetType) : base(model) {
			TargetType = targetType;
		}

		public ITypeReference TargetType { get; }

		public override bool IsReferenceType => false;

		public override PrimitiveTypeCode TypeCode => PrimitiveTypeCode.Reference;

		internal override string KeyString => "R:" + (TargetType as TypeBase)?.KeyString;

		public override string GetName(NameFormattingOptions options) => TypeHelper.GetTypeName(this, options);
	}

	/// <summary>
	/// A generic type with type arguments, such as ITamaArray&lt;float&gt;. It resolves to the generic type itself.
	/// </summary>
	sealed class GenericInstanceTypeWrapper : TypeBase, INamespaceTypeReference {
		readonly GenericInstanceType instance;
		readonly ITypeReference genericType;

		internal GenericInstanceTypeWrapper(CecilModel model, GenericInstanceType instance, ITypeReference genericType, ITypeReference[] arguments) : base(model) {
			this.instance = instance;
			this.genericType = genericType;
			Arguments = arguments;
			Name = model.Name(instance.ElementType.Name);
		}

		internal ITypeReference[] Arguments { get; }

		public IName Name { get; }

		/// <summary>
		/// An instance resolves to its generic type, whose fields and methods still use the generic
		/// parameters. In CCI, a generic type instance resolves to a definition whose members have
		/// the type arguments put in.
		/// </summary>
		public ITypeDefinition ResolvedType => genericType.ResolvedType;

		public bool IsValueType => genericType.IsValueType;

		public bool IsEnum => false;

		public PrimitiveTypeCode TypeCode => PrimitiveTypeCode.NotPrimitive;

		internal override string KeyString => "G:" + ((TypeBase)genericType).KeyString + "<" + string.Join(",", Arguments.Select(a => (a as TypeBase)?.KeyString ?? a.InternedKey.ToString())) + ">";

		public void Dispatch(IMetadataVisitor visitor) => visitor.Visit((ITypeReference)this);

		public override string GetName(NameFormattingOptions options) =>
			NameOf(instance.ElementType, options, Arguments.Select(a => TypeHelper.GetTypeName(a, options)).ToArray());
	}

	/// <summary>
	/// A generic parameter that no type argument was put in for.
	/// </summary>
	sealed class GenericParameterWrapper : StructuralTypeWrapper {
		/// <summary>
		/// CCI models generic parameters as generic type and method parameter types with an index
		/// and a defining type or method. This stub wraps the parameter as a plain structural type
		/// that exposes only its name and its value-type and reference-type constraints.
		/// </summary>
		readonly GenericParameter parameter;

		internal GenericParameterWrapper(CecilModel model, GenericParameter parameter) : base(model) {
			this.parameter = parameter;
		}

		public override bool IsValueType => parameter.HasNotNullableValueTypeConstraint;

		public override bool IsReferenceType => parameter.HasReferenceTypeConstraint;

		public override PrimitiveTypeCode TypeCode => PrimitiveTypeCode.NotPrimitive;

		internal override string KeyString => (parameter.Type == GenericParameterType.Method ? "!!" : "!") + parameter.Position + "@" + (parameter.Owner as MemberReference)?.FullName;

		public override string GetName(NameFormattingOptions options) => parameter.Name;
	}
}
