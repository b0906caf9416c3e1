/*
 * Walks a register composite tree depth-first in child order, yielding either leaf components or
 * persistent registers. Each level calls OnChildrenRequested before reading its child list, so
 * lazily built children are filled in first.
 */
using System.Collections;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Melbenex.Tam.Registers {
	partial class RegisterComposite : IEnumerable {
		/// <summary>
		/// Enumerates all leaf children 'left to right'
		/// </summary>
		internal IEnumerable<IRegisterComponent> LeafIterator() {
			OnChildrenRequested();
			foreach(RegisterComponent child in registerComponents) {
				// Composites are never yielded themselves, only their leaves; an empty composite
				// contributes nothing.
				if(child is RegisterComposite) {
					foreach(var leaf in ((RegisterComposite)child).LeafIterator()) {
						yield return leaf;
					}
				} else {
					yield return child;
				}
			}
		}

		/// <summary>
		/// Enumerates all ITamRegister 'left to right'
		/// </summary>
		internal virtual IEnumerable<ITamRegister> PersistableLeafIterator() {
			OnChildrenRequested();
			foreach(RegisterComponent child in registerComponents) {
				// The register test comes first, so a child that is also a composite yields only
				// itself, and only if persistent.
				if(child is ITamRegister register) {
					if(register.IsPersistent) {
						yield return register;
					}
				} else if(child is RegisterComposite composite) {
					foreach(var leaf in composite.PersistableLeafIterator()) {
						yield return leaf;
					}
				}
			}
		}
	}
}
