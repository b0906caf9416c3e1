/*
 * Extends the CCI platform type with references to the Tama attribute types, which are built the
 * first time they are read. The Tama assembly reference comes from the host's Tama assembly
 * identity. Each attribute reference is built from that assembly reference plus a fixed namespace
 * path, and several of these paths include the host's VmidNamespace segment. Every cache field
 * starts as a Dummy placeholder and is overwritten once a real reference is built, so later reads
 * return that same object.
 */
using System;
using Microsoft.Cci;
namespace Melbenex.Tama.Compiler {
	/// <summary>
	/// Models Tama references.
	/// </summary>
	internal sealed class TamaPlatformType : PlatformType, ITamaPlatformType {

		/// <summary>
		/// Initializes a new instance of the <see cref="TamaPlatformType"/> class.
		/// </summary>
		/// <param name="host">The host environment.</param>
		/// <exception cref="ArgumentNullException"><paramref name="host"/> is <see langword="null"/>.</exception>
		public TamaPlatformType(ITamaHost host)
			: base(host) {
			// This check runs only after the base constructor has already received host.
			if (host == null)
				throw new ArgumentNullException(nameof(host));

			this.host = host;
		}

		/// <summary>
		/// Supplies the assembly identity and the VmidNamespace segment that the properties use
		/// when they build references.
		/// </summary>
		readonly ITamaHost host;

		/// <summary>
		/// Dummy.AssemblyReference means "not built yet". A null host identity keeps it Dummy, and
		/// then every attribute reference below stays Dummy as well.
		/// </summary>
		IAssemblyReference tamaAssemblyRef = Dummy.AssemblyReference;
		private IAssemblyReference TamaAssemblyRef =>
			GetAssemblyRef(ref tamaAssemblyRef, host.TamaAssemblySymbolicIdentity);

		/// <summary>
		/// Each field below caches one attribute reference and holds Dummy.NamespaceTypeReference
		/// until its property is read after the assembly reference exists.
		/// </summary>
		INamespaceTypeReference tamaAttribute = Dummy.NamespaceTypeReference;
		INamespaceTypeReference tamaTaskAttribute = Dummy.NamespaceTypeReference;
		INamespaceTypeReference tamaRegisterLayoutAttribute = Dummy.NamespaceTypeReference;
		INamespaceTypeReference tamaRegisterAccessorAttribute = Dummy.NamespaceTypeReference;
		INamespaceTypeReference tamaRegisterCompositeAttribute = Dummy.NamespaceTypeReference;
		INamespaceTypeReference tamaRegisterLoadAttribute = Dummy.NamespaceTypeReference;
		INamespaceTypeReference tamaRegisterStoreAttribute = Dummy.NamespaceTypeReference;
		INamespaceTypeReference tamaRegisterLoadElementAttribute = Dummy.NamespaceTypeReference;
		INamespaceTypeReference tamaRegisterStoreElementAttribute = Dummy.NamespaceTypeReference;
		INamespaceTypeReference tamaBuiltInMethodAttribute = Dummy.NamespaceTypeReference;

		/// <summary>
		/// The reference is built only while the cache still holds the Dummy and an identity is
		/// present. The result is written back through ref, so later calls return it unchanged.
		/// With a null identity the Dummy is returned and the next call tries again.
		/// </summary>
		IAssemblyReference GetAssemblyRef(ref IAssemblyReference assemblyReference, AssemblyIdentity identity) {
			if (assemblyReference == Dummy.AssemblyReference && identity != null)
				assemblyReference = new Microsoft.Cci.AssemblyReference(host, identity);
			return assemblyReference;
		}

		/// <summary>
		/// names lists the namespace segments followed by the type name, for example Melbenex,
		/// Tama, Registers, TamaRegisterLayoutAttribute. CreateReference is inherited from
		/// PlatformType.
		/// </summary>
		INamespaceTypeReference GetNamespaceTypeRef(ref INamespaceTypeReference namespaceTypeReference, IAssemblyReference assemblyReference, params string[] names) {
			// A Dummy assembly reference blocks the build, so the cache is never filled with a
			// reference into a placeholder assembly. host.VmidNamespace is read on every property
			// access, but only the first successful build uses it.
			if (namespaceTypeReference == Dummy.NamespaceTypeReference && assemblyReference != Dummy.AssemblyReference)
				namespaceTypeReference = CreateReference(assemblyReference, names);
			return namespaceTypeReference;
		}

