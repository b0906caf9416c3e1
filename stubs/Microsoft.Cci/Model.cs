// Stand-in for the outside library Microsoft.Cci, written for this project over Mono.Cecil:
// only the members the Tama compiler (src/tamac) calls.
using System.Collections.Generic;

namespace Microsoft.Cci {
	/// <summary>
	/// A unit of metadata: a module or an assembly.
	/// </summary>
	public interface IUnit {
		/// <summary>
		/// The simple name.
		/// </summary>
		IName Name { get; }

		/// <summary>
		/// The path of the file it was read from, empty when none.
		/// </summary>
		string Location { get; }

		/// <summary>
		/// Calls the visitor's overload for this kind of unit.
		/// </summary>
		void Dispatch(IMetadataVisitor visitor);
	}

	/// <summary>
	/// A module.
	/// </summary>
	public interface IModule : IUnit {
		/// <summary>
		/// The assemblies the module refers to.
		/// </summary>
		IEnumerable<IAssemblyReference> AssemblyReferences { get; }

		/// <summary>
		/// The root of the module's namespaces.
		/// </summary>
		IRootUnitNamespace UnitNamespaceRoot { get; }
	}

	/// <summary>
	/// An assembly (with its manifest module).
	/// </summary>
	public interface IAssembly : IModule {
		/// <summary>
		/// The identity: name, culture, version, public key token and location.
		/// </summary>
		AssemblyIdentity AssemblyIdentity { get; }

		/// <summary>
		/// The manifest resources.
		/// </summary>
		IEnumerable<IResourceReference> Resources { get; }
	}

	/// <summary>
	/// A reference to an assembly.
	/// </summary>
	public interface IAssemblyReference {
		/// <summary>
		/// The simple name of the assembly.
		/// </summary>
		IName Name { get; }

		/// <summary>
		/// The assembly, loaded by the host, or <see cref="Dummy.Assembly"/> when it cannot be found.
		/// </summary>
		IAssembly ResolvedAssembly { get; }
	}

	/// <summary>
	/// A manifest resource of an assembly.
	/// </summary>
	public interface IResourceReference {
		/// <summary>
		/// The resource name.
		/// </summary>
		IName Name { get; }

		/// <summary>
		/// The resource itself.
		/// </summary>
		IResource Resource { get; }
	}

	/// <summary>
	/// The data of a resource.
	/// </summary>
	public interface IResource {
		/// <summary>
		/// The bytes; empty for a resource kept outside the assembly.
		/// </summary>
		IEnumerable<byte> Data { get; }
	}

	/// <summary>
	/// A namespace.
	/// </summary>
	public interface INamespaceDefinition {
		/// <summary>
		/// Calls the visitor's overload for this kind of namespace.
		/// </summary>
		void Dispatch(IMetadataVisitor visitor);
	}

	/// <summary>
	/// A namespace of a unit.
	/// </summary>
	public interface IUnitNamespace : INamespaceDefinition {
		/// <summary>
		/// The unit that defines the namespace.
		/// </summary>
		IUnit Unit { get; }

		/// <summary>
		/// The nested namespaces and the types of this namespace.
		/// </summary>
		IEnumerable<object> Members { get; }
	}

	/// <summary>
	/// The unnamed root namespace of a unit.
	/// </summary>
	public interface IRootUnitNamespace : IUnitNamespace {
	}

	/// <summary>
	/// A namespace inside another namespace of a unit.
	/// </summary>
	public interface INestedUnitNamespace : IUnitNamespace {
	}


	/// <summary>
	/// A metadata item that custom attributes may be attached to.
	/// </summary>
	public interface IReference {
		/// <summary>
		/// The custom attributes; empty for a reference to an item of another unit.
		/// </summary>
		IEnumerable<ICustomAttribute> Attributes { get; }

		/// <summary>
		/// Where the item is.
		/// </summary>
		IEnumerable<ILocation> Locations { get; }
	}

	/// <summary>
	/// A reference to a type.
	/// </summary>
	public interface ITypeReference : IReference {
		/// <summary>
		/// The type definition, or <see cref="Dummy.Type"/> when it cannot be found.
		/// </summary>
		ITypeDefinition ResolvedType { get; }

		/// <summary>
		/// Whether the type is a value type.
		/// </summary>
		bool IsValueType { get; }

		/// <summary>
		/// Whether the type is an enumeration.
		/// </summary>
		bool IsEnum { get; }

