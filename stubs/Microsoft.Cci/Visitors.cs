// Stand-in for the outside library Microsoft.Cci, written for this project over Mono.Cecil:
// only the members the Tama compiler (src/tamac) calls.
using System.Collections.Generic;

namespace Microsoft.Cci {
	/// <summary>
	/// Receives metadata items through their Dispatch methods, one overload per kind of item.
	/// </summary>
	public interface IMetadataVisitor {
		/// <summary>An assembly.</summary>
		void Visit(IAssembly assembly);
		/// <summary>A module that is not an assembly.</summary>
		void Visit(IModule module);
		/// <summary>The root namespace of a unit.</summary>
		void Visit(IRootUnitNamespace rootUnitNamespace);
		/// <summary>A nested namespace of a unit.</summary>
		void Visit(INestedUnitNamespace nestedUnitNamespace);
		/// <summary>A type that is a member of a namespace.</summary>
		void Visit(INamespaceTypeDefinition namespaceTypeDefinition);
		/// <summary>A type nested in another.</summary>
		void Visit(INestedTypeDefinition nestedTypeDefinition);
		/// <summary>A method.</summary>
		void Visit(IMethodDefinition method);
		/// <summary>A type reference that is not a definition: to another unit, an array, a pointer or a generic instance.</summary>
		void Visit(ITypeReference typeReference);
	}

	/// <summary>
	/// A visitor whose overloads do nothing; derived visitors override the ones they need.
	/// </summary>
	public class BaseMetadataVisitor : IMetadataVisitor {
		/// <inheritdoc/>
		public virtual void Visit(IAssembly assembly) {
		}

		/// <inheritdoc/>
		public virtual void Visit(IModule module) {
		}

		/// <inheritdoc/>
		public virtual void Visit(IRootUnitNamespace rootUnitNamespace) {
		}

		/// <inheritdoc/>
		public virtual void Visit(INestedUnitNamespace nestedUnitNamespace) {
		}

		/// <inheritdoc/>
		public virtual void Visit(INamespaceTypeDefinition namespaceTypeDefinition) {
		}

		/// <inheritdoc/>
		public virtual void Visit(INestedTypeDefinition nestedTypeDefinition) {
		}

		/// <inheritdoc/>
		public virtual void Visit(IMethodDefinition method) {
		}

		/// <inheritdoc/>
		public virtual void Visit(ITypeReference typeReference) {
		}
	}

	/// <summary>
	/// A visitor that walks down the metadata tree: assembly, resources, namespaces, types, fields, methods,
	/// parameters, nested types. Method bodies are not walked from their methods: a derived traverser visits
	/// <see cref="IMethodDefinition.Body"/> itself, and the body walk gives its locals, then its operations.
	/// Setting <see cref="stopTraversal"/> ends the walk.
	/// </summary>
	public class BaseMetadataTraverser : IMetadataVisitor {
		/// <summary>
		/// The items above the one being visited, innermost on top.
		/// </summary>
		protected Stack<object> path = new Stack<object>();

		/// <summary>
		/// When set, no further items are visited.
		/// </summary>
		protected bool stopTraversal;

		/// <summary>Visits the resources, then the namespaces of the assembly.</summary>
		public virtual void Visit(IAssembly assembly) {
			if (stopTraversal) return;
			path.Push(assembly);
			Visit(assembly.Resources);
			if (!stopTraversal) {
				assembly.UnitNamespaceRoot.Dispatch(this);
			}
			path.Pop();
		}

		/// <summary>Visits the namespaces of the module.</summary>
		public virtual void Visit(IModule module) {
			if (stopTraversal) return;
			path.Push(module);
			module.UnitNamespaceRoot.Dispatch(this);
			path.Pop();
		}

		/// <summary>Visits each resource.</summary>
		public virtual void Visit(IEnumerable<IResourceReference> resourceReferences) {
			foreach (var resourceReference in resourceReferences) {
				if (stopTraversal) return;
				Visit(resourceReference);
			}
		}

		/// <summary>A resource.</summary>
		public virtual void Visit(IResourceReference resourceReference) {
		}

