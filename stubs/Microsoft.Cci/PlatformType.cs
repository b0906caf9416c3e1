// Stand-in for the outside library Microsoft.Cci, written for this project over Mono.Cecil:
// only the members the Tama compiler (src/tamac) calls.
using System;
using System.Linq;

namespace Microsoft.Cci {
	/// <summary>
	/// References to the types of the core assembly that the compiler works with.
	/// </summary>
	public interface IPlatformType {
		/// <summary>System.Void</summary>
		INamespaceTypeReference SystemVoid { get; }
		/// <summary>System.Int32</summary>
		INamespaceTypeReference SystemInt32 { get; }
		/// <summary>System.UInt32</summary>
		INamespaceTypeReference SystemUInt32 { get; }
		/// <summary>System.Int64</summary>
		INamespaceTypeReference SystemInt64 { get; }
		/// <summary>System.IntPtr</summary>
		INamespaceTypeReference SystemIntPtr { get; }
		/// <summary>System.Single</summary>
		INamespaceTypeReference SystemFloat32 { get; }
		/// <summary>System.Double</summary>
		INamespaceTypeReference SystemFloat64 { get; }
	}

	/// <summary>
	/// The platform types of a host, each created once, so a property always returns the same object.
	/// </summary>
	public class PlatformType : IPlatformType {
		readonly IMetadataHost metadataHost;
		IAssemblyReference coreAssemblyRef;
		INamespaceTypeReference systemVoid, systemInt32, systemUInt32, systemInt64, systemIntPtr, systemFloat32, systemFloat64;

		/// <summary>
		/// Initializes a new instance of the <see cref="PlatformType"/> class.
		/// </summary>
		public PlatformType(IMetadataHost host) {
			metadataHost = host ?? throw new ArgumentNullException(nameof(host));
		}

		IAssemblyReference CoreAssemblyRef =>
			coreAssemblyRef ?? (coreAssemblyRef = new AssemblyReference(metadataHost, metadataHost.CoreAssemblySymbolicIdentity));

		INamespaceTypeReference Core(ref INamespaceTypeReference field, string name) =>
			field ?? (field = CreateReference(CoreAssemblyRef, "System", name));

		/// <inheritdoc/>
		public INamespaceTypeReference SystemVoid => Core(ref systemVoid, "Void");
		/// <inheritdoc/>
		public INamespaceTypeReference SystemInt32 => Core(ref systemInt32, "Int32");
		/// <inheritdoc/>
		public INamespaceTypeReference SystemUInt32 => Core(ref systemUInt32, "UInt32");
		/// <inheritdoc/>
		public INamespaceTypeReference SystemInt64 => Core(ref systemInt64, "Int64");
		/// <inheritdoc/>
		public INamespaceTypeReference SystemIntPtr => Core(ref systemIntPtr, "IntPtr");
		/// <inheritdoc/>
		public INamespaceTypeReference SystemFloat32 => Core(ref systemFloat32, "Single");
		/// <inheritdoc/>
		public INamespaceTypeReference SystemFloat64 => Core(ref systemFloat64, "Double");

		/// <summary>
		/// Creates a reference to a type of the assembly: the names are the namespace parts followed by the type name.
		/// </summary>
		protected INamespaceTypeReference CreateReference(IAssemblyReference assemblyReference, params string[] names) {
			if (assemblyReference == null) {
				throw new ArgumentNullException(nameof(assemblyReference));
			}
			if (names == null || names.Length == 0) {
				throw new ArgumentException("A type name is needed.", nameof(names));
			}
			var typeNamespace = string.Join(".", names.Take(names.Length - 1));
			return new Cecil.NamespaceTypeReferenceByName(metadataHost, assemblyReference, typeNamespace, names[names.Length - 1]);
		}
	}
}
