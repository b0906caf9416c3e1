// Stand-in for the outside library Microsoft.Cci, written for this project over Mono.Cecil:
// only the members the Tama compiler (src/tamac) calls.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using Microsoft.Cci.MetadataReader;
using Mono.Cecil;

namespace Microsoft.Cci.Cecil {
	/// <summary>
	/// Turns Cecil objects into the code model of this library. Every definition (type, method, field,
	/// property) gets exactly one wrapper, so definitions can be compared and used as dictionary keys by reference.
	/// Operands that name an item of the same module are definitions; items of other modules are references that
	/// resolve through the host.
	/// </summary>
	sealed class CecilModel {
		readonly Dictionary<object, object> wrappers = new Dictionary<object, object>(ReferenceComparer.Instance);
		readonly Dictionary<ModuleDefinition, CecilAssembly> assemblies = new Dictionary<ModuleDefinition, CecilAssembly>(ReferenceComparer.Module);
		readonly Dictionary<string, MethodDefinitionWrapper> specializedMethods = new Dictionary<string, MethodDefinitionWrapper>(StringComparer.Ordinal);

		internal CecilModel(MetadataReaderHost host) {
			Host = host;
		}

		internal MetadataReaderHost Host { get; }

		internal IName Name(string value) => Host.GetName(value ?? string.Empty);

		internal AssemblyIdentity IdentityOf(AssemblyNameReference reference, string location) {
			return new AssemblyIdentity(Name(reference.Name), reference.Culture, reference.Version,
				reference.PublicKeyToken ?? new byte[0], location);
		}

		internal void Register(CecilAssembly assembly) {
			lock (assemblies) {
				assemblies[assembly.Module] = assembly;
			}
		}

		internal CecilAssembly AssemblyOf(ModuleDefinition module) {
			lock (assemblies) {
				CecilAssembly result;
				assemblies.TryGetValue(module, out result);
				return result;
			}
		}

		T Cached<T>(object key, Func<T> create) where T : class {
			lock (wrappers) {
				object existing;
				if (wrappers.TryGetValue(key, out existing)) {
					return (T)existing;
				}
			}
			var created = create();
			lock (wrappers) {
				object existing;
				if (wrappers.TryGetValue(key, out existing)) {
					return (T)existing;
				}
				wrappers.Add(key, created);
				return created;
			}
		}

		internal TypeDefinitionWrapper Definition(TypeDefinition type) {
			return Cached(type, () => type.DeclaringType == null
				? (TypeDefinitionWrapper)new NamespaceTypeDefinitionWrapper(this, type)
				: new NestedTypeDefinitionWrapper(this, type));
		}

		internal MethodDefinitionWrapper Definition(MethodDefinition method) {
			return Cached(method, () => IsGlobal(method.DeclaringType)
				? new GlobalMethodDefinitionWrapper(this, method, null, null)
				: new MethodDefinitionWrapper(this, method, null, null));
		}

		internal FieldDefinitionWrapper Definition(FieldDefinition field) {
			return Cached(field, () => IsGlobal(field.DeclaringType)
				? new GlobalFieldDefinitionWrapper(this, field)
				: new FieldDefinitionWrapper(this, field));
		}

		internal PropertyDefinitionWrapper Definition(PropertyDefinition property) {
			return Cached(property, () => new PropertyDefinitionWrapper(this, property));
		}

		/// <summary>
		/// The method definition seen through a generic instance of its type (or with method type arguments):
		/// its signature types have the arguments put in for the generic parameters.
		/// </summary>
		internal MethodDefinitionWrapper Specialize(MethodDefinition method, GenericContext context, ITypeReference containingType) {
			var key = method.MetadataToken.ToUInt32() + "@" + method.Module.FileName + "@" + ((TypeBase)containingType).KeyString + "@" + context.KeyString;
			lock (specializedMethods) {
				MethodDefinitionWrapper result;
				if (!specializedMethods.TryGetValue(key, out result)) {
					result = new MethodDefinitionWrapper(this, method, context, containingType);
					specializedMethods.Add(key, result);
				}
				return result;
			}
		}

		static bool IsGlobal(TypeDefinition type) => type.DeclaringType == null && type.Name == "<Module>" && type.Namespace.Length == 0;