		/// <summary>
		/// The primitive kind of the type, <see cref="PrimitiveTypeCode.NotPrimitive"/> for others.
		/// </summary>
		PrimitiveTypeCode TypeCode { get; }

		/// <summary>
		/// A number equal for references to the same type, 0 for the dummy.
		/// </summary>
		uint InternedKey { get; }

		/// <summary>
		/// Calls the visitor's overload for this kind of type.
		/// </summary>
		void Dispatch(IMetadataVisitor visitor);
	}

	/// <summary>
	/// A reference to a type that is a member of a namespace.
	/// </summary>
	public interface INamespaceTypeReference : ITypeReference {
	}


	/// <summary>
	/// A reference to a type that is nested in another.
	/// </summary>
	public interface INestedTypeReference : ITypeReference {
		/// <summary>
		/// The type around it.
		/// </summary>
		ITypeReference ContainingType { get; }
	}

	/// <summary>
	/// A reference to an array type.
	/// </summary>
	public interface IArrayTypeReference : ITypeReference {
		/// <summary>
		/// The element type.
		/// </summary>
		ITypeReference ElementType { get; }

		/// <summary>
		/// Whether the array has one dimension and a lower bound of 0.
		/// </summary>
		bool IsVector { get; }

		/// <summary>
		/// The number of dimensions.
		/// </summary>
		uint Rank { get; }
	}

	/// <summary>
	/// A reference to an unmanaged pointer type.
	/// </summary>
	public interface IPointerTypeReference : ITypeReference {
		/// <summary>
		/// The type pointed at.
		/// </summary>
		ITypeReference TargetType { get; }
	}

	/// <summary>
	/// A reference to a managed pointer type.
	/// </summary>
	public interface IManagedPointerTypeReference : ITypeReference {
		/// <summary>
		/// The type pointed at.
		/// </summary>
		ITypeReference TargetType { get; }
	}

	/// <summary>
	/// A type.
	/// </summary>
	public interface ITypeDefinition : ITypeReference {
		/// <summary>
		/// The fields.
		/// </summary>
		IEnumerable<IFieldDefinition> Fields { get; }

		/// <summary>
		/// The methods.
		/// </summary>
		IEnumerable<IMethodDefinition> Methods { get; }

		/// <summary>
		/// The types nested in it.
		/// </summary>
		IEnumerable<INestedTypeDefinition> NestedTypes { get; }

		/// <summary>
		/// The properties.
		/// </summary>
		IEnumerable<IPropertyDefinition> Properties { get; }

		/// <summary>
		/// The base class, if any, and nothing else.
		/// </summary>
		IEnumerable<ITypeReference> BaseClasses { get; }

		/// <summary>
		/// Whether values of the type are references to objects.
		/// </summary>
		bool IsReferenceType { get; }

		/// <summary>
		/// The underlying type of an enumeration; <see cref="Dummy.TypeReference"/> for other types.
		/// </summary>
		ITypeReference UnderlyingType { get; }
	}

	/// <summary>
	/// A type that is a member of a namespace.
	/// </summary>
	public interface INamespaceTypeDefinition : ITypeDefinition, INamespaceTypeReference {
		/// <summary>
		/// The namespace of the type.
		/// </summary>
		IUnitNamespace ContainingUnitNamespace { get; }

		/// <summary>
		/// The namespace of the type.
		/// </summary>
		INamespaceDefinition ContainingNamespace { get; }
	}

	/// <summary>
	/// A type nested in another.
	/// </summary>
	public interface INestedTypeDefinition : ITypeDefinition, INestedTypeReference {
	}

	/// <summary>
	/// An array type.
	/// </summary>
	public interface IArrayType : ITypeDefinition, IArrayTypeReference {
	}

	/// <summary>
	/// A property.
	/// </summary>
	public interface IPropertyDefinition {
		/// <summary>
		/// The name.
		/// </summary>
		IName Name { get; }

		/// <summary>
		/// The type.
		/// </summary>
		ITypeReference Type { get; }
	}

	/// <summary>
	/// A reference to a field.
	/// </summary>
	public interface IFieldReference {
		/// <summary>
		/// The name.
		/// </summary>
		IName Name { get; }

		/// <summary>
		/// The type.
		/// </summary>
		ITypeReference Type { get; }

		/// <summary>
		/// The type the field belongs to.
		/// </summary>
		ITypeReference ContainingType { get; }
	}

