using System;

namespace Melbenex.Tam.Registers {
	/// <summary>
	/// Addressing of register components within their device.
	/// </summary>
	internal static class RegisterComponentExtensions {
		/// <summary>
		/// Gets the address of <paramref name="component"/> relative to the register root of its
		/// device, so that <see cref="RegisterComponent.FindTamNode"/> on that root finds it again.
		/// </summary>
		internal static Uri RelativeAddress(this IRegisterComponent component) =>
			component.Device.Register.Address.MakeRelativeUri(component.Address);
	}
}
