// Stand-in for the outside library Microsoft.Cci, written for this project over Mono.Cecil:
// only the members the Tama compiler (src/tamac) calls.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Microsoft.Cci {
	/// <summary>
	/// Singleton objects standing for "none" or "not found", to be compared by reference.
	/// </summary>
	public static class Dummy {
		static readonly DummyName name = new DummyName();
		static readonly DummyAssembly assembly = new DummyAssembly();
		static readonly DummyType type = new DummyType();
		/// <summary>
		/// In this stub the dummy method is reachable only inside the assembly, through the
		/// internal Method property, whereas CCI's Dummy.Method is public.
		/// </summary>
		static readonly DummyMethod method = new DummyMethod();
		static readonly DummyMethodBody methodBody = new DummyMethodBody();
		static readonly DummyLocation location = new DummyLocation();
		static readonly DummyOperation operation = new DummyOperation();
		static readonly DummyAssemblyReference assemblyReference = new DummyAssemblyReference();

		/// <summary>The empty name, with key 0.</summary>
		public static IName Name => name;

		/// <summary>The unit that could not be loaded.</summary>
		public static IUnit Unit => assembly;

		/// <summary>The module that could not be loaded.</summary>
		public static IModule Module => assembly;

		/// <summary>The assembly that could not be loaded.</summary>
		public static IAssembly Assembly => assembly;

		/// <summary>A reference to no assembly.</summary>
		public static IAssemblyReference AssemblyReference => assemblyReference;

		/// <summary>A reference to no type.</summary>
		public static ITypeReference TypeReference => type;

		/// <summary>A reference to no namespace type.</summary>
		public static INamespaceTypeReference NamespaceTypeReference => type;

		/// <summary>The type that could not be resolved.</summary>
		public static ITypeDefinition Type => type;

		/// <summary>The body of a method that has none.</summary>
		public static IMethodBody MethodBody => methodBody;

		/// <summary>The operation at an offset where there is none.</summary>
		public static IOperation Operation => operation;

		/// <summary>A location in no document.</summary>
		public static ILocation Location => location;

		/// <summary>The method that could not be resolved.</summary>
		internal static IMethodDefinition Method => method;

		internal static readonly AssemblyIdentity AssemblyIdentity = new AssemblyIdentity(name, string.Empty, new Version(0, 0), Enumerable.Empty<byte>(), string.Empty);

		sealed class DummyName : IName {
			public int UniqueKey => 0;
			public string Value => string.Empty;
			public override string ToString() => string.Empty;
		}

		sealed class DummyDocument : IDocument {
			public string Location => string.Empty;
			public IName Name => name;
		}

		sealed class DummyLocation : ILocation {
			public IDocument Document { get; } = new DummyDocument();
		}

		sealed class DummyAssembly : IAssembly, IRootUnitNamespace {
			public IName Name => name;
			public string Location => string.Empty;
			public void Dispatch(IMetadataVisitor visitor) {
			}
			public IEnumerable<IAssemblyReference> AssemblyReferences => Enumerable.Empty<IAssemblyReference>();
			public IRootUnitNamespace UnitNamespaceRoot => this;
			public AssemblyIdentity AssemblyIdentity => Dummy.AssemblyIdentity;
			public IEnumerable<IResourceReference> Resources => Enumerable.Empty<IResourceReference>();
			IUnit IUnitNamespace.Unit => this;
			IEnumerable<object> IUnitNamespace.Members => Enumerable.Empty<object>();
			void INamespaceDefinition.Dispatch(IMetadataVisitor visitor) {
			}
		}

		sealed class DummyAssemblyReference : IAssemblyReference {
			public IName Name => name;
			public AssemblyIdentity AssemblyIdentity => Dummy.AssemblyIdentity;
			public IAssembly ResolvedAssembly => assembly;
		}

		sealed class DummyType : INamespaceTypeDefinition, Cecil.ITypeNaming {
			public IEnumerable<ICustomAttribute> Attributes => Enumerable.Empty<ICustomAttribute>();
			public IEnumerable<ILocation> Locations => Enumerable.Empty<ILocation>();
			public ITypeDefinition ResolvedType => this;
			public bool IsValueType => false;
			public bool IsEnum => false;
			public PrimitiveTypeCode TypeCode => PrimitiveTypeCode.Invalid;
			public uint InternedKey => 0;
			public void Dispatch(IMetadataVisitor visitor) {
			}
			public IEnumerable<IFieldDefinition> Fields => Enumerable.Empty<IFieldDefinition>();
			public IEnumerable<IMethodDefinition> Methods => Enumerable.Empty<IMethodDefinition>();
			public IEnumerable<INestedTypeDefinition> NestedTypes => Enumerable.Empty<INestedTypeDefinition>();
			public IEnumerable<IPropertyDefinition> Properties => Enumerable.Empty<IPropertyDefinition>();
			public IEnumerable<ITypeReference> BaseClasses => Enumerable.Empty<ITypeReference>();
			public bool IsReferenceType => false;
			public ITypeReference UnderlyingType => this;
			public IName Name => name;
			public IUnitNamespace ContainingUnitNamespace => assembly;
			public INamespaceDefinition ContainingNamespace => assembly;
			public string GetName(NameFormattingOptions options) => "Dummy";
		}

		sealed class DummyMethod : IMethodDefinition {
			public IEnumerable<ICustomAttribute> Attributes => Enumerable.Empty<ICustomAttribute>();
			public IEnumerable<ILocation> Locations => Enumerable.Empty<ILocation>();
			public IName Name => name;
			public ITypeReference ContainingType => type;
			public ITypeReference Type => type;
			public bool IsStatic => true;
			public ushort ParameterCount => 0;
			public CallingConvention CallingConvention => CallingConvention.Default;
			public uint InternedKey => 0;
			public IMethodDefinition ResolvedMethod => this;
			public ITypeDefinition ContainingTypeDefinition => type;
			public IEnumerable<IParameterDefinition> Parameters => Enumerable.Empty<IParameterDefinition>();
			public bool IsStaticConstructor => false;
			public bool IsVirtual => false;
			public bool ReturnValueIsByRef => false;
			public IMethodBody Body => methodBody;
			public void Dispatch(IMetadataVisitor visitor) {
			}
		}

		sealed class DummyMethodBody : IMethodBody {
			public IMethodDefinition MethodDefinition => method;
			public IEnumerable<ILocalDefinition> LocalVariables => Enumerable.Empty<ILocalDefinition>();
			public IEnumerable<IOperation> Operations => Enumerable.Empty<IOperation>();
			public ushort MaxStack => 0;
		}

		sealed class DummyOperation : IOperation {
			public OperationCode OperationCode => OperationCode.Nop;
			public uint Offset => uint.MaxValue;
			public ILocation Location => location;
			public object Value => null;
		}
	}
}
