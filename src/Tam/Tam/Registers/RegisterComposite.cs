using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using Melbenex.Configuration;
using Melbenex.Tam.Configuration;
using Melbenex.Tam.Registers.Configuration;
using Melbenex.Tam.Subscriptions;

namespace Melbenex.Tam.Registers
{
    /// <summary>
    /// A component having child components.
    /// </summary>
    /// <remarks>
    /// Elements are added in an overriden constructor. Override at least <see
    /// cref="RegisterComponent.Revert"/> as well.
    /// </remarks>
    public abstract class RegisterComposite : RegisterComponent, IRegisterComposite, IEnumerable<IRegisterComponent>, ITamNodeComposite<IRegisterParent, IRegisterComponent>
    {
        /// <summary>
        /// The list handed out by Nodes is a live read-only view over _nodes, so it shows later
        /// additions and removals without being rebuilt.
        /// </summary>
        private readonly ReadOnlyCollection<IRegisterComponent> _roNodes;
        private readonly List<IRegisterComponent> _components = new List<IRegisterComponent>();
        /// <summary>
        /// Components with Access None stay in _components, so they are reachable by index and name
        /// but are not enumerated or searched through Nodes.
        /// </summary>
        private readonly List<IRegisterComponent> _nodes = new List<IRegisterComponent>(); // Subset of _components for which Access != 0. It's the same length and in same order as Nodes.

        /// <summary>
        /// Keyed by tag key and value together and filled lazily by FindTaggedComponents. Nothing
        /// here clears it, so components added or removed after a lookup are not reflected in
        /// cached results.
        /// </summary>
        private Dictionary<KeyValuePair<object, object>, IRegisterComponent[]> _tagCache;

        /// <include file="TamRegister.xdoc" path="doc/constructor[not(@kind)]" />
        protected RegisterComposite(ITamDevice device, uint offset, RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags)
            : base(device, offset, access, browsableState, name, unit, description, tags)
        {
            // The wrapper is made once so every Nodes caller gets the same instance.
            _roNodes = _nodes.AsReadOnly();
        }

        /// <include file="TamRegister.xdoc" path="doc/constructor[@kind='composite']" />
        protected RegisterComposite(RegisterComposite parent, uint offset, RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags)
            : base(parent, offset, access, browsableState, name, unit, description, tags)
        {
            _roNodes = _nodes.AsReadOnly();
        }

        /// <include file="TamRegister.xdoc" path="doc/member[@name='IsAxisSpecific']/summary"/>
        [Browsable(false)]
        public bool IsAxisSpecific { get; protected set; }

        /// <summary>
        /// Reading through this property gives subclasses the chance to create children lazily
        /// before any index or name lookup.
        /// </summary>
        List<IRegisterComponent> Components
        {
            get
            {
                OnChildrenRequested();
                return _components;
            }
        }

        private uint _singleSize;
        private uint _size;

        /// <include file="TamRegister.xdoc" path="doc/member[@name='ComponentOffset']/summary" />
        protected uint ComponentOffset { get; private set; }

        /// <summary>
        /// Gets the number of components contained in the <see cref="RegisterComposite"/>.
        /// </summary>
        [Browsable(false)]
        public virtual int Count => Components.Count;

        /// <inheritdoc/>
        [Browsable(false)]
        public override TamNodeImage PredefinedImage => TamNodeImage.RegisterComposite;

        /// <inheritdoc/>
        /// <remarks>
        /// Adding the size of a shadow register is NOT supported anymore!
        /// </remarks>
        public override uint SingleSize => _singleSize;

        /// <inheritdoc/>
        public override uint Size => _size;

        /// <inheritdoc/>
        public override bool IsEnum => false;

        /// <summary>
        /// Used for display in user interface.
        /// </summary>
        [Browsable(false)]
        public bool IsRecord { get; protected set; }

        /// <summary>
        /// Depth-first, in Nodes order, so components with Access None and their subtrees are
        /// skipped.
        /// </summary>
        internal IEnumerable<IRegisterComponent> LeafIterator()
        {
            foreach (var child in Nodes)
            {
                if (child is RegisterComposite composite)
                    foreach (var leaf in composite.LeafIterator())
                        yield return leaf;
                else
                    yield return child;
            }
        }

