using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using Melbenex.Tam;

using static System.Linq.Enumerable;

namespace Melbenex.Collections {
    /// <summary>
    /// LINQ extensions working in conjunction with the Melbenex.UI binding library.
    /// </summary>
    internal static class EnumerableUiExtensions {
        #region Binding Extensions

        /// <summary>
        /// Stations are not descended into when searching for bootables, so the search does not go
        /// below a TamStation.
        /// </summary>
        private static bool ContainsBootables(ITamNode node)
            => !(node is TamStation);

        /// <summary>Binary-searches for <paramref name="value"/> in a array.</summary>
        /// <returns>
        /// <para>
        /// <paramref name="value"/> is at position <paramref name="array"/>[result].
        /// </para>
        /// <para>
        /// Or the bitwise complement of where <paramref name="value"/> would be inserted.
        /// </para>
        /// </returns>
        public static int BinarySearch<T>(this Func<int, T> array, int length, T value) {
            var comparer = Comparer<T>.Default;
            int left = 0, right = length - 1;

            while (left <= right) {
                // This midpoint form keeps left+right from overflowing for large lengths.
                int mid = left + ((right - left) >> 1);

                int cmp = comparer.Compare(array(mid), value);
                if (cmp == 0) return mid;
                if (cmp < 0)
                    left = mid + 1;
                else
                    right = mid - 1;
            }

            // On a miss the complement of the insertion point is returned. In {1,3,5}, searching 4
            // gives ~2, which is -3. Duplicates return any matching index.
            return ~left;
        }

        /// <summary>
        /// Returns the indexes where the source satisfies the condition
        /// </summary>
        /// <typeparam name="TSource"> </typeparam>
        /// <param name="source"> A source of values. </param>
        /// <param name="predicate"> A function to test each source element for a condition. </param>
        /// <returns> <see cref="IEnumerable{T}"/>. </returns>
        public static IEnumerable<int> IndexWhere<TSource>(this IEnumerable<TSource> source, Func<TSource, bool> predicate) {
            // Lazy: the predicate runs only as far as the caller enumerates. The enumerator is
            // never disposed.
            var enumerator = source.GetEnumerator();
            int index = 0;
            while (enumerator.MoveNext()) {
                TSource item = enumerator.Current;
                if (predicate(item)) {
                    yield return index;
                }
                index++;
            }
        }

        /// <summary>
        /// Returns the first index where the source satisfies the condition
        /// </summary>
        /// <typeparam name="TSource"> </typeparam>
        /// <param name="source"> A source of values. </param>
        /// <param name="predicate"> A function to test each source element for a condition. </param>
        /// <returns> The index of the first element of <paramref name="source"/> that passes the test in the specified <paramref name="predicate"/>.
        /// Returns -1 if no such element is found.</returns>
        public static int FirstIndexWhere<TSource>(this IEnumerable<TSource> source, Func<TSource, bool> predicate) {
            // Stops at the first hit, so the rest of the source is never enumerated.
            foreach (int index in source.IndexWhere(predicate)) {
                return index;
            }
            return -1;
        }

        /// <summary>
        /// Enumerates the hierarchy in pre-order mode.
        /// </summary>
        /// <typeparam name="T">The type of the elements in the hierarchy.</typeparam>
        /// <param name="root">The root node of the hierarchy.</param>
        /// <param name="firstChild">A function that gets the first child of a node.</param>
        /// <param name="nextSibling">A function that gets the next sibling of a node.</param>
        /// <returns>An enumerator over the hierarchy.</returns>
        public static IEnumerable<T> Descenders<T>(this T root, Func<T, T> firstChild, Func<T, T> nextSibling) {
            var stack = new Stack<T>();

            var node = root;
            while (true) {
                // always dive to the left if possible
                while (node != null) {
                    yield return node;
                    stack.Push(node);
                    node = firstChild(node);
                }

                // An empty stack after diving means every node has been yielded.
                if (stack.Count <= 0)
                    break;

                // when a sub-tree is processed walk back
                var popped = stack.Pop();
                node = stack.Count == 0 ? default(T) : nextSibling(popped);
            }
        }

