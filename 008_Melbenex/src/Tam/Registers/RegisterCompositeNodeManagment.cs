using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Xml.Serialization;
using Melbenex.Configuration;
using Melbenex.Tam.Configuration;

namespace Melbenex.Tam.Registers {
	partial class RegisterComposite {
		/// <summary>
		/// The list of child registers contained in this register component.
		/// </summary>
		/// <value>A list of child registers contained in this register component.</value>
		/// <remarks>
		/// The underlying list is evaluated only when requested by calling <see cref="OnChildrenRequested"/>.
		/// This allows deserializing this Composite via <see cref="TamSerializer"/> to much higher performance. 
		/// </remarks>
		[Browsable(false)]
		public ReadOnlyCollection<IRegisterComponent> Nodes {
			get {
				OnChildrenRequested();
				// Returns a read-only wrapper over the live list, so later additions show through
				// it.
				return registerComponents.AsReadOnly();
			}
		}

		/// <summary>
		/// Gets the register component contained at the specified address.
		/// </summary>
		/// <param name="index">The address of the sub register to get.</param>
		/// <returns>The child register at the given address.</returns>
		public IRegisterComponent this[int index] {
			get {
				OnChildrenRequested();
				return registerComponents[index];
			}
		}

		/// <summary>
		/// Gets the child component with the given name.
		/// </summary>
		/// <param name="name">The name of the child register to get.</param>
		/// <returns>The child register with the given name.</returns>
		/// <exception cref="KeyNotFoundException">No child with tho given name exists.</exception>
		public IRegisterComponent this[string name] {
			get {
				OnChildrenRequested();
				foreach(var registerComponent in registerComponents) {
					if(registerComponent.Name == name) {
						return registerComponent;
					}
				}
				// Array elements also resolve names through their element-array aliases after
				// their direct children.
				if(this is RegisterArrayElement arrayElement) {
					foreach(var elementArray in arrayElement.ElementArrayAliases) {
						if(TryGetElementArrayMember(elementArray.Key, name, out var component)) {
							return component;
						}
					}
				}
				throw new KeyNotFoundException($"No register with name {name} found, available registers: {string.Join(", ", registerComponents.Select(x => x.Name))}");
			}
		}

		/// <summary>
		/// Tries to gets the child with the given name.
		/// </summary>
		/// <param name="name">The name of the child register to get.</param>
		/// <param name="node">The child with the given name, if found.</param>
		/// <returns>Whether a child was found.</returns>
		public bool TryGetNode(string name, out IRegisterComponent node) {
			OnChildrenRequested();
			foreach(IRegisterComponent registerComponent in registerComponents) {
				if(registerComponent.Name == name) {
					node = registerComponent;
					return true;
				}
			}
			if(this is RegisterArrayElement arrayElement) {
				foreach(var elementArray in arrayElement.ElementArrayAliases) {
					if(TryGetElementArrayMember(elementArray.Key, name, out var member)) {
						node = member;
						return true;
					}
				}
			}
			node = null;
			return false;
		}

		/// <summary>
		/// Gets the enumerator that enumerates the <see cref="Nodes"/> of this <see cref="RegisterComposite"/>.
		/// </summary>
		/// <returns>Enumerator that enumerates the <see cref="Nodes"/> of this <see cref="RegisterComposite"/>.</returns>
		public IEnumerator<IRegisterComponent> GetEnumerator() {
			OnChildrenRequested();
			return registerComponents.GetEnumerator();
		}

		#region ITamNodeCompostie

		/// <summary>
		/// Gets the children registers in the call order of adding.
		/// </summary>
		/// <value>Children registers in the call order of adding.</value>
		[Browsable(false)]
		IList ITamNodeComposite.Nodes {
			get {
				OnChildrenRequested();
				// The non-generic view returns the mutable list itself.
				return registerComponents;
			}
		}

		/// <summary>
		/// Gets the child at the given index.
		/// </summary>
		ITamNode ITamNodeComposite.this[int index] {
			get {
				OnChildrenRequested();
				return registerComponents[index];
			}
		}

		/// <summary>
		/// Gets the child with the given name.
		/// </summary>
		ITamNode ITamNodeComposite.this[string name] {
			get {
				OnChildrenRequested();
				foreach(var registerComponent in registerComponents) {
					if(registerComponent.Name == name) {
						return registerComponent;
					}
				}
				if(this is RegisterArrayElement ara) {
					foreach(var elementArray in ara.ElementArrayAliases) {
						if(TryGetElementArrayMember(elementArray.Key, name, out IRegisterComponent child)) {
							return child;
						}
					}
				}
				throw new KeyNotFoundException($"No register with name {name} found, available registers: {string.Join(", ", registerComponents.Select(x => x.Name))}");
			}
		}

		/// <summary>
		/// Finds the child with the given name.
		/// </summary>
		bool ITamNodeComposite.TryGetNode(string name, out ITamNode node) {
			// Like the public TryGetNode, array element aliases are searched after direct children.
			OnChildrenRequested();
			var found = false;
			ITamNode answer = null;
			foreach(var child in registerComponents) {
				if(child.Name == name) {
					found = true;
					answer = child;
					break;
				}
			}
			if(!found && this is RegisterArrayElement arrayElement) {
				foreach(var elementArray in arrayElement.ElementArrayAliases) {
					if(TryGetElementArrayMember(elementArray.Key, name, out IRegisterComponent member)) {
						found = true;
						answer = member;
						break;
					}
				}
			}
			node = answer;
			return found;
		}

		/// <summary>Gets the enumerator that enumerates the children registers.</summary>
		IEnumerator IEnumerable.GetEnumerator() {
			OnChildrenRequested();
			return registerComponents.GetEnumerator();
		}

		#endregion
	}
}
