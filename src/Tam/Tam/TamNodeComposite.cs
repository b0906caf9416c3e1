namespace Melbenex.Tam {
	using System;
	using System.Collections;
	using System.Collections.Generic;
	using System.Collections.ObjectModel;
	using System.ComponentModel;
	using System.Diagnostics;
	using System.Drawing;
	using System.Globalization;
	using System.Linq;
	using System.Text.RegularExpressions;

	using Configuration;
	using Diagnostics;
	using Melbenex.Configuration;

	/// <summary>
	/// Represents a TAM node which may have child nodes.
	/// </summary>
	/// <typeparam name="TChild">
	/// The type of the child nodes.
	/// </typeparam>
	[DebuggerDisplay("{Name}")]
	public abstract class TamNodeComposite<TParent, TChild> : Component, ITamNodeComposite<TParent, TChild> where TParent : class, ITamNodeComposite where TChild : class, ITamNode {

		#region Construction

		/// <summary>
		/// Initializes a new instance of the <see cref="TamNodeComposite{TParent,TChild}" /> class.
		/// Derived constructors should call this constructor using the <paramref name="canInitiallyEditName"/>
		/// parameter to circumvent to <see cref="TamNodeComposite{TParent,TChild}.CanEditName"/>.
		/// </summary>
		/// <param name="parent">The parent node, or <see langword="null" />.</param>
		/// <param name="name">The name.</param>
		/// <param name="browsableState">The browsable state.</param>
		/// <param name="canInitiallyEditName">
		/// Value indicating if the <see cref="TamNodeComposite{TParent,TChild}.CanEditName" /> property is true. 
		/// Nodes from which the name may never be changed should pass <see langword="false" />.
		/// </param>
		internal TamNodeComposite(TParent parent, string name, EditorBrowsableState browsableState, bool canInitiallyEditName) {
			// The parent is assigned before the name because SetName reads ParentNode to decide
			// whether to check siblings for duplicates.
			this.ParentNode = parent;
			if (canInitiallyEditName) {
				this.SetName(name, false);
			} else {
				// Nodes whose name may never change bypass the duplicate check and the NameChanged
				// event here.
				this._name = name;
			}
			this.BrowsableState = browsableState;
			// Nodes is a read-only view over _children, so later additions and removals show
			// through it without reassigning.
			this.Nodes = this._children.AsReadOnly();
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="TamNodeComposite{TParent,TChild}"/> class.
		/// </summary>
		/// <param name="parent">The parent node, or <see langword="null" />.</param>
		/// <param name="name">The name.</param>
		/// <param name="browsableState">The browsable state.</param>
		internal TamNodeComposite(TParent parent, string name, EditorBrowsableState browsableState) : this(parent, name, browsableState, true) {
		}

		internal virtual String DefaultName => this.GetType().Name;

		/// <summary>
		/// A root node has no address; a child's address is its parent's children base plus its own
		/// name and a trailing slash, so the result always ends in "/".
		/// </summary>
		internal virtual String AddressString => this.ParentNode == null ? null : (this.ParentNode.ChildrenBaseAddress + this.Name + "/");

		#endregion

		#region Factory

		/// <summary>
		/// Matches one path segment such as "Axis" or "Axis[2]", with an optional trailing slash;
		/// the index must be decimal digits only.
		/// </summary>
		private static readonly Regex UriRegex = new Regex(
			@"^(?<name>[^\[/]+)(\[(?<index>\d+)\])?/?$"
		);

		private static void FindTamNodeThrow(ITamNode context, Uri address, Exception innerException) {
			ArgumentExceptionHelper.Throw(
				"Address " + address + " not found" +
				(address.IsAbsoluteUri ?
					"." :
					" in "
					+ (context.Address == null ?
						context.ShortDescriptionOrName :
						context.Address.ToString()
					)
					+ "."
				),
				"address",
				innerException
			);
		}

		private static ITamNode FindTamNodeInternal(ITamNode context, Uri address) {
			ITamNode current = context;
			ITamNodeComposite parent;
			string[] segments;
			int i;
			// A null address resolves to the root; an absolute address is resolved by first
			// climbing to the root.
			if (address == null || address.IsAbsoluteUri) {
				// ROOT AND ABSOLUTE
				current = context;
				parent = null;
				while (current.ParentNode != null) {
					// After the loop parent is the root only if at least one step was taken;
					// otherwise context itself is the root and is checked below.
					current = parent = current.ParentNode;
				}
				if (address == null) {
					return current;
				}
				if (parent == null) {
					parent = current as ITamNodeComposite;
					if (parent == null) {
						throw new NotSupportedException("Root must be composite.");
					}
				}
				// ABSOLUTE
				segments = address.Segments;
				// Machine-related addresses name a station in segment 1 and skip the general host
				// lookup, so the walk resumes at segment 2.
				if (TamStation.IsMachineRelated(address) && segments.Length > 1) {
					// SPECIAL SHORTCUT FOR DEVICES
					var stationName = Uri.UnescapeDataString(segments[1]).TrimEnd('/');
					var station =
						TamEnumerable.AsDepthFirstLeaves<TamStation>(parent)
						.FirstOrDefault(s => s.Name == stationName);
					// With more segments after the station name, lookup continues inside the
					// device register tree when the station has a device.
					if (station != null && segments.Length > 2) {
						var device = station.Device;
						if (device != null) {
							current = device.Register;
						} else {
							current = station;
						}
					} else {
						current = station;
					}
					i = 2;
				} else {
					// GENERAL
					current = null;
					// If no child's address is a base of the address, current stays null and the
					// host is not found.
					foreach (ITamNode child in parent) {
						if (child.Address.IsBaseOf(address)) {
							current = child;
							break;
						}
					}
					i = 1;
				}
				if (current == null) {
					throw new ArgumentException("Host not found.", nameof(address));
				}
			} else {
				// RELATIVE
				if (context.Address == null || !context.Address.IsAbsoluteUri) {
					// A relative address can only be resolved against a node that has an absolute
					// address of its own.
					throw new ArgumentException("Node " + context.Name + " must have an absolute address.", nameof(context));
				}
				current = context;
				parent = current as ITamNodeComposite;
				var uri = new Uri(context.Address, address);
				if (uri.Equals(context.Address)) {
					return current;
				}
				// Paths containing ".." or starting at a leaf are resolved as the combined
				// absolute URI from the root instead.
				if (parent == null || address.OriginalString.Contains("..")) {
					return FindTamNodeInternal(context, uri);
				}
				// Skips the segments shared with the context's own address, so only the relative
				// part is walked.
				i = context.Address.Segments.Length;
				segments = uri.Segments;
			}
			// The loop stops early if a step yields null, and the caller then receives null rather
			// than an exception.
			for (; i < segments.Length && (current != null); i++) {
				parent = current as ITamNodeComposite;
				var segment = Uri.UnescapeDataString(segments[i]);
				var segmentMatch = UriRegex.Match(segment);
				if (parent == null) {
					throw new ArgumentException("Node is not composite.", nameof(address));
				}
				if (segmentMatch.Success) {
					var nameGroup = segmentMatch.Groups["name"].Value;
					current = parent[nameGroup];
					var indexGroup = segmentMatch.Groups["index"].Value;
					if (!String.IsNullOrEmpty(indexGroup)) {
						parent = current as ITamNodeComposite;
						if (parent != null) {
							// An index like "Axis[2]" selects the child at position 2 of the named
							// node, not of the current parent.
							current = parent[int.Parse(indexGroup, CultureInfo.InvariantCulture)];
						} else {
							throw new ArgumentException("Node is not composite.", nameof(address));
						}
					}
				} else {
					throw new ArgumentException("Segment " + segment + " has wrong format.", nameof(address));
				}
			}
			return current;
		}

		internal static ITamNode FindNode(ITamNode context, Uri address) {
			if (context == null) {
				throw new ArgumentNullException(nameof(context));
			}
			// Only these three exception kinds are wrapped with an address-specific message; the
			// inner exception is kept, and the rethrow is reached only if the helper returns.
			try {
				return TamNodeComposite<TParent, TChild>.FindTamNodeInternal(context, address);
			} catch (ArgumentException exception) {
				FindTamNodeThrow(context, address, exception);
				throw;
			} catch (NotSupportedException exception) {
				FindTamNodeThrow(context, address, exception);
				throw;
			} catch (OverflowException exception) {
				FindTamNodeThrow(context, address, exception);
				throw;
			}
		}

		#endregion

		/// <summary>
		/// Null and empty are treated alike; a non-empty name must avoid every character in
		/// TamTopology.InvalidNameChars.
		/// </summary>
		internal static void CheckName(string name, bool allowEmpty) {
			if (String.IsNullOrEmpty(name)) {
				if (!allowEmpty) {
					throw new ArgumentException("Name cannot be empty.", "name");
				}
			} else if (name.IndexOfAny(TamTopology.InvalidNameChars) >= 0) {
				throw new ArgumentException(String.Format(CultureInfo.InvariantCulture, "Name cannot contain any of the characters {0}.", new string(TamTopology.InvalidNameChars)), "name");
			}
		}

		#region Event

		/// <summary>
		/// Occurs before nodes are changed operation.
		/// </summary>
		public event EventHandler<NodesChangingEventArgs> NodesChanging;

		/// <summary>
		/// Occurs right after nodes have been changed.
		/// </summary>
		public event EventHandler<NodesChangedEventArgs> NodesChanged;

		/// <summary>
		/// Raises the <see cref="NodesChanging" /> event.
		/// </summary>
		/// <param name="args">The event data.</param>
		private void OnNodesChanging(NodesChangingEventArgs args) {
			if (NodesChanging != null) {
				NodesChanging(this, args);
			}
		}

		/// <summary>
		/// Raises the <see cref="NodesChanged" /> event.
		/// </summary>
		/// <param name="args">The event data.</param>
		private void OnNodesChanged(NodesChangedEventArgs args) {
			if (NodesChanged != null) {
				NodesChanged(this, args);
			}
		}

		#endregion
		#region Node
		/// <summary>
		/// Occurs after the node's <see cref="Name" /> has been changed.
		/// </summary>
		public event EventHandler NameChanged;

		private string _name;

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public abstract object CreateConfiguration(TamSerializer serializer);

		[Browsable(false)]
		public virtual TamNodeImage PredefinedImage => TamNodeImage.None;

		[Browsable(false)]
		public virtual Image CustomImage => null;

		[Browsable(false)]
		public EditorBrowsableState BrowsableState { get; }

		[Browsable(false)]
		public object Tag {
			get; set;
		}

		/// <summary>
		/// Returns a string representation suited to be show in tree views
		/// and similar controls.
		/// </summary>
		[Browsable(false)]
		public virtual string DisplayName => Name;
		#endregion
		#region Name

		/// <summary>
		/// Gets a value indicating whether this instance can edit name.
		/// </summary>
		/// <value><c>true</c> if this instance can edit name; otherwise, <c>false</c>.</value>
		[Browsable(false)]
		public virtual bool CanEditName => true;

		/// <summary>
		/// The name (in the current context) of the node. This member is <see langword="null" />
		/// when the node had been instantiated from type. Names are unique among siblings.
		/// </summary>
		[Category("Identification")]
		[Description("The name of the TAM node.")]
		[NonAdvanced]
		public virtual string Name {
			get {
				return this._name;
			}
			set {
				if (!this.CanEditName) {
					throw new InvalidOperationException("Name cannot be changed.");
				}
				CheckName(value, false);
				this.SetName(value, false);
			}
		}

		internal void SetName(string value, bool renameDuplicates) {
			var oldName = this._name;
			// A null value falls back to DefaultName, which is the runtime type name.
			var newName = value ?? DefaultName;
			var raiseNameChangedHere = false;
			var parent = this.ParentNode;
			if (parent != null) {
				// Locking the root serialises renames against child list changes anywhere in the
				// same tree.
				lock (this.NavigateToRoot()) {
					if (value == null || renameDuplicates) {
						// Passing null or asking for renaming picks a non-clashing variant of the
						// name before the uniqueness check.
						value = this.RenameDuplicate(newName);
					}
					oldName = this._name;
					if (oldName != value) {
						// check for duplicate
						foreach (ITamNode node in parent.Nodes) {
							if (!ReferenceEquals(node, this)
								&& node.Name.Equals(value, StringComparison.InvariantCultureIgnoreCase)) {

								throw new ArgumentException("The name must be unique among the sibling nodes");
							}
						}

						// change name
						raiseNameChangedHere = true;
						this._name = value;
					}
				}
			} else {
				// Root nodes have no siblings, so no uniqueness check applies.
				oldName = this._name;
				if (oldName != newName) {
					raiseNameChangedHere = true;
					this._name = newName;
				}
			}

			// generate event
			if (raiseNameChangedHere) {
				// A handler rejecting the new name with ArgumentException rolls it back and raises
				// NameChanged again so listeners see the restored name.
				try {
					this.OnNameChanged(EventArgs.Empty);
				} catch (ArgumentException) {
					this._name = oldName;
					this.OnNameChanged(EventArgs.Empty);
					throw;
				}
			}
		}

		/// <summary>
		/// Raises the Changed event.
		/// </summary>
		/// <param name="args">An EventArgs that contains the event data.</param>
		protected virtual void OnNameChanged(EventArgs args) {
			this.NameChanged?.Invoke(this, EventArgs.Empty);
		}
		#endregion
		#region Address

		/// <summary>
		/// Gets a short description from the cached Short description attribute.
		/// </summary>
		/// <value>The short description.</value>
		[Browsable(false)]
		public virtual string ShortDescription => Name;

		/// <summary>
		/// Gets a short description from the cached Short description attribute. with <see cref="Name"/>
		/// as fallback.
		/// </summary>
		/// <value>The short description or name.</value>
		[Browsable(false)]
		public string ShortDescriptionOrName {
			get {
				// Some nodes throw TamException while building a short description; the name is
				// used then.
				try {
					return this.ShortDescription;
				} catch (TamException) {
					return this.Name;
				}
			}
		}

		/// <summary>
		/// Gets the address of this node consisting of all names of the ancestor nodes separated by slashes. It is <see langword="null" /> when no address can be defined.
		/// </summary>
		[Browsable(false)]
		public virtual Uri Address => this.AddressString == null ? null : new Uri(this.AddressString, UriKind.Absolute);

		/// <summary>
		/// Gets the parent node or <see langword="null" /> for root nodes.
		/// </summary>
		[Browsable(false)]
		public TParent ParentNode { get; }

		[Browsable(false)]
		ITamNodeComposite ITamNode.ParentNode => this.ParentNode;

		/// <summary>
		/// Finds a node relative to this one.
		/// </summary>
		/// <param name="address">The relative URI.</param>
		/// <returns>The node identified by <paramref name="address" />.</returns>
		/// <exception cref="UriFormatException"><paramref name="address" /> does not represent a valid URI.</exception>
		/// <exception cref="ArgumentException">No path matched. A segment of <paramref name="address" /> does not identify a <see cref="ITamNode" />.</exception>
		public ITamNode FindTamNode(Uri address) {
			return FindNode(this, address);
		}

		#endregion
		#region Children
		private readonly List<TChild> _children = new List<TChild>();

		[Browsable(false)]
		public ReadOnlyCollection<TChild> Nodes { get; }

		[Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
		public virtual string ChildrenBaseAddress => this.AddressString;

		/// <summary>
		/// Removes all children of this node.
		/// </summary>
		/// <exception cref="TamException">Clearing child nodes was canceled.</exception>
		protected void ClearChildren() {
			if (this._children.Count > 0) {
				// The old children are copied before clearing so the event arguments still list
				// them afterwards.
				var oldChildren = this._children.Cast<ITamNode>().ToArray();
				var args = new NodesChangingEventArgs(this, oldChildren);
				// Changing handlers run outside the lock, so a handler may read the tree;
				// cancelling throws and leaves the children untouched.
				this.OnNodesChanging(args);
				if (args.Cancel) {
					throw new TamException("Clearing child nodes was canceled: " + args.CancelComment);
				}
				lock (this.NavigateToRoot()) {
					this._children.Clear();
				}
				this.OnNodesChanged(new NodesChangedEventArgs(this, oldChildren));
			}
		}

		/// <exception cref="TamException">Removing child node was canceled.</exception>
		/// <exception cref="ArgumentOutOfRangeException"><paramref name="childIndex"/> is outside the range of valid indexes.</exception>
		protected void RemoveChildAt(int childIndex) {
			// The index is read under the lock and the removal repeats the index later, so a
			// concurrent change in between could remove a different child.
			var home = this.NavigateToRoot();
			ITamNode child;
			lock (home) {
				child = this._children[childIndex];
			}
			if (child != null) {
				var args = new NodesChangingEventArgs(this, child);
				this.OnNodesChanging(args);
				if (args.Cancel) {
					throw new TamException("Removing child node was canceled: " + args.CancelComment);
				}
				lock (home) {
					this._children.RemoveAt(childIndex);
				}
				this.OnNodesChanged(new NodesChangedEventArgs(this, child));
			}
		}

		/// <exception cref="ArgumentNullException"><paramref name="child"/> is <see langword="null" />.</exception>
		/// <exception cref="ArgumentException">The child to add must have a name.</exception>
		/// <exception cref="TamException">Adding child node was canceled.</exception>
		protected void AddChild(TChild child, bool renameDuplicates) {
			if (child == null) {
				throw new ArgumentNullException(nameof(child));
			}
			if (child.Name == null) {
				throw new ArgumentException("The child to add must have a name.", nameof(child));
			}
			// Duplicate names are checked, or renamed when asked, before listeners are notified of
			// the addition.
			TamEnumerable.CheckForDuplicates(child, renameDuplicates);
			var args = new NodesChangingEventArgs(this, child);
			this.OnNodesChanging(args);
			if (args.Cancel) {
				throw new TamException("Adding child node was canceled: " + args.CancelComment);
			}

			lock (this.NavigateToRoot()) {
				this._children.Add(child);
			}
			this.OnNodesChanged(new NodesChangedEventArgs(this, child));
		}

		/// <exception cref="ArgumentNullException"><paramref name="child"/> is <see langword="null" />.</exception>
		/// <exception cref="ArgumentException">The child to add must have a name.</exception>
		/// <exception cref="TamException">Adding child node was canceled.</exception>
		protected void AddChild(TChild child) => this.AddChild(child, false);

		/// <summary>
		/// Returns -1 if the child is not present.
		/// </summary>
		protected int IndexOfChild(TChild child) {
			lock (this.NavigateToRoot()) {
				return this._children.IndexOf(child);
			}
		}

		protected void InsertChild(int index, bool renameDuplicates, TChild childToInsert) {
			if (childToInsert == null) {
				throw new ArgumentException("All children to insert must be defined.", nameof(childToInsert));
			}
			if (childToInsert.Name == null) {
				throw new ArgumentException("Children to insert must have a name.", nameof(childToInsert));
			}
			TamEnumerable.CheckForDuplicates(childToInsert, renameDuplicates);
			var args = new NodesChangingEventArgs(this, childToInsert);
			this.OnNodesChanging(args);
			if (args.Cancel) {
				throw new TamException("Inserting child node(s) was canceled: " + args.CancelComment);
			}

			lock (this.NavigateToRoot()) {
				this._children.Insert(index, childToInsert);
			}
			this.OnNodesChanged(new NodesChangedEventArgs(this, childToInsert));
		}

		/// <summary>
		/// Each child is inserted after the one before it, so the children keep the order of the
		/// array, and each insert raises its own events.
		/// </summary>
		protected void InsertChildren(int index, params TChild[] childrenToInsert) {
			foreach (TChild child in childrenToInsert) {
				this.InsertChild(index++, false, child);
			}
		}

		/// <exception cref="ArgumentException">All children to remove must be child nodes.</exception>
		/// <exception cref="TamException">Removing child node(s) was canceled.</exception>
		protected internal virtual void RemoveChildren(params TChild[] childrenToRemove) {
			// Listeners are asked before the children are validated, so a changing event can be
			// raised for a removal that then fails.
			var args = new NodesChangingEventArgs(this, childrenToRemove);
			this.OnNodesChanging(args);
			if (args.Cancel) {
				throw new TamException("Removing child node(s) was canceled: " + args.CancelComment);
			}

			lock (this.NavigateToRoot()) {
				// check children
				foreach (TChild child in childrenToRemove) {
					// All children are checked before any is removed, so a bad entry leaves the
					// list unchanged.
					if (!this._children.Contains(child)) {
						throw new ArgumentException("All children to remove must be child nodes.", nameof(childrenToRemove));
					}
				}

				// remove children
				foreach (TChild node in childrenToRemove) {
					_ = this._children.Remove(node);
				}
			}
			this.OnNodesChanged(new NodesChangedEventArgs(this, childrenToRemove));
		}
		#endregion
		#region Navigation
		/// <summary>
		/// Saves this node while respecting its <see cref="ShortDescription" /> to the given file.
		/// </summary>
		/// <param name="path">The path of the file to save to.</param>
		/// <exception cref="CommitException">Could not load file successfully.</exception>
		public void Save(string path) {
			using (var serializer = new TamSerializer(this)) {
				serializer.Path = path;
				serializer.Save();
			}
		}

		/// <summary>
		/// Loads this node with its topology from the given file as defined by its <see cref="ShortDescription"/>
		/// </summary>
		/// <param name="path">The path of the file to load from.</param>
		/// <exception cref="CommitException">Could not load file successfully.</exception>
		public void Load(String path) {
			var node = (ITamNode)this;
			// Loading always targets the whole tree, so it starts from the root regardless of
			// which node was called.
			while (node.ParentNode != null) {
				node = node.ParentNode;
			}
			Deserializer<TamTopologyConfiguration>.Load(path, node);
		}

		/// <summary>
		/// Gets the node at the specified logical index.
		/// </summary>
		/// <param name="index">The logical index.</param>
		/// <returns>The child.</returns>
		public TChild this[int index] => this._children[index];

		/// <summary>
		/// Gets the child node with the given name.
		/// </summary>
		/// <param name="name">The name.</param>
		/// <returns>The child with the given name.</returns>
		/// <exception cref="ArgumentException">A child named <paramref name="name"/> does not exist.</exception>
		public TChild this[string name] {
			get {
				if (!this.TryGetNode(name, out var node)) {
					// Name lookup here is exact and case-sensitive, unlike the case-insensitive
					// uniqueness check in SetName.
					throw new ArgumentException("A child named \"" + name + "\" does not exist under " + (this.Address?.ToString() ?? null) + ".", nameof(name));
				}
				return node;
			}
		}

		/// <summary>
		/// Gets the node with the given name.
		/// </summary>
		/// <param name="name">The name.</param>
		/// <param name="node">The child with the given name.</param>
		/// <returns><see langword="true" /> if successfull else <see langword="false" />.</returns>
		/// <exception cref="ArgumentNullException"><paramref name="name"/> is <see langword="null" />.</exception>
		public bool TryGetNode(string name, out TChild node) {
			if (name == null) {
				throw new ArgumentNullException(nameof(name));
			}

			// look for a direct child
			lock (this.NavigateToRoot()) {
				for (int i = 0; i < this._children.Count; i++) {
					TChild child = this._children[i];
					if (name == child.Name) {
						node = child;
						return true;
					}
				}
			}
			node = null;
			return false;
		}

		bool ITamNodeComposite.TryGetNode(string name, out ITamNode node) {
			bool result = this.TryGetNode(name, out var child);
			node = child;
			return result;
		}

		/// <summary>
		/// Returns an enumerator that iterates through the nodes.
		/// </summary>
		/// <returns>A <see cref="IEnumerator{TChild}" /> that can be used to iterate through the nodes.</returns>
		public System.Collections.Generic.IEnumerator<TChild> GetEnumerator() => this.Nodes.GetEnumerator();

		IList ITamNodeComposite.Nodes => this.Nodes;

		ITamNode ITamNodeComposite.this[int index] => this[index];

		ITamNode ITamNodeComposite.this[string name] => this[name];

		System.Collections.IEnumerator IEnumerable.GetEnumerator() => this.Nodes.GetEnumerator();

		#endregion
	}
}
