using System.IO;
using System.Linq;
using Melbenex.Tam;
using Melbenex.Tam.Configuration;
using Melbenex.Tam.Modules;
using Melbenex.TriaLink;
using Melbenex.TriaLink.Adapter.Simulation;
using Xunit;
using static Melbenex.Tests.SimulatedSystem;

namespace Melbenex.Tests {
	/// <summary>
	/// The shipped simulated system, started and then configured as the explorer does: the module entry of its
	/// configuration makes the module manager find the axis module in Tam.Modules and attach it to axis 0.
	/// </summary>
	public class ModuleTests {
		[Fact]
		public void LoadedConfigurationAttachesTheAxisModule() {
			using (var topology = new TamTopology(null)) {
				// Program.CreateSystems: the simulated adapters from the configuration, then the boot.
				var device = Boot(topology);

				// TamTreeView.LoadConfigurationAfterBootAsync through the LoadSurveyor: load, match the topology, apply.
				using (var deserializer = new Deserializer { TamReference = topology })
				using (var loadResult = deserializer.Load(ConfigurationPath)) {
					Assert.Null(loadResult.Errors);
					using (var matchResult = loadResult.Match(topology)) {
						Assert.True(matchResult.Success, matchResult.ToString());
						matchResult.Apply();
					}
				}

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
