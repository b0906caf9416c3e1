namespace Melbenex.Tam.Registers {
	/// <summary>
	/// A register array whose length can be changed.
	/// </summary>
	internal interface ISizableTamArray : IRegisterComponent {
		/// <summary>
		/// Gets the number of elements.
		/// </summary>
		int Length { get; }

		/// <summary>
		/// Sets the number of elements.
		/// </summary>
		/// <param name="length">The new number of elements.</param>
		void SetLength(int length);

		/// <summary>
		/// Gets the element at the specified <paramref name="index"/>.
		/// </summary>
		/// <param name="index">The zero-based index of the element.</param>
		IRegisterComponent this[int index] { get; }
	}
}