		/// <summary>
		/// Denotes the <c>Melbenex.Tama.Vmid</c>+<see cref="ITamaHost.VmidNamespace"/>+".TamaAttribute" type.
		/// </summary>
		public INamespaceTypeReference TamaAttribute =>
			GetNamespaceTypeRef(ref tamaAttribute, TamaAssemblyRef,
				"Melbenex", "Tama", host.VmidNamespace, "TamaAttribute");

		/// <summary>
		/// Denotes the <c>Melbenex.Tama.Vmid</c>+<see cref="ITamaHost.VmidNamespace"/>+".TamaTaskAttribute" type.
		/// </summary>
		public INamespaceTypeReference TamaTaskAttribute =>
			GetNamespaceTypeRef(ref tamaTaskAttribute, TamaAssemblyRef,
				"Melbenex", "Tama", host.VmidNamespace, "TamaTaskAttribute");

		/// <summary>
		/// Denotes the <c>Melbenex.Tama.Registers.TamaRegisterLayoutAttribute</c> type.
		/// </summary>
		public INamespaceTypeReference TamaRegisterLayoutAttribute =>
			GetNamespaceTypeRef(ref tamaRegisterLayoutAttribute, TamaAssemblyRef,
				"Melbenex", "Tama", "Registers", "TamaRegisterLayoutAttribute");

		/// <summary>
		/// Denotes the <c>Melbenex.Tama.Registers.TamaRegisterAccessorAttribute</c> type.
		/// </summary>
		public INamespaceTypeReference TamaRegisterAccessorAttribute =>
			GetNamespaceTypeRef(ref tamaRegisterAccessorAttribute, TamaAssemblyRef,
				"Melbenex", "Tama", "Registers", "TamaRegisterAccessorAttribute");

		/// <summary>
		/// Denotes the <c>Melbenex.Tama.Registers.TamaRegisterCompositeAttribute</c> type.
		/// </summary>
		public INamespaceTypeReference TamaRegisterCompositeAttribute =>
			GetNamespaceTypeRef(ref tamaRegisterCompositeAttribute, TamaAssemblyRef,
				"Melbenex", "Tama", "Registers", "TamaRegisterCompositeAttribute");

		/// <summary>
		/// Denotes the <c>Melbenex.Tama.Registers.TamaRegisterLoadAttribute</c> type.
		/// </summary>
		public INamespaceTypeReference TamaRegisterLoadAttribute =>
			GetNamespaceTypeRef(ref tamaRegisterLoadAttribute, TamaAssemblyRef,
				"Melbenex", "Tama", "Registers", "TamaRegisterLoadAttribute");

		/// <summary>
		/// Denotes the <c>Melbenex.Tama.Registers.TamaRegisterStoreAttribute</c> type.
		/// </summary>
		public INamespaceTypeReference TamaRegisterStoreAttribute =>
			GetNamespaceTypeRef(ref tamaRegisterStoreAttribute, TamaAssemblyRef,
				"Melbenex", "Tama", "Registers", "TamaRegisterStoreAttribute");

		/// <summary>
		/// Denotes the <c>Melbenex.Tama.Registers.TamaRegisterStoreElementAttribute</c> type.
		/// </summary>
		public INamespaceTypeReference TamaRegisterStoreElementAttribute =>
			GetNamespaceTypeRef(ref tamaRegisterStoreElementAttribute, TamaAssemblyRef,
				"Melbenex", "Tama", "Registers", "TamaRegisterStoreElementAttribute");

		/// <summary>
		/// Denotes the <c>Melbenex.Tama.Registers.TamaRegisterLoadElementAttribute</c> type.
		/// </summary>
		public INamespaceTypeReference TamaRegisterLoadElementAttribute =>
			GetNamespaceTypeRef(ref tamaRegisterLoadElementAttribute, TamaAssemblyRef,
				"Melbenex", "Tama", "Registers", "TamaRegisterLoadElementAttribute");

		/// <summary>
		/// Denotes the <c>Melbenex.Tama.Vmid</c>+<see cref="ITamaHost.VmidNamespace"/>+".Compiler.BuiltInMethodAttribute" type.
		/// </summary>
		public INamespaceTypeReference TamaBuiltInMethodAttribute =>
			GetNamespaceTypeRef(ref tamaBuiltInMethodAttribute, TamaAssemblyRef,
				"Melbenex", "Tama", host.VmidNamespace, "Compiler", "BuiltInMethodAttribute");
	}
}
