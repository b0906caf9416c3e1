/*
 * Boots a simulated Tria-Link by writing station addresses straight into the simulated devices and
 * claiming each address on the PciUsb port through GroupManager. The adapter station gets 0xFE,
 * acquisition numbers devices from 1 in link order, and identification gives each device still at
 * address 0 the lowest free address from 1 upward.
 */
using System.Linq;

namespace Melbenex.TriaLink.Adapter.Simulation {

	internal sealed class SimulationBootManager : BootManager {

		private readonly SimulatedTriaLink _link;

		public SimulationBootManager(ITriaLinkBootProtocol protocol)
			: base(protocol) {
			// The as cast yields null for any other link type, and the check below turns that into
			// an exception, so later methods use _link without null checks.
			_link = protocol.Link as SimulatedTriaLink;
			if (_link == null) {
				throw new System.InvalidOperationException("Expected a simulated Tria-Link.");
			}
		}

		protected override void FindAdapterStation(bool acceptInvalidAddress, bool reset) {
			const byte unknown = 0xFF;
			const byte adapterStationAddress = 0xFE;
			_link.AdapterStation.AssignAddresses(adapterStationAddress, unknown, unknown, unknown);

			// visible to the adapter
			GroupManager.ClaimStation(
				null,
				adapterStationAddress,
				Port.PciUsb);
		}

		protected override void AcquireStations() {
			const byte unknown = 0xFF;
			byte address = 1;
			for (var index = 0; index < _link.StationCount; index++) {
				var device = _link[index];
				device.AssignAddresses(address, unknown, unknown, unknown);
				GroupManager.ClaimStation(null, address, Port.PciUsb);
				address++;
			}
		}

		protected override void IdentifyStations() {
			// make actual acquire, i.e., merge stations with same addresses
			var deviceStationAddresses = new System.Collections.Generic.List<byte>(capacity: _link.StationCount);
			for (var index = 0; index < _link.StationCount; index++) {
				deviceStationAddresses.Add(_link[index].StationAddress);
			}
			// Duplicates collapse here, so the search below skips each occupied address.
			deviceStationAddresses = deviceStationAddresses.Distinct().ToList();

			const byte acquireStationAddress = 0x00;
			const byte unknownBootAdapterStationAddress = 0xFF;
			const byte stgAddress = 0x01;
			var stationAddress = stgAddress;
			var bootAdapterStationAddress = unknownBootAdapterStationAddress;
			for (var index = 0; index < _link.StationCount; index++) {
				var device = _link[index];
				var deviceStationAddress = device.StationAddress;
				if (deviceStationAddress == acquireStationAddress) {
					// Example: with addresses {0, 1, 3}, the device at 0 skips 1 and gets 2; a
					// second device at 0 would skip 3 and get 4.
					while (deviceStationAddresses.Contains(stationAddress)) {
						stationAddress++;
					}
					device.AssignAddresses(stationAddress, bootAdapterStationAddress, bootAdapterStationAddress, bootAdapterStationAddress);
					// Recording the new address keeps a later address-0 device from receiving it
					// too.
					deviceStationAddresses.Add(stationAddress);
					stationAddress++;
				}

				// Every device is claimed, including those whose address was kept.
				GroupManager.ClaimStation(null, device.StationAddress, Port.PciUsb);
			}
		}

	}

}
