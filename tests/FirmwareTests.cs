using System;
using System.IO;
using System.Linq;
using Melbenex.Firmware;
using Melbenex.Firmware.Composition.Legacy;
using Melbenex.Tam;
using Melbenex.Tam.Configuration;
using Melbenex.TriaLink;
using Melbenex.TriaLink.Adapter.Simulation;
using Xunit;
using static Melbenex.Tests.SimulatedSystem;

namespace Melbenex.Tests {
	/// <summary>Firmware queries against the shipped database (Resources/firmware.sqlite beside Tam.dll), whose tables are empty.</summary>
	public class FirmwareTests {
		/// <summary>
		/// The simulated drive runs the release its configuration names (DspFirmwareId). The device describes its firmware
		/// from the database: it knows no firmware type and no family of the simulated product, so the firmware is named
		/// by its id and the family is empty.
		/// </summary>
		[Fact]
		public void BootedDriveReportsTheConfiguredFirmwareRelease() {
			using (var topology = new TamTopology(null)) {
				using (var deserializer = new Deserializer { TamReference = topology }) {
					Assert.Null(deserializer.Load(ConfigurationPath).Errors);
					var device = (TamDeviceConfiguration)deserializer.Configuration.Children.Single().Children.Single().Children.Single().Children.Single().Children.Single();
					device.SerializedCpuRelease = "4.8.1";
					foreach (var group in SimulationFactory.FromConfiguration(deserializer.Configuration).ToList()) {
						topology.ConnectTo(group.Key, group.ToArray());
					}
				}
				var system = topology.Systems.Single();
				system.Boot(TriaLinkBootMode.Initialize, true);
				var station = system.Adapters.Single().Links.Single().Stations.Single(s => s.Devices.Any());
				var firmware = station.Devices.OfType<TamDevice>().Single().FirmwareInfo;

				Assert.Equal("4.8.1", firmware.Release.ToString());
				Assert.Equal($"{station.HardwareId & 0xFFFF:X} firmware", firmware.Name);
				Assert.Equal(string.Empty, station.ProductInfo.Family);
			}
		}

		/// <summary>
		/// A TL image whose FPGA code starts at the second sync marker, off the word boundary: the code is copied up to its
		/// last byte and the word it ends in is padded.
		/// </summary>
		[Fact]
		public void ComposesATlImageWhoseFpgaCodeStartsOffTheWordBoundary() {
			var marker = Enumerable.Repeat((byte)0xFF, 16).Concat(new byte[] { 0xAA, 0x99, 0x55, 0x66 }).ToArray();
			var fpga = new byte[] { 0 }.Concat(marker).Concat(marker).Concat(Enumerable.Repeat((byte)0x5A, 43)).ToArray();
			var image = new FirmwareImageComposer(false).Compose("TL", 0, 0, 0, 1, 1, new MemoryStream(fpga), null);
			Assert.NotNull(image);
		}

		/// <summary>A database whose version cannot be read, or whose major version is not the supported one, counts as outdated.</summary>
		[Fact]
		public void ShippedDatabaseIsOfTheSupportedVersion() {
			using (var database = FirmwareDatabase.Connect()) {
				Assert.False(database.IsOutdated(database));
			}
		}
	}
}
