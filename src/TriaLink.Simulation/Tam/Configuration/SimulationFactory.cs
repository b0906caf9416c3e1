using System;
using System.Collections.Generic;
using System.Linq;
using Melbenex.Tam.Registers;
using Melbenex.TriaLink;
using Melbenex.TriaLink.Adapter;
using Melbenex.TriaLink.Adapter.Simulation;

namespace Melbenex.Tam.Configuration {
	/// <summary>Tools for creating a simulated TAM network from configuration.</summary>
	public static class SimulationFactory {
		const int FifoCapacity = 256;

		#region Create From Configuration

		/// <summary>Gets the machine-related configuration as it is needed for simulation from a configuration.</summary>
		/// <param name="configuration">The original configuration.</param>
		/// <returns>The machine related configuration or <c>null</c> if there is no machine-related configuration.</returns>
		static TamAdapterConfiguration GetMachineRelatedConfiguration(TamTopologyConfiguration configuration) {
			// Stations listed directly on the topology are gathered under one synthetic adapter,
			// since they belong to no system of their own.
			ICollection<TamStationConfiguration> machineRelatedStationSetups = configuration.Stations;
			
			// if machineconfiguration is null no stations present
			machineRelatedStationSetups = machineRelatedStationSetups ?? new TamStationConfiguration[0];

			if (machineRelatedStationSetups.Count > 0) {
				TamAdapterConfiguration machineRelatedAdapterSetup = new TamAdapterConfiguration { ProductName = "Adapter" };
				// Create a system node, so that we can profit from GetUniqueAddress.
				new TamSystemConfiguration() { PersistedAddress = TamTopology.Localhost.ToString() }.Add(machineRelatedAdapterSetup);

				var machineRelatedLink = new TamLinkConfiguration();
				machineRelatedAdapterSetup.Add(machineRelatedLink);

				foreach (TamStationConfiguration setup in machineRelatedStationSetups) {
					machineRelatedLink.Add(setup);
				}

				return machineRelatedAdapterSetup;
			}

			return null;
		}

		/// <summary>Creates a simulated station from a configuration.</summary>
		/// <param name="configuration">Specifies the setup.</param>
		/// <param name="simulatedTriaLinkFactory">A factory of simulated TriaLink devices.</param>
		/// <returns>A simulated TriaLink station.</returns>
		public static SimulatedTriaLinkStation CreateSimulatedStation(
			TamStationConfiguration configuration,
			ISimulatedTriaLinkFactory simulatedTriaLinkFactory
			) {
			// Only the first child is treated as the device; further children are ignored.
			var deviceConfiguration = 
				configuration.Children.Count > 0 
				? configuration.Children[0] 
				: null;

			// A custom factory gets first choice; a null result from it falls through to the
			// built-in simulations.
			SimulatedTriaLinkStation station =
				simulatedTriaLinkFactory == null || deviceConfiguration == null
				? null
				: simulatedTriaLinkFactory.CreateDevice(deviceConfiguration);

			if (station == null) {
				// The when guards send radio, controller or drive stations without a device child
				// to the default case, which builds from the station configuration itself.
				switch (HardwareIdentification.GetStationType(configuration.ProductName)) {
					case Melbenex.TriaLink.StationType.Device when deviceConfiguration != null:
						station = SimulatedTriaLinkDeviceStation.Create(deviceConfiguration);
						break;

					case Melbenex.TriaLink.StationType.DriveOnLocalNode1 when deviceConfiguration != null:
					case Melbenex.TriaLink.StationType.Drive when deviceConfiguration != null:
						station = SimulatedTriaLinkDriveStation.Create(deviceConfiguration);
						break;

					default:
						station = SimulatedTriaLinkStation.Create(configuration);
						break;
				}
			}

			return station;
		}

