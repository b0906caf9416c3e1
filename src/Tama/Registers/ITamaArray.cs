namespace Melbenex.Tama.Registers {
	using System;
	/// <summary>
	/// Defines a Tama array interface.
	/// </summary>
	/// <typeparam name="T">the element type</typeparam>
	public interface ITamaArray<T> where T : struct, IConvertible {
		/// <summary>
		/// Gets the length of this array.
		/// </summary>
		int Length {
			// Marked with the base accessor attribute rather than a load attribute, as no register
			// offset applies to the length.
			[TamaRegisterAccessor]
			get;
		}
		/// <summary>
		/// Gets or sets the element at the specified index.
		/// </summary>
		/// <value>the element</value>
		/// <param name="index">The index.</param>
		// ReSharper disable once InconsistentNaming
		T this[int index] {
			// Element access goes through the element load and store attributes instead of a fixed
			// offset, since the index is only known when the program runs.
			[TamaRegisterLoadElement]
			get;
			[TamaRegisterStoreElement]
			set;
		}
	}
}
