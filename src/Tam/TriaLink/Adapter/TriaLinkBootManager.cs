namespace Melbenex.TriaLink.Adapter {
	using System;
	using System.Collections.Generic;
	using System.Collections.ObjectModel;
	using System.Linq;
	using Diagnostics;
	using Groups;
	using Packets;
	using Sessions;
	using Melbenex.Collections;
	using static Packets.StatusPacket;

	/// <summary>
	/// <see cref="TriaLinkBootManager"/> implements a generic <see cref="TriaLinkBootContext">boot context</see> for
	/// <see cref="ITriaLinkBootProtocol"/>.
	/// </summary>
	/// <para>
	/// The booting method of Tria-Link after power-up is different in all protocols. E.g. adapter devices must know the
	/// address of the master station, and version 1 is free running, i.e. the data link layer refuses to work before the first
	/// identification is received, in version 2 to 8 it refuses to work before a valid start of ring (SOR) has been
	/// received. The details of booting are different too: version 1 to 8 have only one <em>service period</em>, when
	/// reading identifications, version 9 introduces two more service phases for <see cref="ClearLocalBusErrors">
	/// clearing local bus errors </see> and <see cref="ClearUniqueDeviceIds">clearing unique device identifications
	/// </see>.</para>
	public class TriaLinkBootManager : BootManager, IStatusResponseHandler, ISessionClaimant {
		private readonly IList<IStatusResponse> _responses = new List<IStatusResponse>();

		public TriaLinkBootManager(ITriaLinkBootProtocol protocol) : base(protocol) { }

		/// <summary>
		/// If the station has illegal group addresses, sets them to 0. Issues a warning if so.
		/// </summary>
		/// <para>
		/// Actually, the device must be compatible with erased data records. If the device in
		/// question is broken beyond that point, it is ok if BootManager clears the data records
		/// regardless, or it is ok if the device refuses to do that, because the device has other
		/// deficiencies anyways.
		/// </para>
		/// <param name="response"></param>
		/// <remarks>Version 2 of Tama says it is illegal to enter zero station addresses.</remarks>
		protected void CheckForIllegalGroupAddresses(StatusPacket response) {
			// check group addresses
				var mask = (TxWord2Masks)((response.Group1Address == 0 ? 0x08 : 0) | (response.Group2Address == 0 ? 0x20 : 0) | (response.Group3Address == 0 ? 0x80 : 0));
			if (mask != 0) {
				var station = response.GetStation(GroupManager);
				Log.Warn(
					"Station {0} has illegal group addresses, which are now reset to undefined. Due to the illegal addresses, the station address may have been altered during booting. If this warning persists, consider to change the startup settings of the station.",
					station.Address);
				// The write reports a timeout as an exception so booting stops instead of
				// continuing with illegal group addresses.
				var session = Protocol.WriteStatus(true, station, mask, null);
				var success = session.WaitResponse();
				session.Deactivate();
				if (!success)
					throw new TriaLinkException("Failed to clear illegal group addresses. A timeout occurred.");
			}
		}

		/// <summary>
		/// Ping the bus and create groups according to arrived responses.
		/// </summary>
		protected void IdentifyGroups() {
			// Group address 0xFF means an unused slot. The slot position gives the membership
			// index 1 to 3, which leaves index 0 for the station's own address.
			var responses = PingBroadcast();

			var maps = new Dictionary<byte, GroupAddressMap>();
			foreach (StatusPacket response in responses) {
				var groupAddresses = new[] { response.Group1Address, response.Group2Address, response.Group3Address };
				for (var index = 0; index < 3; index++) {
					var groupAddress = groupAddresses[index];
					if (groupAddress != 0xFF) {
						GroupAddressMap map;
						if (!maps.ContainsKey(groupAddress)) {
							map = new GroupAddressMap();
							maps.Add(groupAddress, map);
						} else {
							map = maps[groupAddress];
						}
						// A station listing the same group in two slots is recorded once, at its
						// first slot; the duplicate is only logged.
						if (!map.Contains(response.Source)) {
							map.Add(new AddressMapEntry(response.Source, index + 1));
						} else {
							Log.Warn("Tria-Link: Got response from station " + response.Source + ", again.");
						}
					}
				}
			}

			// Every discovered group is created as observed, so the boot never writes group
			// settings to the devices.
			foreach (var pair in maps) {
				GroupManager.CreateGroup(
					claimant: this,
					groupAddress: pair.Key,
					ownership: GroupOwnership.Observed,
					groupPort: Port.PciUsb,
					stationMemberships: pair.Value.ToArray()
				);
			}
		}

		/// <summary>
		/// Pings the bus and callects the responses.
		/// </summary>
		/// <returns>The stations that responded.</returns>
		protected IList<IStatusResponse> PingBroadcast() {
			// Responses arrive through OnStatusResponse into the shared list, which is cleared
			// first. The returned list is that same instance and is cleared again by the next
			// ping.
			_responses.Clear();
			var session = Protocol.ReadStatus(null, this, GroupManager.BroadcastGroup);
			WaitOnce();
			session.Deactivate();
			return _responses;
		}

		/// <summary>
		/// Waits shortly for responses and frame errors. Log this frame errors.
		/// </summary>
		protected virtual void WaitOnce() {
			// time for answers and decoder errors
			var closed = IsClosed;
		}

		/// <summary>
		/// Throws an adequate exception for when the Tria-Link is not closed.
		/// </summary>
		protected static void EscalateRingOpenFailure() {
			throw new TriaLinkException("The Tria-Link is not ready. Ensure there is one and only one master, and check cabling. If cabling seems to be correct, replace cabling, begin to reduce the number of Tria-Link stations or replace hardware.");
		}

		/// <summary>
		/// Raises exceptions if Tria-Link is not ready upon boot.
		/// </summary>
		protected virtual void CheckClosed() {
			if (!IsClosed)
				EscalateRingOpenFailure();
		}

		#region Implementation of ISessionClaimant

		private sealed class GroupAddressMap : KeyedCollection<byte, AddressMapEntry> {
			protected override byte GetKeyForItem(AddressMapEntry item) {
				return item.StationAddress;
			}
		}
		void IStatusResponseHandler.OnStatusResponse(IStatusResponse response) {
			_responses.Add(response);
		}

		bool ISessionClaimant.ExpectConflicts => true;

		void ISessionClaimant.OnSessionTimeout(ISession session) { }

		#endregion

		/// <summary>
		/// Claims address 1 as a temporary handle to reach the local adapter. That claim is
		/// released in finally unless the adapter reports sender 0, in which case it is kept.
		/// </summary>
		protected internal override void FindAdapterStation(bool acceptInvalidAddress, bool reset) {
			byte stationAddress = 0;
			bool tlStationSet = false;
			bool sourceIsZero = false;

			var stationLocal = GroupManager.ClaimStation(this, TriaLinkStation.MinAddress, Port.Local);

			try {
				ISession session;
				try {
					session = Protocol.ReadStatus(null, null, stationLocal);
				} catch (TriaLinkException exception) {
					throw new TriaLinkException("Failed to communicate with the adapter.", exception);
				}
				if (session.WaitResponse()) {
					stationAddress = ((IStatusSession)session).StatusResponse.SenderAddress;
					tlStationSet = true;
					sourceIsZero = stationAddress == 0;

				}
				session.Deactivate();
			} finally {
				if (stationLocal != null && !sourceIsZero) {
					stationLocal.ReleaseClaim(this);
				}
			}
			// A status answer with sender 0 is accepted only when acceptInvalidAddress is set, and
			// 0xFF always fails. Any other address is claimed as the adapter station.
			if (tlStationSet) {
				switch (stationAddress) {
					case 0:
						if (!acceptInvalidAddress)
							throw new TriaLinkException("Adapter station must have an address.\nMake sure there is a master in the Tria-Link,\nand re-initialize the Tria-Link before using the observer.");
						break;
					case 0xFF:
						throw new TriaLinkException("Internal error: adapter station address must not be the broadcast address.");
					default:
						GroupManager.ClaimStation(this, stationAddress, Port.Local);
						break;
				}
				return;
			} else {
				throw new TriaLinkException("Could not communicate with the adapter.");
			}
		}

		#region Reloaded startup

		protected override void IdentifyStations() {
			CheckClosed();
			WaitOnce();
			var responses = PingBroadcast();

			// Records every address that answered, including the adapter, 0 and 0xFF, so none of
			// them is chosen as a new address.
			var actualOnBusAddresses = new BitSet(0x100);

			var adapterAddress = GroupManager.AdapterStation.Address;

			foreach (StatusPacket response in responses) {
				// register that the station responed to the ping
				var source = response.Source;
				actualOnBusAddresses[source] = true;

				// ignore "my" station and the invalid address
				if (source != adapterAddress && source != 0) {
					if (source == 0xFF) {
						Log.Warn("Tria-Link: Filtered response from broadcast address.");
					} else {
						if (GroupManager.GetStation(source) == null)
							GroupManager.ClaimStation(this, source, response.DestinationPort);
					}
				}

				// Here we erase illegal group addresses.
				CheckForIllegalGroupAddresses(response);
			}

			// find a new address
			const byte minReloadedAddress = TriaLinkStation.MaxAddress;
			var reloadedAddress = minReloadedAddress;
			ITriaLinkStation station;
			IStatusSession session;
			do {
				while (actualOnBusAddresses[reloadedAddress])
					reloadedAddress--;
				station = GroupManager.ClaimStation(this, reloadedAddress, Port.PciUsb);
				Protocol.WriteStatus(false, GroupManager.BootAddressee, TxWord2Masks.SetStationAddress, station);
				session = Protocol.ReadStatus(null, null, station);
				try {
					WaitOnce();
				} finally {
					session.Deactivate();
				}
				// Moves past the candidate just tried, so the next round never retries it.
				reloadedAddress--;
			} while (session.StatusResponse != null);

			// release the station claimed for changing the address.
			station.ReleaseClaim(this);

			// get group memberships
			IdentifyGroups();
		}
		#endregion

	}

}
