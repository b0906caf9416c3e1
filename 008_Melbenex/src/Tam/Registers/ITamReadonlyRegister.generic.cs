namespace Melbenex.Tam.Registers {
	using System;
	using System.ComponentModel;
	using System.Diagnostics.CodeAnalysis;
	using Melbenex.TriaLink;
	
	/// <summary>
	/// Provides a uniform interface to program a <typeparamref name="T"/> ReadOnly data register of a TAM device.
	/// </summary>
	/// <typeparam name="T">The .NET primitive data type of this register.</typeparam>
	public interface ITamReadonlyRegister<T> : ITamReadonlyRegister where T : struct, IConvertible {
		/// <summary>
		/// Reads the value of this array element from the device.
		/// </summary>
		/// <returns>The current register value.</returns>
		T Read();

		/// <summary>
		/// Reads the shadow value of this array element from the device.
		/// </summary>
		/// <returns>The current register value.</returns>
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Obsolete("Using the shadow register space for long-term caching is no longer supported. It only supports atomic commits.", /* error: */ true)]
		T ReadShadow();

		/// <summary>
		/// Gets a function that converts raw TAM values into the register's type.
		/// </summary>
		/// <param name="valueIndex">The zero-based value index at the beginning the function expects in its parameter.</param>
		/// <param name="shrinkFloat40">When converting from floats, allow the removal of trailing bits in the format.</param>
		Func<TamValue32[], TamValue32[], T> GetTamValueConverter(int valueIndex, bool shrinkFloat40);
	}
}
