namespace Melbenex.Tam.Registers {
	/// <summary>
	/// Creates the register layout of a TAM device.
	/// </summary>
	public interface IRegisterLayoutFactory {
		/// <summary>
		/// Creates the register layout for the specified <paramref name="device"/>.
		/// </summary>
		/// <param name="device">The device to create the layout for.</param>
		/// <returns>The root of the register layout.</returns>
		RegisterComposite CreateRegisterLayout(ITamDevice device);
	}
}
