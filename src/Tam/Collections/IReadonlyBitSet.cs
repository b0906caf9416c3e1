namespace Melbenex.Collections {
	using System;
	using System.Collections;

	/// <summary>Represents a bit set which can only be read.</summary>
	internal interface IReadonlyBitSet : ICollection, ICloneable, IComparable {
		/// <summary>Gets the bit at the specified index.</summary>
		/// <param name="index">The index of the bit.</param>
		bool this[int index] { get; }

		/// <summary>Gets the number of bits.</summary>
		int Length { get; }

		/// <summary>Gets a value indicating whether the bit set is empty.</summary>
		bool IsEmpty { get; }
	}
}
