namespace Melbenex.Tam.Registers {
	using System;
	using System.Diagnostics.CodeAnalysis;
	using System.ComponentModel;
	using Melbenex.TriaLink;
	using Melbenex.Tam.Subscriptions;

	/// <summary>
	/// Provides access to a read only TAM register.
	/// </summary>
	public interface ITamReadonlyRegister : IRegisterComponent, ISubscribable {
		/// <summary>
		/// Reads the current persistent value of the register as object.
		/// </summary>
		/// <returns>The current persistent value of the register as object.</returns>
		object ReadAsObject();

		/// <summary>
		/// Reads the current shadow value of the register as object.
		/// </summary>
		/// <returns>The current shadow value of the register as object.</returns>
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Obsolete("Using the shadow register space for long-term caching is no longer supported. It only supports atomic commits.", /* error: */ true)]
		object ReadShadowAsObject();

		/// <summary>
		/// Converts the specified raw int value to the concrete C# value.
		/// </summary>
		/// <param name="valueIndex">Zero-based index of the first register.</param>
		/// <param name="value">The value returned from <see cref="ITamReadonlyRegisterList.Read"/>.</param>
		/// <returns>The converted value.</returns>
		/// <exception cref="ArgumentNullException">
		/// If <paramref name="value"/> is <see langword="null"/>.
		/// </exception>
		/// <exception cref="ArgumentOutOfRangeException">
		/// If <paramref name="valueIndex"/> plus the size of the converted size is not smaller than the value's length.
		/// </exception>
		object ConvertRawValue(int valueIndex, TamValue32[] value);
	}
}