        /// <summary>
        /// Only persistent leaves are yielded. Arrays override this to yield their elements as a
        /// whole.
        /// </summary>
        internal virtual IEnumerable<ITamRegister> PersistableLeafIterator()
        {
            foreach (var child in Nodes)
            {
                if (child is RegisterComposite composite)
                    foreach (var leaf in composite.PersistableLeafIterator())
                        yield return leaf;
                else
                {
                    if (child is ITamRegister reg)
                        if (reg.IsPersistent)
                            yield return reg;
                }
            }
        }

        /// <summary>
        /// Hook called before every child access. Overrides must be cheap or idempotent, since it
        /// runs on each Nodes or Components read.
        /// </summary>
        internal virtual void OnChildrenRequested()
        {
            // Nothing to do.
        }

        /// <summary>
        /// Removes from both lists. Sizes and ComponentOffset are not reduced, so offsets of later
        /// siblings keep their places.
        /// </summary>
        internal void Remove(IRegisterComponent child)
        {
            _nodes.Remove(child);
            _components.Remove(child);
        }

        /// <summary>
        /// Returns the value of a composite with speficied tag key.
        /// </summary>
        /// <returns>The value of composite with the tag or <see langword="null"  />
        /// if no composite with the tag is found</returns>
        public RegisterComposite FindTaggedComposite(string key)
        {
            if (key == null) throw new ArgumentNullException(nameof(key));
            // A null value matches any value of the tag. FindTaggedComponent decides what happens
            // with zero or several matches.
            var node = FindTaggedComponent(key, null);
            return node as RegisterComposite;
        }

        /// <summary>
        /// Returns the value of a composite with speficied tag key and value.
        /// </summary>
        /// <returns>The value of composite with the tag or <see langword="null"  />
        /// if no composite with the tag is found</returns>
        public RegisterComposite FindTaggedComposite(string key, string value)
        {
            if (key == null) throw new ArgumentNullException(nameof(key));
            var node = FindTaggedComponent(key, value);
            return node as RegisterComposite;
        }

        /// <summary>
        /// Adds component to this composite.
        /// </summary>
        protected void AddComponent(IRegisterComponent component)
        {
            // Padding aligns the component's offset. For committable composites it is counted
            // twice in Size, once for the shadow copy, but only once in SingleSize.
            var pad = component.Padding;
            // For example, Size 8, SingleSize 4, Padding 4 and committable gives size 16 and
            // single size 8.
            AddComponentSize(component.Size + pad + (uint)(IsCommittable ? pad : 0), component.SingleSize + pad);
            // Sizes are accumulated before the component is listed, so ComponentOffset already
            // points past it when the next register is created.
            AddComponentLately(component);
        }

        internal void AddComponentSize(uint size, uint singleSize)
        {
            _singleSize += singleSize;
            _size += size;
            // Committable composites place the next child after the single-size part only, so
            // shadow space is not interleaved between children.
            ComponentOffset += IsCommittable ? singleSize : size;
        }

        /// <summary>
        /// Adds without touching sizes or offsets. Arrays use this when creating elements whose
        /// space is already counted.
        /// </summary>
        internal void AddComponentLately(IRegisterComponent component)
        {
            _components.Add(component);
            if (component.Access != RegisterAccess.None)
                _nodes.Add(component);
        }

        /// <summary>
        /// Creates a new register (constant) and adds it to this composite.
        /// </summary>
        protected TamReadonlyRegister<T> AddTamReadonlyRegister<T>(ITamReadonlyRegister<T> shadow, bool needsShadow, RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags)
            where T : struct, IConvertible
        {
            // The register is placed at the current ComponentOffset, which is why AddComponent
            // must follow immediately, before anything else is created.
            var register = TamReadonlyRegister<T>.CreateTamReadonlyRegister(this, shadow, needsShadow, ComponentOffset, access, browsableState, name, unit, description, tags);
            AddComponent(register);
            return register;
        }