	/// <summary>
	/// A field.
	/// </summary>
	public interface IFieldDefinition : IFieldReference {
		/// <summary>
		/// The type the field belongs to.
		/// </summary>
		ITypeDefinition ContainingTypeDefinition { get; }

		/// <summary>
		/// Whether the field is static.
		/// </summary>
		bool IsStatic { get; }

		/// <summary>
		/// Whether the field is a constant (a literal).
		/// </summary>
		bool IsCompileTimeConstant { get; }
	}

	/// <summary>
	/// A field of the module itself rather than of a type.
	/// </summary>
	public interface IGlobalFieldDefinition : IFieldDefinition {
	}

	/// <summary>
	/// A reference to a method.
	/// </summary>
	public interface IMethodReference : IReference {
		/// <summary>
		/// The name.
		/// </summary>
		IName Name { get; }

		/// <summary>
		/// The type the method belongs to.
		/// </summary>
		ITypeReference ContainingType { get; }

		/// <summary>
		/// The return type.
		/// </summary>
		ITypeReference Type { get; }

		/// <summary>
		/// Whether the method is static.
		/// </summary>
		bool IsStatic { get; }

		/// <summary>
		/// The number of parameters, without the instance.
		/// </summary>
		ushort ParameterCount { get; }

		/// <summary>
		/// The calling convention.
		/// </summary>
		CallingConvention CallingConvention { get; }

		/// <summary>
		/// A number equal for references to the same method.
		/// </summary>
		uint InternedKey { get; }

		/// <summary>
		/// The method definition, specialized to the type arguments of its containing type where it has any.
		/// </summary>
		IMethodDefinition ResolvedMethod { get; }
	}

	/// <summary>
	/// A method.
	/// </summary>
	public interface IMethodDefinition : IMethodReference {
		/// <summary>
		/// The parameters, without the instance.
		/// </summary>
		IEnumerable<IParameterDefinition> Parameters { get; }

		/// <summary>
		/// Whether the method is a static constructor.
		/// </summary>
		bool IsStaticConstructor { get; }

		/// <summary>
		/// Whether the method is virtual.
		/// </summary>
		bool IsVirtual { get; }

		/// <summary>
		/// Whether the method returns a managed pointer.
		/// </summary>
		bool ReturnValueIsByRef { get; }

		/// <summary>
		/// The body, or <see cref="Dummy.MethodBody"/> when the method has none.
		/// </summary>
		IMethodBody Body { get; }

		/// <summary>
		/// Calls the visitor's overload for methods.
		/// </summary>
		void Dispatch(IMetadataVisitor visitor);
	}

	/// <summary>
	/// A method of the module itself rather than of a type.
	/// </summary>
	public interface IGlobalMethodDefinition : IMethodDefinition {
	}

	/// <summary>
	/// A parameter of a method.
	/// </summary>
	public interface IParameterDefinition : IReference {
		/// <summary>
		/// The position, counted from 0 without the instance.
		/// </summary>
		ushort Index { get; }

		/// <summary>
		/// The name.
		/// </summary>
		IName Name { get; }

		/// <summary>
		/// The type (the type pointed at, for a by-reference parameter).
		/// </summary>
		ITypeReference Type { get; }

		/// <summary>
		/// Whether the parameter is passed by reference.
		/// </summary>
		bool IsByReference { get; }
	}

	/// <summary>
	/// A local variable of a method body.
	/// </summary>
	public interface ILocalDefinition : IReference {
		/// <summary>
		/// The name kept in the metadata (symbol files may hold a better one).
		/// </summary>
		IName Name { get; }

		/// <summary>
		/// The type (the type pointed at, for a by-reference local).
		/// </summary>
		ITypeReference Type { get; }

		/// <summary>
		/// Whether the local holds a managed pointer.
		/// </summary>
		bool IsReference { get; }

		/// <summary>
		/// The method whose body declares the local.
		/// </summary>
		IMethodDefinition MethodDefinition { get; }
	}

	/// <summary>
	/// The IL body of a method.
	/// </summary>
	public interface IMethodBody {
		/// <summary>
		/// The method the body belongs to.
		/// </summary>
		IMethodDefinition MethodDefinition { get; }

		/// <summary>
		/// The local variables.
		/// </summary>
		IEnumerable<ILocalDefinition> LocalVariables { get; }

		/// <summary>
		/// The operations, in IL order.
		/// </summary>
		IEnumerable<IOperation> Operations { get; }
	}

