using System.Collections.Generic;
using System.Linq;
using System;
using System.Collections;
using Melbenex.Collections;

namespace Melbenex.Tam {
    /// <summary>
    /// Extension methods for <see cref="ITamNode"/>.
    /// </summary>
    public static class TamEnumerable {
        private static IEnumerable<ITamNode> GetTamChildren(ITamNode node) {
            var composite = node as ITamNodeComposite;
            return composite == null
                ? Enumerable.Empty<ITamNode>()
                : composite.Nodes.Cast<ITamNode>();
        }

        internal static IEnumerable<ITamNode> AsDepthFirstLeavesNoLock(this ITamNode node, Func<ITamNode, bool> predicate) {
            if (predicate(node))
                yield break;
            foreach (var child in GetTamChildren(node))
                foreach (var leaf in child.AsDepthFirstLeavesReflexive(predicate, GetTamChildren))
                    yield return leaf;
        }

        internal static IEnumerable<ITamNode> AscendersReflexive(this ITamNode node) {
            return node.Closure(n => n.ParentNode);
        }

        /// <summary>
        /// Appends " (2)", " (3)" and so on until no other sibling has the name, ignoring case. For
        /// example, with "Axis" and "Axis (2)" taken, the result is "Axis (3)". Without a parent
        /// the name is returned unchanged.
        /// </summary>
        internal static string RenameDuplicate(this ITamNode node, string desiredName) {
            var newName = desiredName;

            var parent = node.ParentNode;
            if (parent != null) {
                // find a name that does not exist yet
                var number = 2;
                var suffix = string.Empty;
                var found = false;
                while (!found) {
                    newName = desiredName + suffix;
                    found = true;
                    foreach (ITamNode child in parent.Nodes) {
                        if ((object)child != node && child.Name.Equals(newName, StringComparison.InvariantCultureIgnoreCase)) {
                            found = false;
                            suffix = " (" + number++ + ")";
                            break;
                        }
                    }
                }
            }
            return newName;
        }

        /// <summary>
        /// Returns false only when a rename was attempted. The comparison here is case-sensitive,
        /// while RenameDuplicate ignores case. Without permission to rename, a duplicate throws
        /// ArgumentException.
        /// </summary>
        internal static bool CheckForDuplicates(this ITamNode node, bool renameIfDuplicate, string newName) {
            bool result;
            var parent = node.ParentNode;
            if (parent != null) {
                // Locks the tree root, so every operation on the same tree that locks the root is
                // serialized.
                lock (parent.NavigateToRoot()) {
                    result = true;
                    var siblingNodeNames =
                        (from childNode in parent.Nodes.OfType<ITamNode>() where !ReferenceEquals(childNode, node) select childNode.Name)
                            .ToArray();
                    foreach (var childNodeName in siblingNodeNames)
                        if (newName == childNodeName) {
                            if (renameIfDuplicate && node.CanEditName) {
                                // try to find a feasible name
                                result = false;

                                try {
                                    node.Name = node.RenameDuplicate(newName);
                                } catch (ArgumentException originalException) {
                                    // If setting the renamed name is rejected, the node's type
                                    // name is tried as a fallback base. A second failure is only
                                    // logged, and the node keeps its old name.
                                    var tryName = node.GetType().Name;
                                    if (newName != tryName) {
                                        try {
                                            node.Name = node.RenameDuplicate(tryName);
                                        } catch (ArgumentException exception) {
                                            Melbenex.Diagnostics.Log.Complain("Failed to find a feasible name.", exception);
                                        }
                                    } else
                                        Melbenex.Diagnostics.Log.Complain("Failed to find a feasible name.", originalException);
                                }
                            } else
                                throw new ArgumentException("A child with name \"" + newName + "\" exists already.", nameof(newName));
                        }
                }
            } else
                result = true;
            return result;
        }

        internal static void CheckForDuplicates(this ITamNode node, string newName) {
            node.CheckForDuplicates(false, newName);
        }

        internal static void CheckForDuplicates(this ITamNode node, bool renameIfDuplicate) {
            node.CheckForDuplicates(renameIfDuplicate, node.Name);
        }