        /// <summary>
        /// Creates a new register (read/write) and adds it to this composite.
        /// </summary>
        protected TamRegister<T> AddTamRegister<T>(ITamRegister<T> shadow, bool needsShadow, RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags)
            where T : struct, IConvertible
        {
            var register = TamRegister<T>.CreateTamRegister(this, shadow, needsShadow, ComponentOffset, access, browsableState, name, unit, description, tags);
            AddComponent(register);
            return register;
        }

        /// <summary>
        /// Creates a new register (read/write) array and adds it to this composite.
        /// </summary>
        protected TamReadonlyArray<T> AddTamReadonlyArray<T>(TamReadonlyArray<T> shadow, bool needsShadow, int length, RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags)
            where T : struct, IConvertible
        {
            var array = TamReadonlyArray<T>.CreateTamReadonlyArray(this, shadow, needsShadow, ComponentOffset, length, access, browsableState, name, unit, description, tags);
            AddComponent(array);
            return array;
        }

        /// <summary>
        /// Creates a new register (read/write) array and adds it to this composite.
        /// </summary>
        protected TamArray<T> AddTamArray<T>(TamArray<T> shadow, bool needsShadow, int length, RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags)
            where T : struct, IConvertible
        {
            var array = TamArray<T>.CreateTamArray(this, shadow, needsShadow, ComponentOffset, length, access, browsableState, name, unit, description, tags);
            AddComponent(array);
            return array;
        }

        #region delegates

        /// <summary>
        /// Occurs before <see cref="ITamNodeComposite.Nodes"/> are added to or
        /// removed from the collection.
        /// </summary>
        public event EventHandler<NodesChangingEventArgs> NodesChanging { add { } remove { } }

        /// <summary>
        /// Occurs after <see cref="ITamNodeComposite.Nodes"/> are added to or
        /// removed from the collection.
        /// </summary>
        public event EventHandler<NodesChangedEventArgs> NodesChanged { add { } remove { } }

        #endregion delegates

        #region Base address
        /// <summary>
        /// A root composite under a device directly under a station takes the station's address as
        /// base, unless machine-related addressing is disabled.
        /// </summary>
        string ITamNodeComposite.ChildrenBaseAddress
            => Parent == null && !TamTopology.DisableMachineRelatedAddressing && this.ParentNode?.ParentNode is TamStation station
                ? station.AddressString : AddressString;
        #endregion

        #region Read-only access to all nodes.

        /// <summary>
        /// Gets a read-only list of child nodes.
        /// </summary>
        [Browsable(false)]
        public ReadOnlyCollection<IRegisterComponent> Nodes
        {
            get
            {
                // Children are materialised first, otherwise lazily created array elements would
                // be missing from the returned view.
                OnChildrenRequested();
                return _roNodes;
            }
        }

        /// <summary>
        /// Gets the element with the specified index.
        /// </summary>
        public IRegisterComponent this[int index] => Components[index];

        /// <summary>
        /// Gets the element with the specified name.
        /// </summary>
        public IRegisterComponent this[string name]
        {
            get
            {
                // Lookup is by exact, case-sensitive name over all components, including ones with
                // Access None. The first match wins if names repeat.
                if (!TryGetNode(name, out var node))
                    throw new ArgumentException($@"A child named ""{name}"" does not exist under {Address}.", nameof(name));

                return node;
            }
        }

        /// <summary>
        /// Get register component with specified name.
        /// </summary>
        /// <param name="name">The register component name</param>
        /// <param name="node">The register component or <see langword="null" />
        /// if this parent does not contained one with this name.</param>
        /// <returns>Whether this parent contains one with this name.</returns>
        public bool TryGetNode(string name, out IRegisterComponent node)
        {
            if (name == null) throw new ArgumentNullException(nameof(name));
            // The local copy keeps OnChildrenRequested from running once per iteration.
            var components = Components;
            for (int i = 0, count = components.Count; i < count; i++)
            {
                var child = components[i];
                if (name != child.Name) continue;
                node = child;
                return true;
            }
            node = null;
            return false;
        }

