// Stand-in for the outside library Microsoft.Cci, written for this project over Mono.Cecil:
// only the members the Tama compiler (src/tamac) calls.
using System.Collections.Generic;
using System.Linq;
using Microsoft.Cci.MetadataReader;
using Mono.Cecil;

namespace Microsoft.Cci.Cecil {
	/// <summary>
	/// An assembly read by a host.
	/// </summary>
	sealed class CecilAssembly : IAssembly {
		IAssemblyReference[] assemblyReferences;
		IResourceReference[] resources;
		RootNamespace root;

		internal CecilAssembly(MetadataReaderHost host, ModuleDefinition module, string location) {
			Model = host.Model;
			Module = module;
			Location = location;
			Name = Model.Name(module.Assembly.Name.Name);
			AssemblyIdentity = Model.IdentityOf(module.Assembly.Name, location);
			Document = new ModuleDocument(location, Name);
			Model.Register(this);
		}

		internal CecilModel Model { get; }

		internal ModuleDefinition Module { get; }

		/// <summary>
		/// The document IL locations of this assembly point into.
		/// </summary>
		internal IBinaryDocument Document { get; }

		public IName Name { get; }

		public string Location { get; }

		public AssemblyIdentity AssemblyIdentity { get; }

		public IEnumerable<IAssemblyReference> AssemblyReferences =>
			assemblyReferences ?? (assemblyReferences = Module.AssemblyReferences
				.Select(r => (IAssemblyReference)new AssemblyReference(Model.Host, Model.IdentityOf(r, string.Empty)))
				.ToArray());

		public IEnumerable<IResourceReference> Resources =>
			resources ?? (resources = Module.Resources.Select(r => (IResourceReference)new ResourceReferenceWrapper(Model.Name(r.Name), r)).ToArray());

		public IRootUnitNamespace UnitNamespaceRoot => root ?? (root = new RootNamespace(this));

		public void Dispatch(IMetadataVisitor visitor) => visitor.Visit((IAssembly)this);

		/// <summary>
		/// The namespace type with the name, following type forwarders; null when there is none.
		/// </summary>
		internal ITypeDefinition FindType(string typeNamespace, string name) {
			var type = Module.GetType(typeNamespace, name);
			if (type == null) {
				var exported = Module.ExportedTypes.FirstOrDefault(e => e.DeclaringType == null && e.Namespace == typeNamespace && e.Name == name);
				if (exported != null) {
					type = CecilModel.TryResolve(() => exported.Resolve());
				}
			}
			return type == null ? null : Model.Definition(type);
		}

		public override string ToString() => AssemblyIdentity.ToString();

		sealed class ModuleDocument : IBinaryDocument {
			internal ModuleDocument(string location, IName name) {
				Location = location;
				Name = name;
			}

			public string Location { get; }

			public IName Name { get; }

			/// <summary>
			/// Length is fixed at 0 in this stub, whereas Microsoft.Cci gives the length of the
			/// binary document's data.
			/// </summary>
			public uint Length => 0;
		}
	}

	/// <summary>
	/// A manifest resource; only resources embedded in the assembly have data.
	/// </summary>
	sealed class ResourceReferenceWrapper : IResourceReference, IResource {
		readonly Resource resource;

		internal ResourceReferenceWrapper(IName name, Resource resource) {
			Name = name;
			this.resource = resource;
		}

		public IName Name { get; }

		public IResource Resource => this;

		public IEnumerable<byte> Data => resource is EmbeddedResource embedded ? embedded.GetResourceData() : new byte[0];
	}

	/// <summary>
	/// The namespaces of an assembly, built from the namespace names of its top-level types.
	/// </summary>
	abstract class UnitNamespace : IUnitNamespace {
		protected readonly List<object> members = new List<object>();

		protected UnitNamespace(CecilAssembly assembly, IName name) {
			Assembly = assembly;
			Name = name;
		}

		internal CecilAssembly Assembly { get; }

		public IName Name { get; }

		public IUnit Unit => Assembly;

		public IEnumerable<object> Members => members;

		public abstract void Dispatch(IMetadataVisitor visitor);

		internal NestedNamespace GetOrAddNested(string name) {
			var existing = members.OfType<NestedNamespace>().FirstOrDefault(n => n.Name.Value == name);
			if (existing == null) {
				existing = new NestedNamespace(Assembly, Assembly.Model.Name(name), this);
				members.Add(existing);
			}
			return existing;
		}

		internal void Add(object member) => members.Add(member);
	}

	sealed class RootNamespace : UnitNamespace, IRootUnitNamespace {
		internal RootNamespace(CecilAssembly assembly) : base(assembly, Dummy.Name) {
			foreach (var type in assembly.Module.Types) {
				UnitNamespace target = this;
				if (type.Namespace.Length > 0) {
					foreach (var part in type.Namespace.Split('.')) {
						target = target.GetOrAddNested(part);
					}
				}
				target.Add(assembly.Model.Definition(type));
			}
		}

		internal IUnitNamespace Find(string typeNamespace) {
			UnitNamespace target = this;
			if (typeNamespace.Length > 0) {
				foreach (var part in typeNamespace.Split('.')) {
					target = target.GetOrAddNested(part);
				}
			}
			return target;
		}

		public override void Dispatch(IMetadataVisitor visitor) => visitor.Visit((IRootUnitNamespace)this);
	}

	sealed class NestedNamespace : UnitNamespace, INestedUnitNamespace {
		internal NestedNamespace(CecilAssembly assembly, IName name, IUnitNamespace containing) : base(assembly, name) {
			ContainingUnitNamespace = containing;
		}

		public IUnitNamespace ContainingUnitNamespace { get; }

		public override void Dispatch(IMetadataVisitor visitor) => visitor.Visit((INestedUnitNamespace)this);
	}
}
