namespace Melbenex.Collections {
	using System.Collections;
	using System.Collections.Generic;

	/// <summary>
	/// Defines the functionality for a read-only collection. This interface
	/// is the read-only equivalent for the ICollection interface.
	/// </summary>
	/// <remarks>The main use case for this interface is its extension methods
	/// <see cref="I:ReadOnlyCollectionExtensions.ToReadOnlyCollection{T}(System.Collections.Generic.IEnumerable{``0})">ToReadOnlyCollection{T}</see>
	/// and
	/// <see cref="I:ReadOnlyCollectionExtensions.ToReadOnlyCollection{T}(System.Collections.Generic.ICollection{``0})">ToReadOnlyCollection{T}</see>
	/// which return a read-only wrapper for an <see cref="T:System.Collections.Generic.IEnumerable`1">enumerator</see>, e.g. a
	/// <see cref="T:System.Collections.Generic.List`1">list</see>. The returned object
	/// intentionally is <b>not</b> a <see cref="T:System.Collections.Generic.ICollection`1">collection</see>, e.g. it
	/// doesn't implement on of the <tt>ICollection</tt> related interfaces, to make sure that it <b>cannot</b> be
	/// cast to a <tt>collection</tt>.
	/// </remarks>
	public interface IReadOnlyCollection : IEnumerable {
		/// <summary>
		/// Gets the number of elements contained in the collection.
		/// </summary>
		/// <returns>
		/// The number of elements contained in the collection.
		/// </returns>
		int Count { get; }
	}
}