        /// <summary>
        /// Returns the root of the tree <paramref name="node"/> resides in.
        /// </summary>
        /// <param name="node">The child node that resides in a tree we are looking for the root node.</param>
        /// <returns>The root node of the tree <paramref name="node"/> resides in.</returns>
        public static ITamNode NavigateToRoot(this ITamNode node) {
            // A null node returns null. Otherwise the loop follows ParentNode until it is null; a
            // cycle in the parent chain would never end.
            ITamNode root = node;
            if (root != null) {
                // Find the twig's parent node
                ITamNodeComposite parent;
                bool isParent;
                do {
                    parent = root.ParentNode;
                    isParent = parent != null;
                    if (isParent)
                        root = parent;
                } while (isParent);
            }
            // Return the root of the tree
            return root;
        }

        /// <summary>
        /// Provide a leaf-first enumerator (tree node deeply enumeration) for <see cref="ITamNodeComposite"/>.
        /// </summary>
        /// <typeparam name="T">The type of object to filter for.</typeparam>
        /// <param name="node">The <see cref="ITamNode"/>.</param>
        /// <returns>Leaf first enumerator.</returns>
        public static IEnumerable<T> AsDepthFirstLeaves<T>(this ITamNode node) where T : class {
            // if not found in direct nodes, go deeper

            if (node is T)
                yield break;
            // The root lock is held only while the iterator is enumerating. Because C# iterators
            // run lazily, it is taken on the first MoveNext call and released when enumeration
            // ends or the iterator is disposed.
            if (node != null)
                lock (node.NavigateToRoot())
                    foreach (var child in GetTamChildren(node))
                        foreach (var n in child.AsDepthFirstLeavesReflexive<ITamNode, T>(GetTamChildren))
                            yield return n;
        }

        /// <summary>
        /// Provide a leaf-first enumerator (tree node deeply enumeration) for <see cref="ITamNodeComposite"/>.
        /// </summary>
        /// <typeparam name="T">The type of object to filter for.</typeparam>
        /// <param name="node">The <see cref="ITamNode"/>.</param>
        /// <returns>Leaf first enumerator.</returns>
        /// <remarks>This includes the reflexive <param name="node"/>.</remarks>
        public static IEnumerable<T> AsDepthFirstLeavesReflexive<T>(this ITamNode node) where T : class {
            if (node == null)
                yield break;
            lock (node.NavigateToRoot()) {
                foreach (var b in node.AsDepthFirstLeavesReflexive<ITamNode, T>(GetTamChildren))
                    yield return b;
            }
        }

        /// <summary>
        /// Provide a depth-first enumerator (tree node deeply enumeration) reflexively for <see cref="ITamNodeComposite"/>.
        /// </summary>
        /// <typeparam name="T">The type of object to filter for.</typeparam>
        /// <param name="node">The <see cref="ITamNode"/>.</param>
        /// <returns>Depth-first enumerator.</returns>
        public static IEnumerable<T> AsDepthFirstReflexive<T>(this ITamNode node) where T : class {
            return node.AsDepthFirstReflexive<ITamNode, T>(GetTamChildren);
        }

        /// <summary>
        /// Provide a depth-first enumerator (tree node deeply enumeration) for <see cref="ITamNodeComposite"/>.
        /// </summary>
        /// <typeparam name="T">The type of object to filter for.</typeparam>
        /// <param name="node">The <see cref="ITamNode"/>.</param>
        /// <returns>Depth-first enumerator.</returns>
        public static IEnumerable<T> AsDepthFirst<T>(this ITamNode node) where T : class {
            return node.AsDepthFirstEnumerable(GetTamChildren).OfType<T>();
        }

        /// <summary>
        /// Provide a depth-first enumerator (tree node deeply enumeration) for <see cref="ITamNodeComposite"/>.
        /// </summary>
        /// <typeparam name="T">The type of object to filter for.</typeparam>
        /// <param name="node">The <see cref="ITamNode"/>.</param>
        /// <param name="predicate">Filter function.</param>
        /// <returns>Depth-first enumerator.</returns>
        public static IEnumerable<T> AsDepthFirst<T>(this ITamNode node, Func<ITamNode, bool> predicate) where T : class {
            return node.AsDepthFirstEnumerable(child => {
                var composite = child as ITamNodeComposite;
                return composite == null
                    ? Enumerable.Empty<ITamNode>()
                    : composite.Cast<ITamNode>().Where(predicate);
            }).OfType<T>();
        }
    }
}
