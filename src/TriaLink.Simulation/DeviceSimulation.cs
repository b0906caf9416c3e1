using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using Melbenex.Tam.Configuration;

namespace Melbenex.TriaLink.Adapter.Simulation {

	/// <summary>
	/// The simulation data link layer (<see cref="DataLinkLayers.Simulation"/>) as the adapter factory acquires it:
	/// the simulated adapters of the local host that the TAM configuration file of the preferences describes.
	/// </summary>
	public static class DeviceSimulation {

		/// <summary>
		/// Builds the simulated adapters of the local host from the TAM configuration file
		/// (<see cref="TamTopologyConfiguration.TamConfigurationPath"/>).
		/// </summary>
		/// <param name="host">The container of the system; simulated adapters are no components, so it is not used.</param>
		/// <param name="failures">A collection the method uses to record exceptions it encounters without throwing.</param>
		/// <returns>The simulated adapters, none if there is no usable configuration.</returns>
		public static ITriaLinkAdapter[] FindTriaLinkAdapters(IContainer host, IList<TriaLinkAdapterException> failures) {
			if (failures == null)
				throw new ArgumentNullException(nameof(failures));

			var configurationPath = TamTopologyConfiguration.TamConfigurationPath;
			if (string.IsNullOrEmpty(configurationPath) || !File.Exists(configurationPath)) {
				failures.Add(new TriaLinkAdapterException("A TAM configuration file specifying the simulated system is needed" + (string.IsNullOrEmpty(configurationPath) ? "." : "; " + configurationPath + " was not found.")));
				return Array.Empty<ITriaLinkAdapter>();
			}

			using (var deserializer = new Deserializer())
			using (var result = deserializer.Load(configurationPath)) {
				if (result.Errors != null) {
					failures.Add(new TriaLinkAdapterException("Could not load the simulated system from " + configurationPath + ": " + result, result.Errors[0]));
					return Array.Empty<ITriaLinkAdapter>();
				}
				// Only the adapters of the local host belong to this layer.
				return SimulationFactory.CreateSimulatedTriaLinkAdapters(deserializer.Configuration, null);
			}
		}
	}
}
