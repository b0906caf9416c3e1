using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using Melbenex.Collections;

namespace Melbenex.Acquisitions {

	/// <summary/>
	/// <typeparam name="T">The variable's original value type.</typeparam>
	/// <typeparam name="TVariable">
	/// A variable type which enumerates values of type <typeparamref name="T"/> according to <see cref="IConvertible"/>.
	/// </typeparam>
	internal class ToDoubleVariableSegment<T, TVariable> : IVariableSegment<double>
		where T : IConvertible
		where TVariable : IVariableSegment<T>
	{
		/// <summary>
		/// Invariant culture avoids a culture lookup for every value.
		/// </summary>
		private static readonly CultureInfo NoCulture = CultureInfo.InvariantCulture;

		/// <summary>
		/// Wraps without copying. Count and enumeration read through to the variable every time.
		/// </summary>
		public ToDoubleVariableSegment(TVariable variable) => Variable = variable;

		/// <summary>
		/// Backing collection of this converting read-only collection.
		/// </summary>
		protected TVariable Variable { get; }

		/// <inheritdoc/>
		public int Count => Variable.Count;

		/// <inheritdoc/>
		public TimeSpan SamplingTime => Variable.SamplingTime;

		/// <inheritdoc/>
		public DateTime StartTime => Variable.StartTime;

		/// <summary>
		/// Gets an enumerator that operates over every element in the sequence and
		/// converts each value from type <typeparamref name="T"/> to <see cref="double"/>.
		/// </summary>
		/// <returns>An interator (<see cref="IEnumerator{T}"/>) which operates on a series of doubles.</returns>
		public IEnumerator<double> GetEnumerator() {
			// Each element is converted lazily during enumeration, and a conversion error is
			// thrown at that point.
			foreach (T data in Variable)
				yield return data.ToDouble(NoCulture); // No culture makes this faster.
		}

		IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
	}
}
