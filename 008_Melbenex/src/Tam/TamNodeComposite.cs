using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using Melbenex.Configuration;
using Melbenex.Tam.Configuration;

namespace Melbenex.Tam
{
    /// <summary>
    /// Represents the base of all nodes that contain other nodes, much like a folder.
    /// </summary>
    /// <typeparam name="TParent">The type of the parent node.</typeparam>
    /// <typeparam name="TChild">The type of the child node.</typeparam>
    [DebuggerDisplay("{Name}")]
    // ReSharper disable once InconsistentNaming
    public abstract partial class TamNodeComposite<TParent,TChild> : Component, ITamNodeComposite<TParent,TChild> where TParent : class, ITamNodeComposite where TChild : class, ITamNode
    {
        /// <summary>
        /// Raised after the <see cref="Name"/> has changed.
        /// </summary>
        public event EventHandler NameChanged
        {
            add { Events.AddHandler(nameof(NameChanged), value); }
            remove { Events.RemoveHandler(nameof(NameChanged), value); }
        }

        /// <summary>
        /// Occurs if nodes are supposed to change.
        /// </summary>
        /// <remarks>
        /// No guarantee is made. Actual changes may not preceded by this event or may not follow it at all.
        /// </remarks>
        public event EventHandler<NodesChangingEventArgs> NodesChanging
        {
            add { Events.AddHandler(nameof(NodesChanging), value); }
            remove { Events.RemoveHandler(nameof(NodesChanging), value); }
        }

        /// <summary>
        /// Occurs after nodes have changed.
        /// </summary>
        /// <remarks>
        /// There may have been changes prior to a <see cref="NodesChanging"/> event. At other times, changes may be applied without an <see cref="NodesChanging"/> event being fired.
        /// </remarks>
        public event EventHandler<NodesChangedEventArgs> NodesChanged
        {
            add { Events.AddHandler(nameof(NodesChanged), value); }
            remove { Events.RemoveHandler(nameof(NodesChanged), value); }
        }

        #region Naming

        /// <summary>
        /// Gets the default name.
        /// </summary>
        internal virtual string DefaultName { get { return "Child"; } }

        /// <summary>
        /// Each context tries to resolve the address, and on failure the search moves up through
        /// the parents until the root. The result is null when no ancestor resolves it. A null
        /// context throws NullReferenceException.
        /// </summary>
        internal static ITamNode FindNode(ITamNode context, Uri address) {
            do {
                var result = context.Navigate(address);
                if (result != null)
                    return result;
                context = context.ParentNode;
            } while (context != null);
            return null;
        }

        /// <summary>
        /// Unnamed nodes fall back to "N" plus the identity tag. That keeps their address segment
        /// non-null.
        /// </summary>
        internal virtual string AddressString {
            get {
                if (Name == null)
                    return "N" + Identity.Tag(this);
                return Name;
            }
        }

        /// <summary>
        /// Null and empty names are accepted only when allowEmpty is true. A non-empty name must
        /// not start with a digit and must pass IsIdentifier.
        /// </summary>
        internal static void CheckName(string name, bool allowEmpty) {
            if (name == null) {
                if (allowEmpty)
                    return;
                throw new ArgumentNullException("name");
            }
            if (name.Length == 0) {
                if (allowEmpty)
                    return;
                throw new ArgumentException("Name must not be empty");
            }
            if (char.IsDigit(name[0]))
                throw new ArgumentException("Name must not start with digit", "name");
            if (!name.IsIdentifier())
                throw new ArgumentException("Name must be an identifier (letter followed by letters and digits).", "name");
        }

        /// <summary>
        /// Forcefully sets the name.
        /// </summary>
        internal void SetName(string value, bool renameDuplicates) {
            // The field is written after the duplicate check. If the check throws, the previous
            // name is kept, and NameChanged is not raised.
            var newName = value;
            ITamNodeComposite parent = ParentNode;
            if (renameDuplicates) {
                var index = 0;
                // The loop skips a match on this node itself. Example: with "Axis" and "Axis_1"
                // already taken by siblings, the new name becomes "Axis_2".
                while (parent != null && parent.TryGetNode(newName, out var node) && node != this) {
                    newName = value + "_" + ++index;
                }
            }
            else if (parent != null && parent.TryGetNode(newName, out var other) && other != this) {
                throw new ArgumentException(TamMessages.NodeWithNameAlreadyExists(newName), nameof(name));
            }
            name = newName;

            // NameChanged is raised here even when the value equals the previous name.
            OnNameChanged(EventArgs.Empty);
        }

