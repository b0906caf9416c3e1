using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using Melbenex.Configuration;
using Melbenex.Tam;
using Melbenex.Threading;
using Melbenex.TriaLink.Adapter;
using Xunit;

namespace Melbenex.Tests {
	/// <summary>
	/// The local start of the explorer (<see cref="TamTopology.AddLocalSystem"/>) on a machine without Tria-Link hardware.
	/// The Ethernet search asks only the addresses given here, all on this machine.
	/// </summary>
	public class AdapterTests {
		/// <summary>
		/// Runs <paramref name="test"/> with the Ethernet search pointed at <paramref name="discoveryAddresses"/> and no simulated
		/// system configured, through the Tam settings as the preferences dialog finds them; the settings are restored afterwards.
		/// </summary>
		static void WithSettings(string discoveryAddresses, Action test) {
			var settings = PreferencesAttribute.SearchPreferences(typeof(TamTopology).Assembly)
				.OfType<IApplicationSettings>().Single(candidate => candidate.Properties["DiscoveryAddresses"] != null);
			var saved = new[] { "DiscoveryAddresses", "TamConfigurationPath" }.ToDictionary(name => name, name => settings[name]);
			settings["DiscoveryAddresses"] = discoveryAddresses;
			settings["TamConfigurationPath"] = "";
			try {
				test();
			} finally {
				foreach (var setting in saved)
					settings[setting.Key] = setting.Value;
				settings.Save();
			}
		}

		static IEnumerable<Exception> Chain(Exception exception) =>
			exception == null ? Enumerable.Empty<Exception>()
			: new[] { exception }.Concat(exception is AggregateException aggregate ? aggregate.InnerExceptions.SelectMany(Chain) : Chain(exception.InnerException));

		/// <summary>
		/// An assembly or type that fails to load. A missing native driver library (<see cref="DllNotFoundException"/>)
		/// is the hardware that is not there.
		/// </summary>
		static bool IsLoadFailure(Exception exception) =>
			exception is FileLoadException || exception is FileNotFoundException || exception is BadImageFormatException
			|| exception is MissingMemberException || exception is TypeInitializationException
			|| exception is TypeLoadException && !(exception is DllNotFoundException);

		[Fact]
		public void LocalStartSearchesEveryAdapterLibraryAndFindsNoHardware() {
			// As in the explorer, Windows Forms is set up on this thread before the search: under Mono every later Windows Forms
			// callback goes to the first thread that touches it, which the USB search would otherwise be.
			new WindowsFormsSynchronizationContext().Dispose();
			WithSettings("127.0.0.1", () => {
				using (var topology = new TamTopology(null)) {
					var failure = Assert.Throws<TamException>(() => topology.AddLocalSystem(DataLinkLayers.All | DataLinkLayers.Simulation));

					Assert.DoesNotContain(Chain(failure), IsLoadFailure);
					// The factory passes over a library it cannot find without a word, so each must have been loaded,
					// and the simulation, given no configuration, says that it has none.
					var loaded = new HashSet<string>(AppDomain.CurrentDomain.GetAssemblies().Select(assembly => assembly.GetName().Name));
					Assert.Subset(loaded, new HashSet<string> { "TriaLink.PCI", "TriaLink.USB", "TriaLink.Simulation" });
					Assert.Contains(Chain(failure), exception => exception.Message == "A TAM configuration file specifying the simulated system is needed.");
					// Network cards stand as adapters; no adapter has a link.
					Assert.All(Assert.Single(topology.Systems).Adapters, adapter => Assert.Empty(adapter.Links));
				}
			});
		}

		[Fact]
		public void EthernetSearchAsksEachAddressOfItsSetting() {
			// 127.0.0.2 is this machine too; the search needs a network card with an IPv4 address to send through.
			using (var first = new UdpClient(new IPEndPoint(IPAddress.Parse("127.0.0.1"), 47203)))
			using (var second = new UdpClient(new IPEndPoint(IPAddress.Parse("127.0.0.2"), 47203))) {
				first.Client.ReceiveTimeout = second.Client.ReceiveTimeout = 5000;
				WithSettings("127.0.0.1; 127.0.0.2", () => {
					using (var topology = new TamTopology(null)) {
						topology.AddLocalSystem(DataLinkLayers.Network);
						IPEndPoint sender = null;
						Assert.Equal(new byte[1], first.Receive(ref sender));
						Assert.Equal(new byte[1], second.Receive(ref sender));
					}
				});
			}
		}

		[Fact]
		public void MutexDisposedWhileAnotherIsAcquiredDoesNotDeadlock() {
			// Both mutexes run Acquire and Release on the general owner's thread, which the gate holds until the acquisition
			// of the second and the disposal of the first wait there in this order.
			var owner = SimpleSynchronizationContext.GeneralOwner;
			ThreadSafeMutex first = null, second = null;
			var create = new Thread(() => first = new ThreadSafeMutex("Melbenex.Tests.First"));
			create.Start();
			create.Join();
			using (var gate = new ManualResetEventSlim()) {
				owner.OperationStarted();
				owner.Post(_ => gate.Wait(), null);
				var acquire = new Thread(() => second = new ThreadSafeMutex("Melbenex.Tests.Second")) { IsBackground = true };
				var dispose = new Thread(first.Dispose) { IsBackground = true };
				acquire.Start();
				Thread.Sleep(200);
				dispose.Start();
				Thread.Sleep(200);
				gate.Set();
				Assert.True(dispose.Join(5000) && acquire.Join(5000));
				second.Dispose();
				owner.OperationCompleted();
			}
		}
	}
}