		/// <summary>
		/// The code model of a type in a signature or operand; generic parameters are replaced from the context.
		/// </summary>
		internal ITypeReference Type(TypeReference type, GenericContext context = null) {
			switch (type) {
				case null:
					return Dummy.TypeReference;
				case TypeDefinition definition:
					return Definition(definition);
				case ArrayType array:
					return new ArrayTypeWrapper(this, Type(array.ElementType, context), (uint)array.Rank, array.IsVector);
				case PointerType pointer:
					return new PointerTypeWrapper(this, Type(pointer.ElementType, context));
				case ByReferenceType byReference:
					return new ManagedPointerTypeWrapper(this, Type(byReference.ElementType, context));
				case PinnedType pinned:
					return Type(pinned.ElementType, context);
				case RequiredModifierType required:
					return Type(required.ElementType, context);
				case OptionalModifierType optional:
					return Type(optional.ElementType, context);
				case SentinelType sentinel:
					return Type(sentinel.ElementType, context);
				case GenericInstanceType instance:
					return new GenericInstanceTypeWrapper(this, instance, Type(instance.ElementType), instance.GenericArguments.Select(a => Type(a, context)).ToArray());
				case GenericParameter parameter: {
					var substitute = context?.Substitute(parameter);
					return substitute ?? new GenericParameterWrapper(this, parameter);
				}
				case FunctionPointerType _:
					// Only its size matters here: a function pointer is a native int.
					return new PointerTypeWrapper(this, Type(type.Module?.TypeSystem.Void));
				default:
					return new TypeReferenceWrapper(this, type);
			}
		}

		/// <summary>
		/// The method named by an operand: the definition when the operand names a method of this module,
		/// otherwise a reference.
		/// </summary>
		internal IMethodReference Method(MethodReference method) {
			if (method is MethodDefinition definition) {
				return Definition(definition);
			}
			return new MethodReferenceWrapper(this, method);
		}

		/// <summary>
		/// The field named by an operand: the definition when the operand names a field of this module,
		/// otherwise a reference.
		/// </summary>
		internal IFieldReference Field(FieldReference field) {
			if (field is FieldDefinition definition) {
				return Definition(definition);
			}
			return new FieldReferenceWrapper(this, field);
		}

		/// <summary>
		/// Resolves with Cecil through the host's resolver; null when the item cannot be found.
		/// </summary>
		internal static T TryResolve<T>(Func<T> resolve) where T : class {
			try {
				return resolve();
			} catch (AssemblyResolutionException) {
				return null;
			} catch (ResolutionException) {
				return null;
			} catch (NotSupportedException) {
				return null;
			} catch (InvalidOperationException) {
				return null;
			}
		}

		internal IEnumerable<ICustomAttribute> Attributes(ICustomAttributeProvider provider) {
			if (provider == null || !provider.HasCustomAttributes) {
				return Enumerable.Empty<ICustomAttribute>();
			}
			return provider.CustomAttributes.Select(a => (ICustomAttribute)new CustomAttributeWrapper(this, a)).ToArray();
		}

		sealed class ReferenceComparer : IEqualityComparer<object>, IEqualityComparer<ModuleDefinition> {
			internal static readonly ReferenceComparer Instance = new ReferenceComparer();
			internal static readonly ReferenceComparer Module = Instance;

			public new bool Equals(object x, object y) => ReferenceEquals(x, y);

			public int GetHashCode(object obj) => RuntimeHelpers.GetHashCode(obj);

			public bool Equals(ModuleDefinition x, ModuleDefinition y) => ReferenceEquals(x, y);

			public int GetHashCode(ModuleDefinition obj) => RuntimeHelpers.GetHashCode(obj);
		}
	}

	/// <summary>
	/// Type arguments to put in for the generic parameters of a type and of a method.
	/// </summary>
	sealed class GenericContext {
		readonly ITypeReference[] typeArguments;
		readonly ITypeReference[] methodArguments;

		internal GenericContext(ITypeReference[] typeArguments, ITypeReference[] methodArguments) {
			this.typeArguments = typeArguments ?? new ITypeReference[0];
			this.methodArguments = methodArguments ?? new ITypeReference[0];
		}

		internal ITypeReference Substitute(GenericParameter parameter) {
			var arguments = parameter.Type == GenericParameterType.Method ? methodArguments : typeArguments;
			return parameter.Position < arguments.Length ? arguments[parameter.Position] : null;
		}

		internal string KeyString => string.Join(",", typeArguments.Select(a => a.InternedKey)) + ";" + string.Join(",", methodArguments.Select(a => a.InternedKey));
	}

	/// <summary>
	/// Resolves the assembly references Cecil meets through the host, so every assembly is read once.
	/// </summary>
	sealed class HostAssemblyResolver : IAssemblyResolver {
		readonly MetadataReaderHost host;

		internal HostAssemblyResolver(MetadataReaderHost host) {
			this.host = host;
		}

		public AssemblyDefinition Resolve(AssemblyNameReference name) {
			return host.ResolveAssembly(host.Model.IdentityOf(name, string.Empty))?.Module.Assembly;
		}

		public AssemblyDefinition Resolve(AssemblyNameReference name, ReaderParameters parameters) => Resolve(name);

		public void Dispose() {
		}
	}

	/// <summary>
	/// Interns the key strings of types and methods into numbers.
	/// </summary>
	static class Interning {
		static readonly Dictionary<string, uint> keys = new Dictionary<string, uint>(StringComparer.Ordinal);

		internal static uint Key(string keyString) {
			lock (keys) {
				uint key;
				if (!keys.TryGetValue(keyString, out key)) {
					// 0 is left to the dummies.
					key = (uint)keys.Count + 1;
					keys.Add(keyString, key);
				}
				return key;
			}
		}
	}
}
