using System;
using System.Collections.Generic;
using System.Linq;

namespace Melbenex {
	/// <summary>
	/// Checks on sequences.
	/// </summary>
	internal static class SequenceExtensions {
		/// <summary>
		/// Returns <paramref name="source"/> if it has an element.
		/// </summary>
		/// <param name="source">The sequence to check.</param>
		/// <param name="name">The name of the sequence, for the message.</param>
		/// <exception cref="InvalidOperationException">The sequence is empty.</exception>
		public static IEnumerable<T> ThrowIfEmpty<T>(this IEnumerable<T> source, string name) {
			if (source == null) throw new ArgumentNullException(name);
			if (!source.Any()) throw new InvalidOperationException(name + " is empty.");
			return source;
		}
	}
}