        string name;

        /// <summary>
        /// Called when <see cref="Name"/> changes.
        /// </summary>
        protected virtual void OnNameChanged(EventArgs args) {
            (Events[nameof(NameChanged)] as EventHandler)?.Invoke(this, args);
        }

        #endregion

        #region Nodes

        /// <summary>
        /// Undoes the effect of <see cref="AddChild(TChild, bool)"/>.
        /// </summary>
        protected void ClearChildren() {
            // An empty collection raises no NodesChanging event. A cancel from a handler throws
            // and leaves every child in place.
            if (children.Count != 0) {
                var e = new NodesChangingEventArgs();
                foreach (var child in children)
                    e.ChangingNodes.Add(child);
                OnNodesChanging(e);
                if (e.Cancel)
                    throw new OperationCanceledException(e.CancelComment);
                children.Clear();
            }
        }

        /// <summary>
        /// Undoes the effect of <see cref="InsertChildren(int, TChild[])"/>.
        /// </summary>
        protected void RemoveChildAt(int childIndex) {
            // The index must lie in [0, Count). It is checked before any event is raised.
            if (childIndex < 0 || childIndex >= children.Count)
                throw new ArgumentOutOfRangeException(nameof(childIndex));
            var e = new NodesChangingEventArgs();
            e.ChangingNodes.Add(children[childIndex]);
            OnNodesChanging(e);
            if (e.Cancel)
                throw new OperationCanceledException(e.CancelComment);
            children.RemoveAt(childIndex);
        }

        /// <summary>
        /// Appends a child node.
        /// </summary>
        /// <param name="child">The child node that will be added to this node.</param>
        /// <param name="renameDuplicates">
        /// <see langword="true"/> to autorename the new child if its name
        /// is not unique; <see langword="false"/> to keep its name.
        /// </param>
        protected void AddChild(TChild child, bool renameDuplicates) {
            if (child == null)
                throw new ArgumentNullException(nameof(child));
            // The child is appended only if AddInternal accepts it. AddInternal can also replace
            // the child through the ref argument.
            if (AddInternal(ref child))
                children.Add(child);
            // Renaming happens only when this node itself has a name. Unnamed composites keep
            // duplicate child names. No NodesChanged event is raised on this path.
            if (renameDuplicates && Name != null) {
                var tmpName = child.Name;
                var index = 0;
                // The candidate name is built from the child's name each time, so the suffix
                // grows: Child, Child_1, Child_2.
                while (TryGetNode(tmpName, out var existing) && existing != child) {
                    tmpName = child.Name + "_" + ++index;
                }
                child.Name = tmpName;
            }
        }

        protected void AddChild(TChild child) {
            AddChild(child, false);
        }

        /// <summary>
        /// Returns the index of the specified <paramref name="child"/>.
        /// </summary>
        protected int IndexOfChild(TChild child) {
            return children.IndexOf(child);
        }

        /// <summary>
        /// The layout part of <see cref="ITamNode.ParentNode"/>.
        /// </summary>
        /// <remarks>
        /// Triggers a <see cref="NodesChanged"/> event of this node, if necessary.
        /// </remarks>
        protected void InsertChild(int index, bool renameDuplicates, TChild childToInsert) {
            if (childToInsert == null)
                throw new ArgumentNullException(nameof(childToInsert));
            // If AddInternal rejects the child, nothing is inserted and no event is raised.
            if (AddInternal(ref childToInsert)) {
                // Insert throws ArgumentOutOfRangeException unless index is within [0, Count].
                children.Insert(index, childToInsert);
                if (renameDuplicates && Name != null) {
                    var tmpName = childToInsert.Name;
                    var index2 = 0;
                    while (TryGetNode(tmpName, out var existing) && existing != childToInsert) {
                        tmpName = childToInsert.Name + "_" + ++index2;
                    }
                    childToInsert.Name = tmpName;
                }
                var e = new NodesChangedEventArgs();
                e.ChangedNodes.Add(childToInsert);
                OnNodesChanged(e);
            }
        }

