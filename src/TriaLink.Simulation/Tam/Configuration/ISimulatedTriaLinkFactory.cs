using Melbenex.TriaLink.Adapter.Simulation;

namespace Melbenex.Tam.Configuration {

	/// <summary>
	/// A factory to create simulated Tria-Link devices.
	/// </summary>
	public interface ISimulatedTriaLinkFactory {
		/// <summary>
		/// Creates a simulated Tria-Link device.
		/// </summary>
		/// <param name="configuration">The device configuration.</param>
		/// <returns>The created device.</returns>
		SimulatedTriaLinkDeviceStation? CreateDevice(TamDeviceConfiguration configuration);
	}
}