        /// <summary>
        /// Determines whether any elements of a sequence satisfy an asynchronous condition.
        /// The predicate function is evaluated in a concurrent manner.
        /// Enumeration is stopped at the moment when the predicate evaluates to true so that there can be
        /// elements left unevaluated.
        /// </summary>
        public static async Task<bool> AnyAsync<T>(this IEnumerable<T> source, Func<T, Task<bool>> predicate) {
            // ToList starts every predicate at once, so all tasks run concurrently. Stopping early
            // returns sooner but does not cancel the others.
            var tasks = source.Select(i => predicate(i)).ToList();
            var result = false;
            while (tasks.Count != 0) {
                var completed = await Task.WhenAny(tasks).ConfigureAwait(false);
                tasks.Remove(completed);
                // Awaiting the finished task rethrows its exception. A faulted predicate therefore
                // ends the search with that exception.
                var item = await completed.ConfigureAwait(false);
                if (item) {
                    result = true;
                    break;
                }
            }

            return result;
        }

        /// <summary>
        /// Find first component up the hierarchy.
        /// </summary>
        /// <param name="node">A node of a hierarchy of components.</param>
        /// <returns>
        /// If <paramref name="node"/> is a component return it,
        /// otherwise find a component up the hierarchy.
        /// </returns>
        public static IComponent NavigateUpToComponent(this ITamNode node) {
            // Walks ParentNode until a node is an IComponent. It returns null when no ancestor is
            // one, or when node is null.
            for (; node != null && !(node is IComponent); node = node.ParentNode) ;
            return node as IComponent;
        }

        /// <summary>
        /// Gets the bootable objects in a node hierarchy in pre-order mode.
        /// </summary>
        /// <param name="root">The root node to search for objects.</param>
        /// <returns>An enumerator over all bootable objects.</returns>
        /// <seealso cref="IBootable"/>
        /// <remarks>
        /// In pre-order mode the parent is reported before its children.
        /// </remarks>
        public static IEnumerable<IBootable> Bootables(this ITamNode root)
            => root.AsDepthFirst<IBootable>(ContainsBootables);

        /// <summary>
        /// Adds a node change handler to all nodes in the hierarchy.
        /// </summary>
        /// <param name="handler">The tree handler to register with.</param>
        /// <param name="onChanging">The nodes changing event to attach.</param>
        /// <param name="onChanged">The nodes changed event to attach.</param>
        public static void AddChangeHandlers(this TreeHandler handler, EventHandler<NodesChangingEventArgs> onChanging, EventHandler<NodesChangedEventArgs> onChanged) {
            // The final argument is false here, as for bootables, and true only for adapter
            // resets. Its meaning is set by TreeHandler.Subscribe. Null handlers are skipped, so
            // either event may be left unwired.
            handler.Subscribe<ITamNodeComposite>(
                composite => {
                    if (onChanging != null)
                        composite.NodesChanging += onChanging;
                    if (onChanged != null)
                        composite.NodesChanged += onChanged;
                },
                composite => {
                    if (onChanging != null)
                        composite.NodesChanging -= onChanging;
                    if (onChanged != null)
                        composite.NodesChanged -= onChanged;
                },
                false);
        }

        /// <summary>
        /// Adds a boot event handler to all nodes in the hierarchy.
        /// </summary>
        /// <param name="handler">The tree handler to register with.</param>
        /// <param name="onBooting">The booting event to attach.</param>
        /// <param name="onBooted">The booted event to attach.</param>
        public static void AddBootableHandlers(this TreeHandler handler, EventHandler<BootingEventArgs> onBooting, EventHandler<BootedEventArgs> onBooted) {
            handler.Subscribe<IBootable>(
                bootable => {
                    if (onBooting != null)
                        bootable.Booting += onBooting;
                    if (onBooted != null)
                        bootable.Booted += onBooted;
                },
                bootable => {
                    if (onBooting != null)
                        bootable.Booting -= onBooting;
                    if (onBooted != null)
                        bootable.Booted -= onBooted;
                },
                false);
        }

