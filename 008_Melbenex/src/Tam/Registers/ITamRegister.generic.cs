namespace Melbenex.Tam.Registers {
	using System;
	using Melbenex.Tam;
	using Melbenex.TriaLink;

	/// <summary>
	/// Provides a uniform interface to program a <typeparamref name="T"/> data register of a TAM device.
	/// </summary>
	/// <typeparam name="T">The .NET primitive data type of this register.</typeparam>
	public interface ITamRegister<T> : ITamReadonlyRegister<T>, ITamRegister where T : struct, IConvertible {
		/// <summary>
		/// Writes the <paramref name="value"/> to the device.
		/// </summary>
		/// <param name="value">The value to write.</param>
		void Write(T value);
	}
}