        /// <summary>
        /// The layout part of <see cref="ITamNode.ParentNode"/>.
        /// </summary>
        /// <remarks>
        /// Triggers a <see cref="NodesChanged"/> event of this node.
        /// </remarks>
        protected void InsertChildren(int index, params TChild[] childrenToInsert) {
            if (childrenToInsert == null)
                throw new ArgumentNullException(nameof(childrenToInsert));
            // The array is copied so that AddInternal can swap entries without changing the
            // caller's array.
            var tmp = new TChild[childrenToInsert.Length];
            Array.Copy(childrenToInsert, 0, tmp, 0, tmp.Length);
            for (var i = 0; i < tmp.Length; ++i) {
                // A null entry throws partway through. Children already inserted before it stay
                // inserted, and no event is raised.
                if (tmp[i] == null)
                    throw new ArgumentNullException(nameof(childrenToInsert), "No children nodes shall be null.");
                if (AddInternal(ref tmp[i])) {
                    // The index advances only for accepted children, so the inserted children keep
                    // their relative order in one contiguous run.
                    children.Insert(index++, tmp[i]);
                }
            }
            var e = new NodesChangedEventArgs();
            // The event lists every child in the copy, including ones AddInternal rejected.
            // NodesChanged is raised even for an empty array.
            foreach (var child in tmp)
                e.ChangedNodes.Add(child);
            OnNodesChanged(e);
        }

        /// <summary>
        /// The layout part of <see cref="ITamNode.ParentNode"/>.
        /// </summary>
        /// <remarks>
        /// Triggers a <see cref="NodesChanging"/> event of
        /// this node, if any children are to be removed.
        /// </remarks>
        protected internal virtual void RemoveChildren(params TChild[] childrenToRemove) {
            if (childrenToRemove == null)
                throw new ArgumentNullException(nameof(childrenToRemove));
            List<TChild> tmp = null;
            for (var i = 0; i < childrenToRemove.Length; ++i) {
                // Validation and collecting happen in the same loop. A bad entry throws before any
                // NodesChanging event is raised.
                if (childrenToRemove[i] == null)
                    throw new ArgumentNullException(nameof(childrenToRemove), "No children nodes shall be null.");
                // Every child must already have this node as its parent. Otherwise a TamException
                // is thrown.
                if (childrenToRemove[i].ParentNode != this)
                    throw new TamException(TamMessages.ChildNodeNotInCollection);
                if (tmp == null) {
                    // The list is created lazily, sized for the entries still remaining. An empty
                    // array leaves it null, and then no event is raised.
                    tmp = new List<TChild>(childrenToRemove.Length - i);
                }
                tmp.Add(childrenToRemove[i]);
            }
            if (tmp != null) {
                var e = new NodesChangingEventArgs();
                foreach (var child in tmp)
                    e.ChangingNodes.Add(child);
                OnNodesChanging(e);
                if (e.Cancel)
                    throw new OperationCanceledException(e.CancelComment);
                // The children are removed one by one after the event. Duplicate entries remove
                // only one occurrence each.
                for (var i = 0; i < tmp.Count; ++i) {
                    var node = tmp[i];
                    children.Remove(node);
                }
            }
        }
        #endregion

        #region ITamNodeComposite<TParent,TChild> Members

        /// <summary>
        /// Gets whether the name is editable.
        /// </summary>
        [Browsable(false)]
        public virtual bool CanEditName {
            get { return false; }
        }

        [Category("Identification")]
        [Description("The name of the TAM node.")]
        [NonAdvanced]
        public virtual string Name {
            get { return name; }
            set {
                // NameChanged is raised only when SetNameInternal reports a change.
                if (SetNameInternal(value, false)) {
                    OnNameChanged(EventArgs.Empty);
                }
            }
        }

        /// <summary>
        /// Returns a short, usually one-line description of this instance.
        /// </summary>
        [Browsable(false)]
        public virtual string ShortDescription {
            get {
                // The type name used here is that of the type just derived from TamNodeComposite,
                // not necessarily the concrete type.
                var type = GetType().GetBaseType(typeof(TamNodeComposite<TParent, TChild>)).Name;
                if (Name != null)
                    return Identity.Obfuscate(this, type + ": " + Name);
                return Identity.Obfuscate(this, type);
            }
        }

        /// <summary>
        /// Returns the short description or the name, if null.
        /// </summary>
        [Browsable(false)]
        public string ShortDescriptionOrName {
            get { return ShortDescription ?? Name; }
        }

