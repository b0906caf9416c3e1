namespace Melbenex.Tam.Registers {
	using System.Collections;
	using System.Collections.Generic;
	using System.ComponentModel;
	using Melbenex.Tam;
	using Melbenex.TriaLink;

	/// <summary>
	/// Builds an optimized register reading instruction list.
	/// </summary>
	public interface ITamReadonlyRegisterList : IList<ITamReadonlyRegister> {
		/// <summary>
		/// Gets the index of this <paramref name="register"/> within the array returned by <see cref="Read"/>.
		/// </summary>
		/// <param name="register">The register to search for.</param>
		/// <returns>Its index within the array returned by <see cref="Read"/> or -1 if it is not found.</returns>
		int GetResultIndex(ITamReadonlyRegister register);

		/// <summary>
		/// Reads the register array.
		/// </summary>
		/// <returns>The read registers in the order as they have been added.</returns>
		TamValue32[] Read();

		/// <summary>
		/// Gets a value indicating whether the read array contains shadow registers.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		[System.Obsolete("Using the shadow register space for long-term caching is no longer supported. It only supports atomic commits.", /* error: */ true)]
		bool ReadsShadow { get; }
		
		/// <summary>
		/// Gets a snapshot of the current register values as fully typed objects including enum members.
		/// </summary>
		/// <returns>The current values of the registers in the order they have been added to the list.</returns>
		IList ReadAsObjects();
	}
}
