using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Melbenex.Collections
{
    internal static partial class EnumerableExtensions
    {
        /// <summary>
        /// Returns an enumerable over a tree-like structure in a depth-first ordering.
        /// </summary>
        /// <typeparam name="T">The type of the tree nodes.</typeparam>
        /// <param name="head">The head of the tree.</param>
        /// <param name="childrenFunc">A function mapping a T to its children.</param>
        /// <returns>All items in a depth-first ordering.</returns>
        internal static IEnumerable<T> AsDepthFirstEnumerable<T>(this T head, Func<T, IEnumerable<T>> childrenFunc)
        {
            // Each stack entry is a partly consumed child enumerator of an ancestor, so the walk
            // needs no recursion and its depth is bounded only by memory.
            var stack = new Stack<IEnumerator<T>>();
            while (true)
            {
                // The children are requested before the head is yielded, so childrenFunc runs once
                // per node even when the caller stops early.
                var enumerator = childrenFunc(head).GetEnumerator();
                yield return head;
                // An exhausted enumerator is dropped and the parent's resumes. For a root with
                // children A and B, where A has child C, the order is root, A, C, B.
                while (!enumerator.MoveNext())
                {
                    if (stack.Count <= 0)
                        yield break;
                    enumerator = stack.Pop();
                }
                // The enumerator goes back on the stack so the siblings of the current child are
                // visited after its subtree.
                stack.Push(enumerator);
                head = enumerator.Current;
            }
        }

        /// <summary>
        /// Applies a function iteratively until the terminator holds, starting with an initial value.
        /// </summary>
        /// <typeparam name="T">The kind of item.</typeparam>
        /// <param name="start">The first item of the sequence.</param>
        /// <param name="function">The function that is iteratively applied.</param>
        /// <param name="terminator">A boolean function that uses and tests an item.</param>
        /// <returns>The closure as an enumerable.</returns>
        internal static IEnumerable<T> Closure<T>(this T start, Func<T, T> function, Func<T, bool> terminator)
        {
            // The terminator is tested before each yield, so a start that already meets it gives
            // an empty sequence, and the terminating value itself is never yielded.
            while (!terminator(start))
            {
                yield return start;
                start = function(start);
            }
        }

        /// <summary>
        /// Applies a function iteratively until it becomes null, starting with an initial value.
        /// </summary>
        /// <typeparam name="T">The kind of item.</typeparam>
        /// <param name="start">The first item of the sequence.</param>
        /// <param name="function">The function that is iteratively applied.</param>
        /// <returns>The closure as an enumerable.</returns>
        internal static IEnumerable<T> Closure<T>(this T start, Func<T, T> function)
            where T : class =>
            start.Closure(function, t => t is null);

        /// <summary>
        /// Returns an enumerable over a tree-like structure leaves in a breadth-first ordering.
        /// </summary>
        /// <typeparam name="TNode">The type of the tree's nodes.</typeparam>
        /// <param name="head">The head of the tree.</param>
        /// <param name="predicate">Determines whether item is a leaf.</param>
        /// <param name="childrenFunc">A function mapping a T to its children.</param>
        /// <returns>All tree leaves in a breadth-first ordering.</returns>
        public static IEnumerable<TNode> AsDepthFirstLeavesReflexive<TNode>(this TNode head, Func<TNode, bool> predicate, Func<TNode, IEnumerable<TNode>> childrenFunc)
        {
            // Despite the name, the queue makes this breadth-first. A node that satisfies the
            // predicate is yielded and its children are never requested.
            var queue = new Queue<TNode>();
            queue.Enqueue(head);
            while (queue.Count > 0)
            {
                var node = queue.Dequeue();
                if (predicate(node))
                    yield return node;
                else
                    foreach (var c in childrenFunc(node))
                        queue.Enqueue(c);

            }
        }

        /// <summary>
        /// Returns an enumerable over a tree-like structure leaves in a breadth-first ordering.
        /// </summary>
        /// <typeparam name="TNode">The type of the tree's nodes.</typeparam>
        /// <typeparam name="TLeaf">The type of the tree leaves.</typeparam>
        /// <param name="head">The head of the tree.</param>
        /// <param name="childrenFunc">A function mapping a T to its children.</param>
        /// <returns>All tree leaves in a breadth-first ordering.</returns>
        public static IEnumerable<TLeaf> AsDepthFirstLeavesReflexive<TNode, TLeaf>(this TNode head,  Func<TNode, IEnumerable<TNode>> childrenFunc) where TLeaf : class
        {
            var queue = new Queue<TNode>();
            queue.Enqueue(head);
            while (queue.Count > 0)
            {
                var node = queue.Dequeue();
                // Nodes of type TLeaf end the descent; only non-leaf nodes are expanded through
                // childrenFunc.
                if (node is TLeaf leaf)
                    yield return leaf;
                else
                    foreach (var c in childrenFunc(node))
                        queue.Enqueue(c);
            }
        }

        /// <summary>
        /// Returns an enumerable over a tree-like structure, in a breadth-first ordering, 
        /// filtered by the items matching the type parameter.
        /// </summary>
        /// <typeparam name="TNode">The type of the tree's nodes.</typeparam>
        /// <typeparam name="TLeaf">The type of the tree leaves.</typeparam>
        /// <param name="head">The head of the tree.</param>
        /// <param name="childrenFunc">A function mapping a T to its children.</param>
        /// <returns>The tree nodes in a breadth-first ordering.</returns>
        public static IEnumerable<TLeaf> AsDepthFirstReflexive<TNode, TLeaf>(this TNode head, Func<TNode, IEnumerable<TNode>> childrenFunc) where TLeaf : class
        {
            var queue = new Queue<TNode>();
            queue.Enqueue(head);
            while (queue.Count > 0)
            {
                var node = queue.Dequeue();
                // Unlike the leaves-only variant, matching nodes are still expanded, so TLeaf
                // nodes inside TLeaf nodes are yielded too.
                if (node is TLeaf leaf)
                    yield return leaf;
                foreach (var c in childrenFunc(node))
                    queue.Enqueue(c);
            }
        }

        /// <summary>
        /// Returns the only element of a sequence, or a default value if the sequence is empty
        /// or contains more than one element.
        /// </summary>
        public static TSource UniqueOrDefault<TSource>(this IEnumerable<TSource> source)
        {
            if (source == null)
                throw new ArgumentNullException(nameof(source));
            using (var enumerator = source.GetEnumerator())
            {
                if (!enumerator.MoveNext())
                    return default;

                var result = enumerator.Current;
                // A second element makes the result default, the same as an empty sequence, so
                // callers cannot tell "none" from "several". For value types this also hides a
                // single element equal to default.
                return enumerator.MoveNext() ? default : result;
            }
        }

        /// <summary>
        /// Returns the only element of a sequence that satisfies a specified condition 
        /// or a default value if no or more than one such element exists.
        /// </summary>
        public static TSource UniqueOrDefault<TSource>(this IEnumerable<TSource> source, Func<TSource, bool> predicate)
        {
            if (source == null)
                throw new ArgumentNullException(nameof(source));
            if (predicate == null)
                throw new ArgumentNullException(nameof(predicate));
            // The filter runs lazily and stops after the second match, so the predicate is not
            // applied to the rest of the sequence.
            using (var enumerator = source.Where(predicate).GetEnumerator())
            {
                if (!enumerator.MoveNext())
                    return default;

                var result = enumerator.Current;
                return enumerator.MoveNext() ? default : result;
            }
        }

        /// <summary>
        /// All sources must match a single target.
        /// All targets must be matched by a single source.
        /// </summary>
        public static bool RelateTo<TSource, TTarget>(
            this IEnumerable<TSource> sources,
            IEnumerable<TTarget> targets,
            Func<TSource, TTarget, bool> comparer,
            Func<TSource, TTarget, bool> adaptor)
        {
            if (sources == null)
                throw new ArgumentNullException(nameof(sources));
            if (targets == null)
                throw new ArgumentNullException(nameof(targets));
            if (comparer == null)
                throw new ArgumentNullException(nameof(comparer));

            var result = true;
            // Each source is keyed by its unique matching target, or by default when it matches
            // none or several. Both cases end up in one group with a default key.
            var pairs =
                from source in sources
                let target = targets.UniqueOrDefault(t => comparer(source, t))
                group source by target;

            var sourceComparer = EqualityComparer<TSource>.Default;
            var targetComparer = EqualityComparer<TTarget>.Default;
            var matchedTargets = new HashSet<TTarget>(targetComparer);

            // Only targets that some source matched appear as keys. A target that no source
            // matches is checked after the loop, so sources {a} against targets {a, b} return false.
            foreach (var pair in pairs)
            {
                var target = pair.Key;
                // A default-valued target, or a default source at line 211, counts as a failure
                // even if it is a real element. This only matters for value types or null
                // elements.
                if (targetComparer.Equals(target, default))
                {
                    result = false;
                }
                else
                {
                    matchedTargets.Add(target);
                    // Two sources that pick the same target make this group non-unique and fail
                    // the relation.
                    var source = pair.UniqueOrDefault();
                    if (sourceComparer.Equals(source, default))
                    {
                        result = false;
                    }
                    else if (adaptor != null)
                    {
                        // The loop does not short-circuit: adaptor runs for every well-formed pair
                        // even after an earlier failure.
                        result &= adaptor(source, target);
                    }
                }
            }

            if (!targets.All(matchedTargets.Contains))
                result = false;

            return result;
        }

        /// <summary>
        /// All sources must match a single target.
        /// All targets must be matched by a single source.
        /// </summary>
        public static bool Matches<TSource, TTarget>(
            this IEnumerable<TSource> sources,
            IEnumerable<TTarget> targets,
            Func<TSource, TTarget, bool> comparer) =>
            RelateTo(sources, targets, comparer, null);

        /// <summary>
        /// Returns an enumerable yielding the item alone.
        /// </summary>
        /// <typeparam name="T">The kind of items.</typeparam>
        /// <param name="item">The item to yield.</param>
        /// <returns>An enumerable yielding the item alone.</returns>
        public static IEnumerable<T> Singleton<T>(this T item)
        {
            yield return item;
        }

        /// <summary>
        /// Returns a new enumeration consisting of the given enumeration followed by the given item.
        /// </summary>
        /// <typeparam name="T">The kind of items.</typeparam>
        /// <param name="target">The enumeration to append to.</param>
        /// <param name="item">The item to append at the end.</param>
        /// <returns>A concatenated enumeration.</returns>
        public static IEnumerable<T> Concat<T>(this IEnumerable<T> target, T item)
        {
            foreach (var i in target)
                yield return i;
            yield return item;
        }

        /// <summary>
        /// Returns a new enumeration consisting of the given item followed by the given enumeration.
        /// </summary>
        /// <typeparam name="T">The type of items.</typeparam>
        /// <param name="item">The item put first.</param>
        /// <param name="target">The target enumerable to concatenate to.</param>
        /// <returns>A concatenated enumeration.</returns>
        public static IEnumerable<T> Concat<T>(this T item, IEnumerable<T> target)
        {
            yield return item;
            foreach (var i in target)
                yield return i;
        }

        /// <summary>
        /// Apply actions within an atomic context.
        /// </summary>
        /// <typeparam name="T">Type of items to act on.</typeparam>
        /// <param name="list">List of items to act on.</param>
        /// <param name="action">Actions to apply to items.</param>
        /// <param name="rollback">Action to rollback applications.</param>
        /// <param name="errorFactory">Factory that creates the error reported.</param>
        public static void Transact<T>(this IList<T> list, Action<T> action, Action<T> rollback, Func<AggregateException, System.Exception> errorFactory)
        {
            if (list == null)
                throw new ArgumentNullException(nameof(list));
            if (action == null)
                throw new ArgumentNullException(nameof(action));
            if (errorFactory == null)
                throw new ArgumentNullException(nameof(errorFactory));

            try
            {
                // Select is lazy, so the tasks start only when WhenAll enumerates them. All items
                // run at once on the thread pool, and Wait wraps the failures in an
                // AggregateException.
                var tasks = list.Select(item => Task.Run(() => action(item)));
                Task.WhenAll(tasks).Wait();
            }
            catch (AggregateException firstTransactionFailed)
            {
                try // to rollback
                {
                    // Rollback runs for every item, including those whose action failed or never
                    // took effect, so it must tolerate items that were not changed.
                    var tasks = list.Select(item => Task.Run(() => rollback(item)));
                    Task.WhenAll(tasks).Wait();
                }
                catch (AggregateException rollbackFailed)
                {
                    // When rollback also fails, both sets of inner exceptions are passed to the
                    // error factory together.
                    var errors = firstTransactionFailed.InnerExceptions.Concat(rollbackFailed.InnerExceptions);
                    errors.ThrowCombined(errorFactory);
                }
                // This is reached after a successful rollback, and after line 306 only if
                // ThrowCombined returns without throwing. Either way the caller gets the factory's
                // error, not the raw AggregateException.
                throw errorFactory(firstTransactionFailed);
            }
        }
    }
}