        /// <summary>
        /// Adds adapter reset event handler to all nodes in the hierarchy.
        /// </summary>
        /// <param name="handler">The tree handler to register with.</param>
        /// <param name="onResetting">The resetting event to attach.</param>
        /// <param name="onResetCompleted">The reset completed event to attach.</param>
        public static void AddAdapterResetHandlers(this TreeHandler handler, EventHandler<ResettingEventArgs> onResetting, EventHandler<ResetCompletedEventArgs> onResetCompleted) {
            handler.Subscribe<TamAdapter>(
                adapter => {
                    if (onResetting != null)
                        adapter.Resetting += onResetting;
                    if (onResetCompleted != null)
                        adapter.ResetCompleted += onResetCompleted;
                },
                adapter => {
                    if (onResetting != null)
                        adapter.Resetting -= onResetting;
                    if (onResetCompleted != null)
                        adapter.ResetCompleted -= onResetCompleted;
                },
                true);
        }
        #endregion

        /// <summary>
        /// Keeps the first item and then every rate-th one: rate 3 over 0..6 gives 0, 3, 6. With a
        /// rate of 1 or less the phase never returns to zero, so only the first item is kept.
        /// </summary>
        public static IEnumerable<T> Sample<T>(this IEnumerable<T> enumerable, int rate) {
            int phase = 0;
            foreach (T item in enumerable) {
                if (phase == 0)
                    yield return item;
                if (++phase == rate)
                    phase = 0;
            }
        }

        /// <summary>
        /// Combine the elements of two sequences with an arbitrary operator.
        /// </summary>
        /// <remarks>
        /// This is <see cref="Linq.Enumerable.Zip{TFirst, TSecond, TResult}(IEnumerable{TFirst}, IEnumerable{TSecond}, Func{TFirst, TSecond, TResult})"/>
        /// without the startup delay, because the second element of source is already available.
        /// </remarks>
        public static IEnumerable<T> Differentiate<S, T>(this IEnumerable<S> sequence, Func<S, S, T> differentiator)
            => sequence.Skip(1).Zip(sequence, differentiator);

        /// <summary>Copies the elements of an <see cref="IReadOnlyCollection{T}"/> into a new array.</summary>
        /// <typeparam name="T">The type of the collection elements.</typeparam>
        /// <param name="collection">The collection to copy elements from.</param>
        /// <returns>The array containing copies of the elements of the <paramref name="collection"/>.</returns>
        /// <remarks>
        /// Alike <see cref="Enumerable.ToArray{TSource}(IEnumerable{TSource})"/> but
        /// uses <see cref="IReadOnlyCollection{T}.Count"/> to size array allocation.
        /// </remarks>
        public static T[] ToArray<T>(this IReadOnlyCollection<T> collection) {
            var array = new T[collection.Count];
            int i = 0;
            // Guards against a Count that is lower than the actual number of items. A higher Count
            // leaves default values at the end of the array.
            foreach (T item in collection) {
                if (i >= array.Length) {
                    throw new InvalidOperationException(
                        string.Format(
                            CultureInfo.InvariantCulture,
                            "Collection of type {0} has count {1}, but actually {2} items.",
                            collection.GetType(),
                            array.Length,
                            collection.Count()));
                }
                array[i++] = item;
            }
            return array;
        }

        /// <summary>
        /// An enum value without [Browsable] counts as browsable. GetField throws for a name with
        /// no field, but the names come from Enum.GetNames.
        /// </summary>
        private static bool IsEnumBrowsable(Type enumType, string fieldName) {
            var fields = enumType.GetField(fieldName).GetCustomAttributes(typeof(BrowsableAttribute), false);
            return fields.Length == 0 || ((BrowsableAttribute)fields[0]).Browsable;
        }

        /// <summary>
        /// Returns the browsable values as an object[] in Enum.GetNames order. Values that share a
        /// number parse to the same value and appear twice.
        /// </summary>
        internal static object GetBrowsableEnumValues(this Type enumType)
            => Enum.GetNames(enumType)
                .Where(fieldName => IsEnumBrowsable(enumType, fieldName))
                .Select(fieldName => Enum.Parse(enumType, fieldName))
                .ToArray();
    }
}