	/// <summary>
	/// One IL instruction.
	/// </summary>
	public interface IOperation {
		/// <summary>
		/// The operation code (short forms stay short forms).
		/// </summary>
		OperationCode OperationCode { get; }

		/// <summary>
		/// The IL offset.
		/// </summary>
		uint Offset { get; }

		/// <summary>
		/// The location of the instruction, an <see cref="IILLocation"/>.
		/// </summary>
		ILocation Location { get; }

		/// <summary>
		/// The operand: an int, long, float or double constant; a string; a parameter (null for the instance);
		/// a local; a field, method or type reference; the target offset (uint) of a branch; the target
		/// offsets (uint[]) of a switch; an array type for newarr; or null.
		/// </summary>
		object Value { get; }
	}

	/// <summary>
	/// A custom attribute.
	/// </summary>
	public interface ICustomAttribute {
		/// <summary>
		/// The attribute type.
		/// </summary>
		ITypeReference Type { get; }

		/// <summary>
		/// The constructor arguments.
		/// </summary>
		IEnumerable<IMetadataExpression> Arguments { get; }

		/// <summary>
		/// The named (field or property) arguments.
		/// </summary>
		IEnumerable<IMetadataNamedArgument> NamedArguments { get; }
	}

	/// <summary>
	/// A value in a custom attribute.
	/// </summary>
	public interface IMetadataExpression {
	}

	/// <summary>
	/// A constant in a custom attribute.
	/// </summary>
	public interface IMetadataConstant : IMetadataExpression {
		/// <summary>
		/// The value: a boxed primitive (enumerations as their underlying type), a string, a type
		/// reference, an array of values, or null.
		/// </summary>
		object Value { get; }
	}

	/// <summary>
	/// A named argument of a custom attribute.
	/// </summary>
	public interface IMetadataNamedArgument : IMetadataExpression {
		/// <summary>
		/// The name of the field or property set.
		/// </summary>
		IName ArgumentName { get; }

		/// <summary>
		/// The value set.
		/// </summary>
		IMetadataExpression ArgumentValue { get; }
	}

	/// <summary>
	/// The primitive types.
	/// </summary>
	public enum PrimitiveTypeCode {
		/// <summary>Not a primitive type.</summary>
		NotPrimitive,
		/// <summary>System.Boolean</summary>
		Boolean,
		/// <summary>System.Char</summary>
		Char,
		/// <summary>System.SByte</summary>
		Int8,
		/// <summary>System.Int16</summary>
		Int16,
		/// <summary>System.Int32</summary>
		Int32,
		/// <summary>System.Int64</summary>
		Int64,
		/// <summary>System.Byte</summary>
		UInt8,
		/// <summary>System.UInt16</summary>
		UInt16,
		/// <summary>System.UInt32</summary>
		UInt32,
		/// <summary>System.UInt64</summary>
		UInt64,
		/// <summary>System.Single</summary>
		Float32,
		/// <summary>System.Double</summary>
		Float64,
		/// <summary>System.IntPtr</summary>
		IntPtr,
		/// <summary>System.UIntPtr</summary>
		UIntPtr,
		/// <summary>An unmanaged pointer.</summary>
		Pointer,
		/// <summary>A managed pointer.</summary>
		Reference,
		/// <summary>System.String</summary>
		String,
		/// <summary>System.Void</summary>
		Void,
		/// <summary>Unknown.</summary>
		Invalid,
	}

	/// <summary>
	/// Calling conventions, as encoded in ECMA-335 method signatures.
	/// </summary>
	[System.Flags]
	public enum CallingConvention {
		/// <summary>Managed static method, or the instance flags alone.</summary>
		Default = 0x00,
		/// <summary>Unmanaged C.</summary>
		C = 0x01,
		/// <summary>Unmanaged stdcall.</summary>
		Standard = 0x02,
		/// <summary>Unmanaged thiscall.</summary>
		ThisCall = 0x03,
		/// <summary>Unmanaged fastcall.</summary>
		FastCall = 0x04,
		/// <summary>Variable arguments.</summary>
		ExtraArguments = 0x05,
		/// <summary>Generic method.</summary>
		Generic = 0x10,
		/// <summary>Instance method.</summary>
		HasThis = 0x20,
		/// <summary>The instance is an explicit first parameter.</summary>
		ExplicitThis = 0x40,
	}
}