        [Browsable(false)]
        public virtual Uri Address {
            get {
                // The address is null for a node without a parent. Otherwise it is the parent
                // address plus this node's segment and the children base address.
                return ((ITamNode)ParentNode)?.Address.Append(new[] { AddressString, ChildrenBaseAddress });
            }
        }


        [Browsable(false)]
        public TParent ParentNode {
            get { return parentNode; }
        }

        [Browsable(false)]
        ITamNodeComposite ITamNode.ParentNode {
            get { return parentNode; }
        }

        public ITamNode FindTamNode(Uri address) {
            // The search starts at this node and then falls back through its ancestors.
            return FindNode(this, address);
        }

        public void Save(string path) {
            throw new NotSupportedException($"'{GetType().Name}' does not support this functionality.");
        }

        public void Load(string path) {
            throw new NotSupportedException($"'{GetType().Name}' does not support this functionality.");
        }

        #endregion


        #region ITamNodeComposite<TParent,TChild>

        #region IReadOnlyList<TChild> Members
        /// <summary>
        /// Gets the nodes.
        /// </summary>
        [Browsable(false)]
        public ReadOnlyCollection<TChild> Nodes => children.AsReadOnly();

        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public virtual string ChildrenBaseAddress { get { return null; } }

        public TChild this[int index] {
            get { return children[index]; }
        }

        /// <summary>
        /// Null and empty names throw before the lookup. A missing name throws ArgumentException,
        /// not KeyNotFoundException.
        /// </summary>
        public TChild this[string name] {
            get {
                if (name == null)
                    throw new ArgumentNullException(nameof(name));
                if (name.Length == 0)
                    throw new ArgumentException("An empty name does not identify a node.", nameof(name));

                TChild result;
                if (!TryGetNode(name, out result))
                    throw new ArgumentException(TamMessages.ChildWithNameNotFound(name), nameof(name));
                return result;
            }
        }

        public bool TryGetNode(string name, out TChild node) {
            // Null or empty names never match. The first child with an equal name wins.
            if (name != null && name.Length > 0) {
                for (var i = 0; i < children.Count; ++i) {
                    var child = children[i];
                    // The comparison uses the current culture and is case-sensitive. The same
                    // names can therefore compare differently under different thread cultures.
                    if (string.Equals(child.Name, name, StringComparison.CurrentCulture)) {
                        node = child;
                        return true;
                    }
                }
            }
            node = null;
            return false;
        }

        /// <summary>
        /// This explicit implementation forwards to the typed lookup and widens the result to
        /// ITamNode.
        /// </summary>
        bool ITamNodeComposite.TryGetNode(string name, out ITamNode node) {
            TChild tcnode;
            var result = TryGetNode(name, out tcnode);
            node = tcnode;
            return result;
        }

        public IEnumerator<TChild> GetEnumerator() {
            return children.GetEnumerator();
        }

        #endregion

        #region IList Members
        System.Collections.IList ITamNodeComposite.Nodes {
            get { return Nodes; }
        }

        ITamNode ITamNodeComposite.this[int index] {
            get { return this[index]; }
        }

        ITamNode ITamNodeComposite.this[string name] {
            get { return this[name]; }
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() {
            return GetEnumerator();
        }
        #endregion

        #endregion

        #region ITamNode Members

        #region IVisualized Members

        [Browsable(false)]
        public virtual TamNodeImage PredefinedImage {
            get { return TamNodeImage.None; }
        }

        [Browsable(false)]
        public virtual Image CustomImage {
            get { return null; }
        }

        [Browsable(false)]
        public EditorBrowsableState BrowsableState {
            get { return EditorBrowsableState.Advanced; }
        }

        #endregion

        /// <summary>
        /// Gets or sets an optional tag that can be used by GUIs or scripting engines.
        /// </summary>
        [Browsable(false)]
        public object Tag { get; set; }


        [Browsable(false)]
        public virtual string DisplayName {
            get {
                // Falls back from the short description to the name, and then to the runtime type
                // name, so the result is never null.
                var result = ShortDescription ?? Name;
                if (result != null)
                    return result;
                return GetType().Name;
            }
        }
        #endregion


        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public abstract object CreateConfiguration(TamSerializer serializer);
    }
}
