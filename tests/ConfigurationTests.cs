using System.IO;
using System.Linq;
using Melbenex.Tam;
using Melbenex.Tam.Configuration;
using Xunit;

namespace Melbenex.Tests {
	public class ConfigurationTests {
		[Fact]
		public void SavedTopologyConfigurationLoadsBack() {
			var configuration = new TamTopologyConfiguration();
			var system = new TamSystemConfiguration { PersistedAddress = "tam://localhost/" };
			configuration.Add(system);
			var adapter = new TamAdapterConfiguration { ProductName = "Adapter" };
			system.Add(adapter);
			var link = new TamLinkConfiguration();
			adapter.Add(link);
			link.Add(new TamStationConfiguration { ProductName = "Drive" });

			var path = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".TAMcfg");
			try {
				TamSerializer.Save(path, configuration);
				using (var deserializer = new Deserializer()) {
					var result = deserializer.Load(path);
					Assert.Null(result.Errors);
					var loaded = deserializer.Configuration;
					var loadedSystem = Assert.Single(loaded.Children);
					Assert.Equal("tam://localhost/", loadedSystem.PersistedAddress);
					var loadedAdapter = Assert.Single(loadedSystem.Children);
					Assert.Equal("Adapter", loadedAdapter.ProductName);
					var station = Assert.Single(Assert.Single(loadedAdapter.Children).Children);
					Assert.Equal("Drive", station.ProductName);
				}
			} finally {
				File.Delete(path);
			}
		}

		static TamDeviceConfiguration LoadDevice(string path) {
			using (var deserializer = new Deserializer()) {
				Assert.Null(deserializer.Load(path).Errors);
				return (TamDeviceConfiguration)deserializer.Configuration.Children.Single().Children.Single().Children.Single().Children.Single().Children.Single();
			}
		}

		[Fact]
		public void SavedConfigurationOfTheSimulatedSystemKeepsItsCycleTimes() {
			var path = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".TAMcfg");
			try {
				using (var topology = new TamTopology(null)) {
					SimulatedSystem.Boot(topology);
					// The tree view's Save Configuration of the topology node.
					topology.Save(path);
				}
				var booted = LoadDevice(SimulatedSystem.ConfigurationPath);
				var saved = LoadDevice(path);
				Assert.Equal(booted.SuperFastTaskCycleTime, saved.SuperFastTaskCycleTime);
				Assert.Equal(booted.FastTaskCycleTime, saved.FastTaskCycleTime);
			} finally {
				File.Delete(path);
			}
		}
	}
}
