namespace Melbenex.Tama.Registers {
	using System;
	/// <summary>
	/// Defines a readonly Tama array interface.
	/// </summary>
	/// <typeparam name="T">the element type</typeparam>
	public interface ITamaReadOnlyArray<T> where T : struct, IConvertible {
		/// <summary>
		/// Gets the length of this array.
		/// </summary>
		int Length {
			// Same plain accessor marking as the writable array, so both interfaces expose the
			// length alike.
			[TamaRegisterAccessor]
			get;
		}
		/// <summary>
		/// Gets the element at the specified index.
		/// </summary>
		/// <param name="index">The index.</param>
		// ReSharper disable once InconsistentNaming
		T this[int index] {
			// Only the load element attribute is applied; without a setter, programs cannot write
			// through this interface.
			[TamaRegisterLoadElement]
			get;
		}
	}
}
