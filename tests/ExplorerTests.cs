/*
 * Runs the explorer's own system creation in simulation against the shipped Simulation.TAMcfg. It
 * then boots the system and checks that the only station is the simulated drive with a layout 17
 * device. Prefer changes a settings property by reflection and returns a delegate that puts the
 * old value back. Both settings are restored in finally, in reverse order.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using Melbenex.Tam;
using Melbenex.TriaLink;
using Xunit;

namespace Melbenex.Tests {
	/// <summary>The explorer's own start in simulation builds the system of the shipped configuration.</summary>
	public class ExplorerTests {
		/// <summary>
		/// Non-public and static members are included so the settings' Instance and the private
		/// CreateSystems can be reached.
		/// </summary>
		const BindingFlags Any = BindingFlags.Static | BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

		/// <summary>Sets a preference for the test and gives back a way to restore it.</summary>
		internal static Action Prefer(Assembly assembly, string settingsType, string name, object value) {
			// The true argument makes a misspelled type name throw instead of returning null.
			var type = assembly.GetType(settingsType, true);
			var settings = type.GetProperty("Instance", Any).GetValue(null);
			var property = type.GetProperty(name);
			// The old value is read before the change so the returned closure can restore it.
			var previous = property.GetValue(settings);
			property.SetValue(settings, value);
			return () => property.SetValue(settings, previous);
		}

		[Fact]
		public void SimulatedStartBuildsAndBootsTheConfiguredSystem() {
			var explorer = typeof(Melbenex.Tam.UI.TamSystemExplorer).Assembly;
			var restoreSimulated = Prefer(explorer, "Melbenex.Tam.UI.Explorer.Properties.Settings", "IsSimulated", true);
			var restoreConfiguration = Prefer(typeof(TamTopology).Assembly, "Melbenex.Properties.Settings", "TamConfigurationPath",
				Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Simulation.TAMcfg"));
			try {
				using (var topology = new TamTopology(null)) {
					// CreateSystems is static, so it is invoked with a null target.
					explorer.GetType("Melbenex.Tam.UI.Program", true).GetMethod("CreateSystems", Any).Invoke(null, new object[] { topology });
					var system = topology.Systems.Single();
					system.Boot(TriaLinkBootMode.Initialize, true);
					var station = system.Adapters.Single().Links.Single().Stations.Single();
					Assert.Equal("SimulatedDrive", station.Name);
					Assert.Equal(17u, station.Devices.OfType<TamDevice>().Single().RegisterLayoutId);
				}
			} finally {
				restoreConfiguration();
				restoreSimulated();
			}
		}
	}
}
