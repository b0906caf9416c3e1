/*
 * Checks that topology configurations written to .TAMcfg files load back with the same tree and
 * values. It also checks that a save is reported to log listeners as an information message. Each
 * test writes to its own random temp file and deletes it in a finally block, even when an
 * assertion fails. The Recorder listener collects only Information messages; it is added to the
 * shared log for one test and removed afterwards.
 */
using System.Collections.Generic;
using System.Diagnostics;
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

			// A random name in the temp folder keeps test runs from overwriting each other's
			// files.
			var path = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".TAMcfg");
			try {
				TamSerializer.Save(path, configuration);
				using (var deserializer = new Deserializer()) {
					var result = deserializer.Load(path);
					// Null Errors means the load reported no problems; an empty collection would
					// fail this check.
					Assert.Null(result.Errors);
					var loaded = deserializer.Configuration;
					var loadedSystem = Assert.Single(loaded.Children);
					Assert.Equal("tam://localhost/", loadedSystem.PersistedAddress);
					var loadedAdapter = Assert.Single(loadedSystem.Children);
					Assert.Equal("Adapter", loadedAdapter.ProductName);
					// The link carries no checked values, so the inner Single only steps through
					// it to the one station; it throws if either level holds more or fewer than
					// one child.
					var station = Assert.Single(Assert.Single(loadedAdapter.Children).Children);
					Assert.Equal("Drive", station.ProductName);
				}
			} finally {
				File.Delete(path);
			}
		}

		/// <summary>
		/// Keeps the message of each Information event; Write and WriteLine drop plain trace text,
		/// so only events are recorded.
		/// </summary>
		sealed class Recorder : TraceListener {
			public readonly List<string> Informations = new List<string>();
			public override void Write(string message) { }
			public override void WriteLine(string message) { }
			public override void TraceEvent(TraceEventCache eventCache, string source, TraceEventType eventType, int id, string message) {
				if (eventType == TraceEventType.Information) Informations.Add(message);
			}
			/// <summary>
			/// Formats the arguments into one message before the type check; with null args the
			/// format string itself is recorded.
			/// </summary>
			public override void TraceEvent(TraceEventCache eventCache, string source, TraceEventType eventType, int id, string format, params object[] args) =>
				TraceEvent(eventCache, source, eventType, id, args == null ? format : string.Format(format, args));
		}

		[Fact]
		public void SavingAConfigurationIsReportedToTheLogListeners() {
			var path = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".TAMcfg");
			// The explorer's log viewer and log files listen to the log as this recorder does.
			var recorder = new Recorder();
			// The log is shared by the whole process, so the recorder is removed in finally to
			// keep later tests from recording into it.
			Melbenex.Diagnostics.Log.Add(recorder);
			try {
				using (var topology = new TamTopology(null)) {
					SimulatedSystem.Boot(topology);
					// The tree view's Save Configuration of the topology node.
					topology.Save(path);
				}
				// The expected message holds the exact path and ends with a period.
				Assert.Contains($"Saved TamTopologyConfiguration to {path}.", recorder.Informations);
			} finally {
				Melbenex.Diagnostics.Log.Remove(recorder);
				File.Delete(path);
			}
		}

		/// <summary>
		/// Steps down system, adapter, link, station and device; each Single throws unless its
		/// level has exactly one child.
		/// </summary>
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
				// The file the simulated system booted from is the reference for the cycle times
				// that the save must keep.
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
