namespace Melbenex.Tam.Registers {
	using System.Collections.Generic;
	using Melbenex.Tam;
	using Melbenex.TriaLink;

	/// <summary>
	/// Optimizes TAM register IO by batch-processing communication.
	/// </summary>
	public interface ITamRegisterList : IList<ITamRegister> {
		/// <summary>
		/// Gets the index of this <paramref name="register"/> within the array returned by <see cref="Read"/>.
		/// </summary>
		/// <param name="register">The register to search for.</param>
		/// <returns>Its index within the array returned by <see cref="Read"/> or -1 if it is not found.</returns>
		int GetResultIndex(ITamRegister register);

		/// <summary>
		/// Gets the index of this <paramref name="register"/> within the array used to write.
		/// </summary>
		/// <param name="register">The register to search for.</param>
		/// <returns>
		/// Its index within the array used to write or -1 if it is not found.
		/// </returns>
		int GetWriteIndex(ITamRegister register);

		/// <summary>
		/// Reads the register array.
		/// </summary>
		/// <returns>The read registers in the order as they have been added.</returns>
		TamValue32[] Read();

		/// <summary>
		/// Creates an empty array in the size required for writes. It is initialized with <see cref="TamValue32.LinkWriteDefault"/>.
		/// The empty array is used to get only specified registers from this instance when performing a commit operation.
		/// </summary>
		TamValue32[] CreateWriteBuffer();

		/// <summary>
		/// Writes the specified registers to the device. The results are returned in the order as they were added to this instance.
		/// </summary>
		void Write(params TamValue32[] values);

		/// <summary>
		/// Performs a read operation on all the registers with the new values before it performs the write operation. 
		/// The values are used to convert the string using the concrete TamRegister's conversion method. 
		/// </summary>
		/// <param name="values"> The values to be written </param>
		void Write(params string[] values);
	}
}
