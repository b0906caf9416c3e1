using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using Melbenex.Tam;
using Melbenex.Tam.Configuration;
using Melbenex.Tam.Registers;
using Melbenex.TriaLink;
using Melbenex.TriaLink.Adapter.Simulation;
using Xunit;

namespace Melbenex.Tests {
	/// <summary>The shipped simulated system (Simulation.TAMcfg beside the tests), as the explorer's simulated start builds it.</summary>
	static class SimulatedSystem {
		public static readonly string ConfigurationPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Simulation.TAMcfg");

		/// <summary>Connects and boots the shipped simulated system as the explorer's simulated start does; returns its drive.</summary>
		public static ITamDrive Boot(TamTopology topology) {
			using (var deserializer = new Deserializer { TamReference = topology }) {
				Assert.Null(deserializer.Load(ConfigurationPath).Errors);
				foreach (var group in SimulationFactory.FromConfiguration(deserializer.Configuration).ToList()) {
					topology.ConnectTo(group.Key, group.ToArray());
				}
			}
			var system = topology.Systems.Single();
			system.Boot(TriaLinkBootMode.Initialize, true);
			return system.Adapters.Single().Links.Single().Stations.SelectMany(station => station.Devices).OfType<ITamDrive>().Single();
		}

		/// <summary>The simulated station behind a booted drive, reached through its adapter's hidden Tria-Link adapter.</summary>
		public static SimulatedTriaLinkDriveStation SimulatedStation(ITamDrive drive) {
			var triaLinkAdapter = (SimulatedTriaLinkAdapter)typeof(TamAdapter).GetProperty("TriaLinkAdapter", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(drive.Station.Link.Adapter);
			return (SimulatedTriaLinkDriveStation)((SimulatedTriaLink)triaLinkAdapter.Link)[0];
		}

		public static T Find<T>(IRegisterComponent root, string tag, string value = null) {
			var found = new List<IRegisterComponent>();
			root.FindTaggedComponents(tag, value, found);
			return (T)found[0];
		}
	}
}
