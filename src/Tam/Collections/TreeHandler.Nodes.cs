using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Melbenex.Tam;

namespace Melbenex.Collections {

    /// <summary>
    /// Calls subscribers for the nodes of a TAM node tree, also for nodes added later, and the
    /// unsubscribers for nodes removed later and for all nodes when disposed.
    /// </summary>
    public sealed partial class TreeHandler {
        private readonly SubscribersManager _subscribersManager;

        /// <summary>
        /// Creates a handler for the tree below <paramref name="root"/>.
        /// </summary>
        public TreeHandler(ITamNode root) {
            _subscribersManager = new SubscribersManager(root ?? throw new ArgumentNullException(nameof(root)));
        }

        /// <summary>
        /// Keeps the subscriber and unsubscriber pairs and follows the changes of the tree.
        /// </summary>
        private sealed class SubscribersManager : IDisposable {
            private readonly ITamNode _root;
            private readonly List<Entry> _entries = new List<Entry>();
            private bool _disposed;

            private sealed class Entry {
                internal Action<ITamNode> Subscriber;
                internal Action<ITamNode> Unsubscriber;
            }

            internal SubscribersManager(ITamNode root) {
                _root = root;
                Hook(root);
            }

            internal void Add(Action<ITamNode> subscriber, Action<ITamNode> unsubscriber) {
                var entry = new Entry { Subscriber = subscriber, Unsubscriber = unsubscriber };
                lock (_entries)
                    _entries.Add(entry);
                subscriber(_root);
            }

            internal void RemoveUnsubscriber(Delegate unsubscriber, bool treatMatchesAsLeaves) {
                Entry[] removed;
                lock (_entries) {
                    removed = _entries.Where(e => Captures(e.Unsubscriber, unsubscriber, treatMatchesAsLeaves)).ToArray();
                    foreach (var entry in removed)
                        _entries.Remove(entry);
                }
                foreach (var entry in removed)
                    entry.Unsubscriber(_root);
            }

            /// <summary>
            /// Tells whether the wrapper made in <see cref="TreeHandler.Subscribe{T}"/> captured the
            /// given unsubscriber and leaf flag.
            /// </summary>
            private static bool Captures(Delegate wrapper, Delegate unsubscriber, bool treatMatchesAsLeaves) {
                var target = wrapper.Target;
                if (target == null)
                    return false;
                var fields = target.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                return fields.Any(f => Equals(f.GetValue(target), unsubscriber))
                    && fields.Any(f => f.FieldType == typeof(bool) && (bool)f.GetValue(target) == treatMatchesAsLeaves);
            }

            private Entry[] Snapshot() {
                lock (_entries)
                    return _entries.ToArray();
            }

            private void Hook(ITamNode node) {
                foreach (var composite in NodeUtilities.Composites(node))
                    composite.NodesChanging += OnNodesChanging;
            }

            private void Unhook(ITamNode node) {
                foreach (var composite in NodeUtilities.Composites(node))
                    composite.NodesChanging -= OnNodesChanging;
            }

            private void OnNodesChanging(object sender, NodesChangingEventArgs args) {
                if (args.Cancel || _disposed)
                    return;
                var collection = (ITamNodeComposite)sender;
                foreach (var node in args.ChangingNodes) {
                    // A node already in the collection is being removed; any other is being added.
                    if (collection.Cast<ITamNode>().Contains(node)) {
                        Unhook(node);
                        foreach (var entry in Snapshot())
                            entry.Unsubscriber(node);
                    } else {
                        Hook(node);
                        foreach (var entry in Snapshot())
                            entry.Subscriber(node);
                    }
                }
            }

            public void Dispose() {
                if (_disposed)
                    return;
                _disposed = true;
                Unhook(_root);
                foreach (var entry in Snapshot())
                    entry.Unsubscriber(_root);
                lock (_entries)
                    _entries.Clear();
            }
        }

        /// <summary>
        /// Finds the nodes of a type in a tree.
        /// </summary>
        private static class NodeUtilities {
            internal static void Subscribe<T>(ITamNode node, Action<T> subscriber, bool treatMatchesAsLeaves) where T : class {
                foreach (var match in Matches<T>(node, treatMatchesAsLeaves).ToArray())
                    subscriber(match);
            }

            internal static void Unsubscribe<T>(ITamNode node, Action<T> unsubscriber, bool treatMatchesAsLeaves) where T : class {
                foreach (var match in Matches<T>(node, treatMatchesAsLeaves).ToArray())
                    unsubscriber(match);
            }

            /// <summary>
            /// Enumerates <paramref name="node"/> and the nodes below it that are <typeparamref name="T"/>.
            /// With <paramref name="treatMatchesAsLeaves"/>, the nodes below a match are skipped.
            /// </summary>
            internal static IEnumerable<T> Matches<T>(ITamNode node, bool treatMatchesAsLeaves) where T : class {
                if (node is T match) {
                    yield return match;
                    if (treatMatchesAsLeaves)
                        yield break;
                }
                if (node is ITamNodeComposite composite) {
                    foreach (var child in composite.Cast<ITamNode>().ToArray()) {
                        foreach (var childMatch in Matches<T>(child, treatMatchesAsLeaves))
                            yield return childMatch;
                    }
                }
            }

            internal static IEnumerable<ITamNodeComposite> Composites(ITamNode node) => Matches<ITamNodeComposite>(node, false);
        }
    }
}