		/// <summary>Visits the members of the root namespace.</summary>
		public virtual void Visit(IRootUnitNamespace rootUnitNamespace) {
			VisitMembers(rootUnitNamespace);
		}

		/// <summary>Visits the members of the namespace.</summary>
		public virtual void Visit(INestedUnitNamespace nestedUnitNamespace) {
			VisitMembers(nestedUnitNamespace);
		}

		void VisitMembers(IUnitNamespace unitNamespace) {
			if (stopTraversal) return;
			path.Push(unitNamespace);
			foreach (var member in unitNamespace.Members) {
				if (stopTraversal) break;
				if (member is INamespaceDefinition nestedNamespace) {
					nestedNamespace.Dispatch(this);
				} else if (member is ITypeReference type) {
					type.Dispatch(this);
				}
			}
			path.Pop();
		}

		/// <summary>Visits the type as a type definition.</summary>
		public virtual void Visit(INamespaceTypeDefinition namespaceTypeDefinition) {
			Visit((ITypeDefinition)namespaceTypeDefinition);
		}

		/// <summary>Visits the type as a type definition.</summary>
		public virtual void Visit(INestedTypeDefinition nestedTypeDefinition) {
			Visit((ITypeDefinition)nestedTypeDefinition);
		}

		/// <summary>Visits the fields, the methods and the nested types.</summary>
		public virtual void Visit(ITypeDefinition typeDefinition) {
			if (stopTraversal) return;
			path.Push(typeDefinition);
			Visit(typeDefinition.Fields);
			Visit(typeDefinition.Methods);
			Visit(typeDefinition.NestedTypes);
			path.Pop();
		}

		/// <summary>A type reference that is not a definition.</summary>
		public virtual void Visit(ITypeReference typeReference) {
		}

		/// <summary>Visits each field.</summary>
		public virtual void Visit(IEnumerable<IFieldDefinition> fields) {
			foreach (var field in fields) {
				if (stopTraversal) return;
				Visit(field);
			}
		}

		/// <summary>A field.</summary>
		public virtual void Visit(IFieldDefinition fieldDefinition) {
		}

		/// <summary>Visits each method.</summary>
		public virtual void Visit(IEnumerable<IMethodDefinition> methods) {
			foreach (var method in methods) {
				if (stopTraversal) return;
				Visit(method);
			}
		}

		/// <summary>Visits the parameters of the method (not its body).</summary>
		public virtual void Visit(IMethodDefinition method) {
			if (stopTraversal) return;
			path.Push(method);
			Visit(method.Parameters);
			path.Pop();
		}

		/// <summary>Visits each parameter.</summary>
		public virtual void Visit(IEnumerable<IParameterDefinition> parameters) {
			foreach (var parameter in parameters) {
				if (stopTraversal) return;
				Visit(parameter);
			}
		}

		/// <summary>A parameter.</summary>
		public virtual void Visit(IParameterDefinition parameterDefinition) {
		}

		/// <summary>Visits each nested type.</summary>
		public virtual void Visit(IEnumerable<INestedTypeDefinition> nestedTypes) {
			foreach (var nestedType in nestedTypes) {
				if (stopTraversal) return;
				Visit(nestedType);
			}
		}

		/// <summary>Visits the locals, then the operations.</summary>
		public virtual void Visit(IMethodBody methodBody) {
			if (stopTraversal) return;
			path.Push(methodBody);
			Visit(methodBody.LocalVariables);
			if (!stopTraversal) {
				Visit(methodBody.Operations);
			}
			path.Pop();
		}

		/// <summary>Visits each local.</summary>
		public virtual void Visit(IEnumerable<ILocalDefinition> localDefinitions) {
			foreach (var localDefinition in localDefinitions) {
				if (stopTraversal) return;
				Visit(localDefinition);
			}
		}

		/// <summary>A local.</summary>
		public virtual void Visit(ILocalDefinition localDefinition) {
		}

		/// <summary>Visits each operation.</summary>
		public virtual void Visit(IEnumerable<IOperation> operations) {
			foreach (var operation in operations) {
				if (stopTraversal) return;
				Visit(operation);
			}
		}

		/// <summary>An operation.</summary>
		public virtual void Visit(IOperation operation) {
		}
	}
}
