/*
 * Watches a tree and raises NodesChanged for changes in its nodes on the synchronization context
 * that was current when the component was created. It keeps one change tracker on the tree's
 * current root node, and disposes it and builds a new one whenever the root or the watched tree
 * changes.
 */
namespace Melbenex.Tam.UI {
	using System;
	using System.ComponentModel;
	using System.Threading;
	using Melbenex.Collections;

	sealed class TreeHandler : Component {
		#region Construction
		public TreeHandler(IContainer container) {
			container.Add(this);
		}

		readonly SynchronizationContext _creationContext = SynchronizationContext.Current;
		#endregion Construction

		#region Component
		/// <summary>
		/// Cleans up resources.
		/// </summary>
		/// <param name="disposing">We are disposing.</param>
		protected override void Dispose(bool disposing) {
			_treeHandler?.Dispose();
			base.Dispose(disposing);
		}
		#endregion Component

		#region Properties
		/// <summary>
		/// Gets or sets the tree to watch.
		/// </summary>
		/// <value>The tree.</value>
		[Category("Behavior")]
		[DefaultValue(null)]
		public ITamTree Tree {
			get => _tree;
			set {
				if (_tree != null) {
					_tree.RootNodeChanged -= OnRootNodeChanged;
				}
				_tree = value;
				if (value != null) {
					_tree.RootNodeChanged += OnRootNodeChanged;
				}
				// Runs the rebuild at once so the tracker follows the new tree, or is dropped when
				// the value is null.
				OnRootNodeChanged(this);
			}
		}
		#endregion Properties

		#region Tree handling
		void OnNodesChanged(object args) => NodesChanged?.Invoke(this, (NodesChangedEventArgs)args);

		void OnNodesChanged(object sender, NodesChangedEventArgs e) {
			var handler = NodesChanged;
			if (handler != null) {
				// Events arriving on another context are posted asynchronously, so handlers run
				// later on the creation context.
				if (!ReferenceEquals(SynchronizationContext.Current, _creationContext)) {
					_creationContext.Post(OnNodesChanged, e);
				} else {
					OnNodesChanged(e);
				}
			}
		}

		void OnRootNodeChanged(object sender) {
			// The old tracker is disposed before it is replaced, so it stops reporting the
			// previous root.
			_treeHandler?.Dispose();
			var root = _tree?.RootNode;
			if (root != null) {
				_treeHandler = new Melbenex.Collections.TreeHandler(root);
				_treeHandler.AddChangeHandlers(null, new EventHandler<NodesChangedEventArgs>(OnNodesChanged));
			} else {
				_treeHandler = null;
			}
		}

		void OnRootNodeChanged(object sender, EventArgs e) {
			if (!ReferenceEquals(SynchronizationContext.Current, _creationContext)) {
				_creationContext.Post(OnRootNodeChanged, sender);
			} else {
				OnRootNodeChanged(sender);
			}
		}
		#endregion Tree handling

		#region Fields
		ITamTree _tree;
		Melbenex.Collections.TreeHandler _treeHandler;
		public event EventHandler<NodesChangedEventArgs> NodesChanged;
		#endregion Fields
	}
}