        /// <summary>
        /// Returns an enumerator that iterates through the <see
        /// cref="Nodes"/>.
        /// </summary>
        /// <returns>An enumerator that iterates through the
        /// <see cref="Nodes"/>.</returns>
        public IEnumerator<IRegisterComponent> GetEnumerator() => Nodes.GetEnumerator();

        [Browsable(false)]
        System.Collections.IList ITamNodeComposite.Nodes => Nodes;

        ITamNode ITamNodeComposite.this[int index] => this[index];
        ITamNode ITamNodeComposite.this[string name] => this[name];

        bool ITamNodeComposite.TryGetNode(string name, out ITamNode node)
        {
            var result = TryGetNode(name, out var tmp);
            node = tmp;
            return result;
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
            => GetEnumerator();

        #endregion read-only access to all nodes

        /// <summary>
        /// The trailing slash lets children append their own name to form a relative address. A
        /// null base yields an empty prefix.
        /// </summary>
        internal override string AddressString => base.AddressString + (base.AddressString != null ? "/" : string.Empty);

        /// <inheritdoc/>
        [Description("Indicates if at least one of the contained children is persistent.")]
        public override bool IsPersistent
        {
            get
            {
                // All children are visited, with no short-circuit, so each child's IsPersistent
                // getter runs.
                bool result = false;
                foreach (var node in Nodes)
                    result |= node.IsPersistent;
                return result;
            }
        }

        /// <summary>
        /// Reads the one register below this composite that carries the given tag.
        /// </summary>
        /// <exception cref="TamException">Not exactly one register has the tag.</exception>
        public T Read<T>(string key, string value = null) where T : struct, IConvertible =>
            ((ITamReadonlyRegister<T>)FindTaggedComponent(key, value)).Read();

        /// <summary>
        /// Recursively collects all descendant components that are tagged with matching tag
        /// </summary>
        public override void FindTaggedComponents(object key, object value, ICollection<IRegisterComponent> foundComponents)
        {
            var keyValueKey = new KeyValuePair<object, object>(key, value);
            // A cached result is only appended. The caller's collection may already hold items
            // from an outer search.
            if (_tagCache != null && _tagCache.ContainsKey(keyValueKey))
            {
                // Add overrides if any
                var componentsFromCache = _tagCache[keyValueKey];
                for (int i = 0; i < componentsFromCache.Length; ++i)
                    foundComponents.Add(componentsFromCache[i]);
            }
            else
            {
                // The cache is filled only by the outermost call, made with an empty collection,
                // so that the stored array holds just this subtree's results.
                bool updateCache = foundComponents.Count == 0;
                // check self wether inheritance was used.
                base.FindTaggedComponents(key, value, foundComponents);

                // deactivate update of cache during waltz
                if (updateCache)
                    foundComponents.Add(null);
                    
                // search all components and also overrides
                foreach (var component in Components)
                    component.FindTaggedComponents(key, value, foundComponents);

                if (updateCache)
                {
                    // The sentinel is removed before copying so that it never reaches the caller
                    // or the cache.
                    foundComponents.Remove(null);

                    if (_tagCache == null)
                        _tagCache = new Dictionary<KeyValuePair<object, object>, IRegisterComponent[]>();

                    // updated cache
                    var newArrayComponents = new IRegisterComponent[foundComponents.Count];
                    // The key is added before the copy, but the array is filled right after, so
                    // readers always see completed entries.
                    _tagCache.Add(keyValueKey,newArrayComponents);
                    foundComponents.CopyTo(newArrayComponents, 0);
                }
            }
        }

        /// <inheritdoc/>
        public override void Revert()
        {
            // Goes over all components, including ones with Access None, unlike the Nodes-based
            // iterators.
            foreach (var child in Components)
                child.Revert();
        }

        /// <inheritdoc/>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public sealed override object CreateConfiguration(TamSerializer serializer)
            => new RegisterCompositeConfiguration(null, this, serializer);
    }
}
