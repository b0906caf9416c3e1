using System.Collections;

namespace Melbenex.Collections {
    /// <summary>
    /// Provides an <see cref="IEnumerable"/> object to access a collection of items and a count property,
    /// but without modifying the collection itself.
    /// </summary>
    public interface IReadOnlyCollection : IEnumerable {
        /// <summary>
        /// Gets the count of items in the list.
        /// </summary>
        int Count { get; }
    }
}
