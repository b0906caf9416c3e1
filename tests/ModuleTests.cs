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

		static void LoadAndApply(TamTopology topology, string path) {
			using (var deserializer = new Deserializer { TamReference = topology })
			using (var loadResult = deserializer.Load(path)) {
				Assert.Null(loadResult.Errors);
				using (var matchResult = loadResult.Match(topology)) {
					Assert.True(matchResult.Success, matchResult.ToString());
					matchResult.Apply();
				}
			}
		}

		[Fact]
		public void SavedModuleParameterLoadsBackWithItsValue() {
			var path = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".TAMcfg");
			try {
				using (var topology = new TamTopology(null)) {
					var device = Boot(topology);
					LoadAndApply(topology, ConfigurationPath);
					var encoder = ((Axis)device.Module).EncoderModule;
					// The encoder's parameter editor: a double the float cannot hold exactly.
					encoder.EncoderMass = 0.1;
					encoder.ApplyParameters(false);
					// The tree view's Save Configuration of the topology node, then a change and Load Configuration.
					topology.Save(path);
					encoder.EncoderMass = 0.5;
					encoder.ApplyParameters(false);
					LoadAndApply(topology, path);
					Assert.Equal(0.1, encoder.EncoderMass);
				}
			} finally {
				File.Delete(path);
			}
		}
	}
}
