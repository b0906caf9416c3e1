/*
 * Keeps caller-supplied subscribe and unsubscribe actions applied to every node of a tree while
 * the tree changes. The constructor hooks NodesChanging on each composite node. When nodes are
 * about to be added, every stored subscribe action and the hook are applied to each new subtree.
 * When nodes are about to be removed, the hook is detached and every unsubscribe action runs on
 * them. Dispose does the removal side for the whole tree.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Diagnostics.CodeAnalysis;
using Melbenex.Tam;

namespace Melbenex.Collections {
	internal sealed class TreeHandler : IDisposable {

		private readonly ITamNode _root;
		/// <summary>
		/// Keyed by the unsubscriber delegate; each value pairs wrappers that apply the typed
		/// actions to each T node of a given subtree.
		/// </summary>
		private readonly IDictionary<Object, KeyValuePair<Action<ITamNode>, Action<ITamNode>>> _subscriptions =
			new Dictionary<Object, KeyValuePair<Action<ITamNode>, Action<ITamNode>>>();

		/// <summary>
		/// Manages subscriptions for the nodes of a tree.
		/// </summary>
		/// <param name="root">root for the observed tree.</param>
		internal TreeHandler(ITamNode root) {
			_root = root;
			this.Subscribe(root);
		}

		public void Dispose() => this.Unsubscribe(_root);

		private static void Subscribe<T>(Action<T> subscriber, ITamNode root) where T : class {
			foreach (var node in root.AsDepthFirst<T>())
				subscriber(node);
		}

		private static void Unsubscribe<T>(Action<T> unsubscriber, ITamNode root) where T : class {
			foreach (var node in root.AsDepthFirst<T>())
				unsubscriber(node);
		}

		private void Subscribe(ITamNode root) {
			foreach (var pair in _subscriptions.Values)
				pair.Key(root);
			foreach (var node in root.AsDepthFirst<ITamNodeComposite>())
				node.NodesChanging += OnNodesChanging;
		}

		private void Unsubscribe(ITamNode root) {
			foreach (var node in root.AsDepthFirst<ITamNodeComposite>())
				node.NodesChanging -= OnNodesChanging;
			foreach (var pair in _subscriptions.Values)
				pair.Value(root);
		}

		private void OnNodesChanging(Object sender, NodesChangingEventArgs args) {
			if (args.Cancel)
				return;
			var collection = (ITamNodeComposite)sender;
			// A non-cancelled change counts as a removal when its first changing node is already a
			// child of the sender, otherwise as an addition.
			if (collection.Cast<ITamNode>().Contains(args.ChangingNodes.First())) { // remove
				foreach (var node in args.ChangingNodes)
					this.Unsubscribe(node);
			} else { // add
				foreach (var node in args.ChangingNodes)
					this.Subscribe(node);
			}
		}

		public void Subscribe<T>(
			Action<T> subscriber,
			Action<T> unsubscriber
		) where T : class {
			Subscribe(subscriber, _root);
			// Add throws if the same unsubscriber is registered twice; the current tree is covered
			// first, later additions through the stored pair.
			_subscriptions.Add(
				unsubscriber,
				new KeyValuePair<Action<ITamNode>, Action<ITamNode>>(
					node => Subscribe(subscriber, node),
					node => Unsubscribe(unsubscriber, node)
				)
			);
		}
	}
}
