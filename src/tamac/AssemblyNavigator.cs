/*
 * Climbs from a method, nested type, namespace type or unit namespace through each containing
 * element and stores the assembly at the top in Assembly. Each Visit override sends the parent
 * back to this same visitor, so one Dispatch on the start element walks the whole chain.
 */
using Microsoft.Cci;

namespace Melbenex.Tama.Compiler {
	internal sealed class AssemblyNavigator : BaseMetadataVisitor {
		public IAssembly Assembly { get; private set; }

		public override void Visit(IMethodDefinition method) {
			method.ContainingType.Dispatch(this);
		}

		public override void Visit(INestedTypeDefinition nestedTypeDefinition) {
			nestedTypeDefinition.ContainingType.Dispatch(this);
		}

		public override void Visit(INamespaceTypeDefinition namespaceTypeDefinition) {
			namespaceTypeDefinition.ContainingNamespace.Dispatch(this);
		}

		public override void Visit(INestedUnitNamespace nestedUnitNamespace) {
			nestedUnitNamespace.Unit.Dispatch(this);
		}

		public override void Visit(IRootUnitNamespace rootUnitNamespace) {
			rootUnitNamespace.Unit.Dispatch(this);
		}

		public override void Visit(IAssembly assembly) {
			Assembly = assembly;
		}
	}
}