		/// <summary>Creates a simulated link from a configuration.</summary>
		/// <param name="configuration">Specifies the setup.</param>
		/// <param name="simulatedTriaLinkFactory">A factory of simulated TriaLink devices.</param>
		/// <returns>A simulated TriaLink link connected to the adapter.</returns>
		public static SimulatedTriaLink CreateSimulatedTriaLink(TamLinkConfiguration configuration, ISimulatedTriaLinkFactory simulatedTriaLinkFactory) {
			var adapterConfiguration = configuration.Parent as TamAdapterConfiguration;
			// The adapter itself is simulated as a station built from the link's parent; a parent
			// that is not an adapter configuration passes null here.
			var adapter = SimulatedTriaLinkStation.Create(adapterConfiguration);
			var configurations = configuration.Children;
			var stations = new SimulatedTriaLinkStation[configurations.Count];
			for (int i = 0; i < configurations.Count; i++) {
				stations[i] = CreateSimulatedStation(configurations[i], simulatedTriaLinkFactory);
			}
			// All four queues share the same packet capacity.
			return SimulatedTriaLink.Create(FifoCapacity, FifoCapacity, FifoCapacity, FifoCapacity, adapter, stations);
		}

		/// <summary>Creates a simulated adapter from a configuration.</summary>
		/// <param name="configuration">Specifies the setup.</param>
		/// <param name="simulatedTriaLinkFactory">A factory of simulated TriaLink devices.</param>
		/// <returns>A simulated TriaLink link connected to the adapter.</returns>
		public static SimulatedTriaLinkAdapter CreateSimulatedTriaLinkAdapter(
			TamAdapterConfiguration configuration,
			ISimulatedTriaLinkFactory simulatedTriaLinkFactory
			) {
			var configurations = configuration.Children;
			int count = configurations.Count;
			// An adapter without links yields null, and FromConfiguration drops such entries.
			if (count == 0) {
				return null;
			}
			var links = configurations.Select(c => CreateSimulatedTriaLink(c, simulatedTriaLinkFactory)).ToArray();
			return SimulatedTriaLinkAdapter.Create(TriaLinkRole.Master, links);
		}

		#endregion

		/// <summary>
		/// Creates simulated adapters from a configuration.
		/// </summary>
		/// <param name="configuration">The configuration.</param>
		/// <param name="simulatedFactory">A simulated factory.</param>
		/// <returns>A sequence of addressed simulated adapters.</returns>
		public static IEnumerable<IGrouping<Uri, ITriaLinkAdapter>> FromConfiguration(
			TamTopologyConfiguration configuration,
			ISimulatedTriaLinkFactory simulatedFactory = null
			) {
			if (configuration == null)
				throw new ArgumentNullException("configuration");

			// Adapters are the grandchildren of the topology: topology, then systems, then
			// adapters.
			var adapters = configuration.Children.SelectMany(system => system.Children);
			var machineRelatedSection = GetMachineRelatedConfiguration(configuration);
			if (machineRelatedSection != null)
				adapters = adapters.Concat(new[] { machineRelatedSection });
			// Adapters are grouped by the address of their parent system, so several adapters on
			// one host end up in one group.
			return adapters
				.Select(adapter => new {
					Address = ((ITamConfigurationNode)adapter.Parent).Address,
					Adapter = (ITriaLinkAdapter)CreateSimulatedTriaLinkAdapter(adapter, simulatedFactory),
				})
				.Where(addressedAdapter => addressedAdapter.Adapter != null)
				.GroupBy(
					addressedAdapter => addressedAdapter.Address,
					addressedAdapter => addressedAdapter.Adapter
				);
		}

		/// <summary>
		/// Creates simulated adapters from a configuration.
		/// </summary>
		/// <param name="configuration">The configuration.</param>
		/// <param name="simulatedTriaLinkFactory">A factory of simulated TriaLink devices.</param>
		public static SimulatedTriaLinkAdapter[] CreateSimulatedTriaLinkAdapters(TamTopologyConfiguration configuration, ISimulatedTriaLinkFactory simulatedTriaLinkFactory) {
			// Only adapters on loopback hosts are returned; the cast assumes every adapter built
			// here is a SimulatedTriaLinkAdapter.
			return FromConfiguration(configuration, simulatedTriaLinkFactory)
				.Where(group => group.Key.IsLoopback)
				.SelectMany(group => group)
				.Cast<SimulatedTriaLinkAdapter>()
				.ToArray();
		}
	}
}
