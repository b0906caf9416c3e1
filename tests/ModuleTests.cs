using System.IO;
using System.Linq;
using Melbenex.Tam;
using Melbenex.Tam.Configuration;
using Melbenex.Tam.Modules;
using Melbenex.TriaLink;
using Melbenex.TriaLink.Adapter.Simulation;
using Xunit;

namespace Melbenex.Tests {
	/// <summary>
	/// The shipped simulated system, started and then configured as the explorer does: the module entry of its
	/// configuration makes the module manager find the axis module in Tam.Modules and attach it to axis 0.
	/// </summary>
	public class ModuleTests {
		static readonly string Configuration = Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, "Simulation.TAMcfg");

		[Fact]
		public void LoadedConfigurationAttachesTheAxisModule() {
			using (var topology = new TamTopology(null)) {
				// Program.CreateSystems: the simulated adapters from the configuration, then the boot.
				using (var deserializer = new Deserializer { TamReference = topology }) {
					Assert.Null(deserializer.Load(Configuration).Errors);
					foreach (var group in SimulationFactory.FromConfiguration(deserializer.Configuration).ToList()) {
						topology.ConnectTo(group.Key, group.ToArray());
					}
				}
				var system = topology.Systems.Single();
				system.Boot(TriaLinkBootMode.Initialize, true);

				// TamTreeView.LoadConfigurationAfterBootAsync through the LoadSurveyor: load, match the topology, apply.
				using (var deserializer = new Deserializer { TamReference = topology })
				using (var loadResult = deserializer.Load(Configuration)) {
					Assert.Null(loadResult.Errors);
					using (var matchResult = loadResult.Match(topology)) {
						Assert.True(matchResult.Success, matchResult.ToString());
						matchResult.Apply();
					}
				}

				var device = system.Adapters.Single().Links.Single().Stations.SelectMany(station => station.Devices).OfType<ITamDrive>().Single();
				var module = Assert.IsType<Axis>(device.Module);
				Assert.Equal("Melbenex.Tam.Modules.Axis", module.Info.ModuleComponentType.FullName);
				Assert.Equal("Tam.Modules", module.Info.ModuleComponentType.Assembly.GetName().Name);
				Assert.Contains(module, device.Nodes.OfType<TamModule>());
				Assert.Equal(0, module.AxisIndex);
				Assert.Same(device.Axes[0], module.CachedTamAxis);
			}
		}
	}
}
