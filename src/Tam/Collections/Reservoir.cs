using System.Collections.Concurrent;
using System.Runtime.CompilerServices;

namespace Melbenex.Collections {
    /// <summary>
    /// A resource stash allowing to have as many items in use as needed while
    /// storing the return items instead of dispatching them to the 
    /// allocator.
    /// </summary>
    /// <remarks>
    /// <para>This class is typically used as a shared resource between threads to avoid costly new allocations.</para>
    /// </remarks>
    /// <typeparam name="T">The type of the item to be available.</typeparam>
    sealed partial class Reservoir<T> {
        /// <summary>
        /// Picks a previously stashed item if there is one.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public T Pick() => GetPoolFor(GetPickCount).TryPick(out var item) ? item : default;

        /// <summary>
        /// Stashes an item.
        /// </summary>
        /// <param name="item">The item to be stashed.</param>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void Stash(T item) => GetPoolFor(GetStashCount).TryStash(item);

        /// <summary>
        /// Only the picker side is emptied here; items already stashed on the other side stay where
        /// they are.
        /// </summary>
        internal void Clear() => _pickerBuffer.Clear();
    }
}
