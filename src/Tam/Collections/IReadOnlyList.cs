using System.Collections;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;

namespace Melbenex.Collections {
	/// <summary>
	/// Elements of the `IReadOnlyList&lt;<typeparamref name="T"/>&gt;` type.
	/// </summary>
	public interface IReadOnlyList<T> : IReadOnlyCollection<T>, IEnumerable<T> {
		/// <summary>
		/// Get value by index.
		/// </summary>
		/// <param name="index">index by which to get the value</param>
		T this[int index] { get; }
	}
}
