using System;
using System.Management;
using Melbenex.Tam;

namespace Melbenex.Collections {
    /// <summary>
    /// A scoped subscription management for tree hierarchies.
    /// </summary>
    /// <remarks>
    /// This class provides a means to keep all subscriptions to a given tree and its branches
    /// in the same instance of the class. Releasing the instance will release all subscriptions
    /// to the branches.
    /// </remarks>
    public sealed partial class TreeHandler : IDisposable {

        /// <summary>
        /// Releases the subscriptions made using this instance.
        /// </summary>
        public void Dispose() => _subscribersManager.Dispose();

        /// <summary>
        /// Adds a subscription that will be released with this instance.
        /// </summary>
        /// <param name="subscriber">The function that will subscribe to a node of the tree.</param>
        /// <param name="unsubscriber">The function that will unsubscribe a node of the tree.</param>
        /// <param name="treatMatchesAsLeaves">
        /// <c>true</c> if new matching nodes are handled as if they were leaves and are subscribed once;
        /// <c>false</c> if all existing leaves of such a newly added node are subscribed.
        /// </param>
        /// <typeparam name="T">The element type of the called subscribe or unsubscribe tree traversal.</typeparam>
        public void Subscribe<T>(Action<T> subscriber, Action<T> unsubscriber, bool treatMatchesAsLeaves) where T : class {
            // The pair is kept together so that disposing this instance can run each unsubscriber
            // against the nodes the subscriber reached.
            _subscribersManager.Add(
                (ITamNode node) => NodeUtilities.Subscribe(node, subscriber, treatMatchesAsLeaves),
                (ITamNode node) => NodeUtilities.Unsubscribe(node, unsubscriber, treatMatchesAsLeaves));
        }

        /// <summary>
        /// Unsubscribes all subscriptions to current and future nodes of a tree.
        /// </summary>
        /// <param name="unsubscriber">The function that will unsubscribe a node of the tree.</param>
        /// <param name="treatMatchesAsLeaves">
        /// <c>true</c> if new matching nodes are handled as if they were leaves and are subscribed once;
        /// <c>false</c> if all existing leaves of such a newly added node are subscribed.
        /// </param>
        /// <typeparam name="T">The element type of the called subscribe or unsubscribe tree traversal.</typeparam>
        public void Unsubscribe<T>(Action<T> unsubscriber, bool treatMatchesAsLeaves) where T : class {
            // Matched by the unsubscriber delegate and the same leaf-handling flag that were used
            // when subscribing.
            _subscribersManager.RemoveUnsubscriber(unsubscriber, treatMatchesAsLeaves);
        }
    }
}
