/*
 * Boots a native Tria-Link ring from the adapter station. It gets the two physical links ready,
 * waits until the ring reports closed, and then gives each station found at addresses 0 to 64 its
 * own address. StartLink reads and writes the PHY registers of Link2 and Link4 through periphery
 * sessions on the management bus, and it toggles loopback mode when the links do not come ready.
 * AcquireStations then runs the address steps in a fixed order. Claims on temporary addresses from
 * 65 upward pass from DisambiguateStations to ReassignStations, which releases them.
 */
using System;
using System.Threading;
using Melbenex.Diagnostics;
using Melbenex.TriaLink.Groups;
using Melbenex.TriaLink.Packets;
using Melbenex.TriaLink.Periphery;
using Melbenex.TriaLink.Sessions;

namespace Melbenex.TriaLink.Adapter {

	internal sealed class NativeTriaLinkBootManager : TriaLinkBootManager {

		/// <summary>
		/// When the adapter station has this address, HasEthernetPhysicals is false. ReadyToUse
		/// then skips all register reads, and StartLink skips the loopback checks.
		/// </summary>
		internal const int UsbObserverAddress = 252;

		public NativeTriaLinkBootManager(ITriaLinkBootProtocol protocol) : base(protocol) {
		}

		bool HasEthernetPhysicals => GroupManager.AdapterStation.Address != UsbObserverAddress;

		/// <summary>
		/// Makes four management-bus round trips on each call. StartLink polls it every 10 ms, so
		/// each poll costs these reads. A link counts as ready when status bit 0x04 is set and
		/// neither status bit 0x02 nor any interrupt bit in 0xC4 is set. For example, top2 = 0x04
		/// with ist2 = 0 passes, while ist2 = 0x40 marks the link suspect.
		/// </summary>
		bool ReadyToUse {
			get {
				if (HasEthernetPhysicals) {
					ITriaLinkStation station = GroupManager.AdapterStation;
					uint top2 = ReadManagementRegister(station, ManagementDeviceAddress.Link2, PhysicalLinkDeviceAddress.BasicStatus);
					uint top4 = ReadManagementRegister(station, ManagementDeviceAddress.Link4, PhysicalLinkDeviceAddress.BasicStatus);
					uint ist2 = ReadManagementRegister(station, ManagementDeviceAddress.Link2, PhysicalLinkDeviceAddress.BasicInterrupt);
					uint ist4 = ReadManagementRegister(station, ManagementDeviceAddress.Link4, PhysicalLinkDeviceAddress.BasicInterrupt);
					bool suspect2 = (top2 & 0x02) != 0 || (ist2 & 0xC4) != 0;
					bool suspect4 = (top4 & 0x02) != 0 || (ist4 & 0xC4) != 0;
					bool linkUp2 = (top2 & 0x04) != 0;
					bool linkUp4 = (top4 & 0x04) != 0;
					return linkUp2 && !suspect2 && linkUp4 && !suspect4;
				} else {
					return true; // assume USB observer, which never has physicals
				}
			}
		}

		/// <summary>
		/// The register address is the device base plus the sub-address, read through the TermPhy
		/// periphery port. The session is deactivated even when the wait times out.
		/// </summary>
		uint ReadManagementRegister(ITriaLinkStation station, ManagementDeviceAddress address, PhysicalLinkDeviceAddress subAddress) {
			IStatusSession session = Protocol.ReadPeripheryRegister(null, null, station, (byte)PeripheraLinkAddress.TermPhy, (ushort)((ushort)address + (byte)subAddress));
			try {
				if (!session.WaitResponse()) {
					throw new TriaLinkException("The session timed out.");
				}
			} finally {
				session.Deactivate();
			}
			return session.StatusResponse.PeripheryData.AsUInt32;
		}

		/// <summary>
		/// Default is 0x3100, and Default with LoopBack added is 0x7100. These are the only two
		/// values SetLoopBackMode writes.
		/// </summary>
		[Flags]
		enum PhysicalLinkBasicControlRegisterFlags : ushort {
			Reset = 0x8000,
			LoopBack = 0x4000,
			SpeedSelect = 0x2000,
			AutoNegotiationEnable = 0x1000,
			PowerDown = 0x0800,
			Isolate = 0x0400,
			RestartAutoNegotiation = 0x0200,
			DuplexMode = 0x0100,
			CollisionTest = 0x0080,
			DisableTransmitter = 0x0001,
			Default = SpeedSelect | AutoNegotiationEnable | DuplexMode
		}

		/// <summary>
		/// Writes the whole control word rather than changing one bit. It throws on a missing
		/// answer or on a periphery write timeout.
		/// </summary>
		void SetLoopBackMode(ManagementDeviceAddress managementDeviceAddress, bool set) {
			TamValue32 value = set ? (uint)(PhysicalLinkBasicControlRegisterFlags.LoopBack | PhysicalLinkBasicControlRegisterFlags.SpeedSelect | PhysicalLinkBasicControlRegisterFlags.AutoNegotiationEnable | PhysicalLinkBasicControlRegisterFlags.DuplexMode) : (uint)PhysicalLinkBasicControlRegisterFlags.Default;
			IStatusSession session = Protocol.WritePeripheryRegister(null, null, GroupManager.AdapterStation, (byte)PeripheraLinkAddress.TermPhy, (ushort)((ushort)managementDeviceAddress + (ushort)PhysicalLinkDeviceAddress.BasicControl), value);
			try {
				if (!session.WaitResponse()) {
					throw new TriaLinkException("A communication timeout occurred");
				} else if (session.StatusResponse.PeripheryWriteTimeout) {
					throw new TriaLinkException("The control register of the device with address " + managementDeviceAddress + " on the management bus could not be written");
				}
			} finally {
				session.Deactivate();
			}
		}

		/// <summary>
		/// The total time StartLink may spend getting the links ready.
		/// </summary>
		static readonly TimeSpan MAXIMAL_RESET_DURATION = new TimeSpan(0, 0, 15);
		/// <summary>
		/// The time each round of StartLink polls readiness before it forces loopback.
		/// </summary>
		static readonly TimeSpan DURATION_TO_LOOPBACK = new TimeSpan(0, 0, 5);
		/// <summary>
		/// The pause after loopback is set and the pause between the two loopback resets.
		/// </summary>
		static readonly TimeSpan RESET_LINK_DURATION = new TimeSpan(0, 0, 0, 0, 500);
		/// <summary>
		/// The time CheckClosed waits for the ring to close before it escalates.
		/// </summary>
		static readonly TimeSpan STATION_STARTUP_DURATION = new TimeSpan(0, 0, 10);

		/// <summary>
		/// Link2 and Link4 are reset one after the other, with RESET_LINK_DURATION between the two
		/// writes.
		/// </summary>
		void ResetLoopbackMode() {
			SetLoopBackMode(ManagementDeviceAddress.Link2, false);
			Thread.Sleep(RESET_LINK_DURATION);
			SetLoopBackMode(ManagementDeviceAddress.Link4, false);
		}

		/// <summary>
		/// Reads the control register and returns whether bit 0x4000 is set.
		/// </summary>
		bool IsInLoopBackMode(ManagementDeviceAddress managementDeviceAddress) {
			IStatusSession statusSession = Protocol.ReadPeripheryRegister(null, null, GroupManager.AdapterStation, (byte)PeripheraLinkAddress.TermPhy, (ushort)((ushort)managementDeviceAddress + (ushort)PhysicalLinkDeviceAddress.BasicControl));
			bool noTimeout = statusSession.WaitResponse();
			IStatusResponse response = statusSession.StatusResponse;
			statusSession.Deactivate();
			if (!noTimeout) {
				throw new TriaLinkException("A communication timeout occurred");
			}
			uint control = response.PeripheryData.AsUInt32;
			if (statusSession.StatusResponse.PeripheryWriteTimeout) {
				throw new TriaLinkException("The control register of the device with address " + managementDeviceAddress + " on the management bus could not be written");
			} else {
				return (control & (uint)PhysicalLinkBasicControlRegisterFlags.LoopBack) != 0;
			}
		}

		/// <summary>
		/// Polls every 10 ms for up to 10 s. Each poll of IsClosed may send a self-ping. If the
		/// ring never reports closed, EscalateRingOpenFailure is called.
		/// </summary>
		protected override void CheckClosed() {
			if (!IsClosed) {
				DateTime begin = DateTime.Now;
				bool wasClosed = false;
				while (DateTime.Now - begin < STATION_STARTUP_DURATION) {
					if (IsClosed) {
						wasClosed = true;
						if (!Endpoint.Verbose) {
							break;
						}
						Log.Talk(System.Diagnostics.TraceEventType.Verbose, "Tria-Link: Closed.");
						break;
					}
					Thread.Sleep(10);
				}
				if (!wasClosed) {
					EscalateRingOpenFailure();
				}
			}
		}

		/// <summary>
		/// Clears addresses 65 to 128 so DisambiguateStations can use them as temporary addresses.
		/// Each address gets two unanswered ClearStationAddress writes. The byte loop ends because
		/// 129 is greater than 128.
		/// </summary>
		void ClearInitializeRange() {
			for (byte station = 65; station <= 128; station++) {
				ITriaLinkStation claim = GroupManager.ClaimStation(this, station, Port.PciUsb);
				try {
					for (int retry = 0; retry < 2; retry++) {
						Protocol.WriteStatus(false, claim, StatusPacket.TxWord2Masks.ClearStationAddress);
					}
				} finally {
					claim.ReleaseClaim(this);
				}
			}
			WaitOnce();
		}

		/// <summary>
		/// For each address 0 to 64, clears that address and then assigns temporary addresses one
		/// at a time until a temporary address gets no answer. The station counter carries over
		/// between addresses. For example, if two stations answer at address 3, they take 65 and
		/// 66, 67 gets no answer, and collisions[3] holds the claims for 65 and 66. Address 4 then
		/// starts at 67. Addresses with no answering station get no key.
		/// </summary>
		System.Collections.Generic.IDictionary<byte, System.Collections.Generic.IList<ITriaLinkStation>> DisambiguateStations() {
			byte station = 65;
			System.Collections.Generic.Dictionary<byte, System.Collections.Generic.IList<ITriaLinkStation>> collisions = new System.Collections.Generic.Dictionary<byte, System.Collections.Generic.IList<ITriaLinkStation>>();
			for (byte address = 0; address <= 64; address++) {
				ITriaLinkStation claim = GroupManager.ClaimStation(this, address, Port.PciUsb);
				try {
					Protocol.WriteStatus(false, claim, StatusPacket.TxWord2Masks.ClearStationAddress);
				} finally {
					claim.ReleaseClaim(this);
				}
				WaitOnce();
				bool noAnswers = false;
				do {
					ITriaLinkStation temporaryClaim = GroupManager.ClaimStation(this, station, Port.PciUsb);
					try {
						Protocol.WriteStatus(false, GroupManager.BootAddressee, StatusPacket.TxWord2Masks.SetStationAddress, temporaryClaim);
						WaitOnce();
						IStatusSession statusSession = Protocol.ReadStatus(null, null, temporaryClaim);
						try {
							WaitOnce();
						} finally {
							statusSession.Deactivate();
						}
						// A missing status response ends the loop for this address. The address
						// that got no answer is released and reused next.
						if (statusSession.StatusResponse is null) {
							noAnswers = true;
						} else {
							if (!collisions.ContainsKey(address)) {
								collisions.Add(address, new System.Collections.Generic.List<ITriaLinkStation>(1));
							}
							collisions[address].Add(temporaryClaim);
							// The next temporary address is claimed before the finally block
							// releases temporaryClaim, so the claim just recorded in collisions stays
							// held.
							temporaryClaim = GroupManager.ClaimStation(this, ++station, Port.PciUsb);
							CheckForIllegalGroupAddresses((StatusPacket)statusSession.StatusResponse);
						}
					} finally {
						temporaryClaim.ReleaseClaim(this);
					}
				} while (!noAnswers);
			}
			return collisions;
		}

		/// <summary>
		/// Takes over the held claims from DisambiguateStations and releases each one after its
		/// station is moved. At a nonzero key the first collider keeps the key address. At key 0
		/// every collider gets a free address. Free addresses start at 1 and skip every dictionary
		/// key. For example, with {0:[65], 3:[66,67]} in that order, 65 becomes 1, 66 stays at 3,
		/// and 67 becomes 2.
		/// </summary>
		void ReassignStations(System.Collections.Generic.IDictionary<byte, System.Collections.Generic.IList<ITriaLinkStation>> stations) {
			byte freeStation = 1;
			foreach (var collision in stations) {
				byte address = collision.Key;
				System.Collections.Generic.IList<ITriaLinkStation> colliders = collision.Value;
				bool addressingBroadcast = address == (byte)0;
				int lowestNonBroadcastReassign = addressingBroadcast ? 0 : 1;
				Log.WarnIf(!addressingBroadcast && colliders.Count > 1, "Tria-Link: Found {0} stations with address {1}. Only one of them is retained.", colliders.Count, address);
				for (int i = 0; i < colliders.Count; i++) {
					byte newAddress = i < lowestNonBroadcastReassign ? address : freeAddress();
					// 'stations.Count + 1' never sufficient since the dictionary can have holes.
					// Worst case is that every address only refers to empty lists.
					// The correct defense is therefore the 'ContainsKey' check.
					byte freeAddress() {
						while (stations.ContainsKey(freeStation)) {
							freeStation++;
						}
						return freeStation++;
					}
					ITriaLinkStation claim = GroupManager.ClaimStation(this, newAddress, Port.PciUsb);
					// Unlike the other status writes, this one waits for an answer, so a station
					// that does not take its new address throws.
					IStatusSession session = Protocol.WriteStatus(true, colliders[i], StatusPacket.TxWord2Masks.SetStationAddress, claim);
					bool responded = session.WaitResponse();
					session.Deactivate();
					if (!responded) {
						throw new TriaLinkException("Timeout while assigning station address.");
					}
					colliders[i].ReleaseClaim(this);
				}
			}
		}

		/// <summary>
		/// The base result is only trusted after a self-ping is answered. A TriaLinkException
		/// during the ping counts as not closed.
		/// </summary>
		public override bool IsClosed {
			get {
				bool closed = base.IsClosed;
				if (closed) {
					try {
						ISession ping = Protocol.PingSelf();
						closed = ping.WaitResponse();
						ping.Deactivate();
					} catch (TriaLinkException) {
						closed = false;
					}
				}
				return closed;
			}
		}

		/// <summary>
		/// Waits by using IsClosed's self-ping round trip as a delay. If the first check reports
		/// closed, it pings once more. The results are discarded.
		/// </summary>
		protected override void WaitOnce() {
			if (IsClosed) {
				_ = IsClosed;
			}
		}

		protected override bool StartLink() {
			if (HasEthernetPhysicals) {
				if (IsInLoopBackMode(ManagementDeviceAddress.Link2) || IsInLoopBackMode(ManagementDeviceAddress.Link4)) {
					if (Endpoint.Verbose) {
						Log.Inform("Tria-Link: Reset loopback mode.");
					}
					ResetLoopbackMode();
				}
			}
			// Despite its name, this holds the deadline 15 s from now, not the start time.
			DateTime begin = DateTime.Now + MAXIMAL_RESET_DURATION;
			if (Endpoint.Verbose) {
				Log.Talk(System.Diagnostics.TraceEventType.Verbose, "Tria-Link: Determine whether physicals are ready.");
			}
			bool ready = ReadyToUse;
#pragma warning disable S1564
			// Each round polls up to 5 s. If the links are still not ready, it sets loopback on
			// the broadcast device, waits 500 ms, and resets both links. Rounds continue until the
			// links are ready or the 15 s deadline passes.
			while (!ready && DateTime.Now < begin) {
				DateTime loopEnd = DateTime.Now + DURATION_TO_LOOPBACK;
				while (!ReadyToUse && DateTime.Now < loopEnd) {
					Thread.Sleep(10);
				}
				if (!ReadyToUse) {
					Log.Warn("Tria-Link: Booting temporarily sets loopback mode.");
					SetLoopBackMode(ManagementDeviceAddress.Broadcast, true);
					Thread.Sleep(RESET_LINK_DURATION);
					ResetLoopbackMode();
				}
				ready = ReadyToUse;
			}
#pragma warning restore S1564
			return ready;
		}

		/// <summary>
		/// The order matters. CheckClosed comes first, then error counters are cleared on the
		/// broadcast group, then the temporary range 65 to 128 is freed. Duplicates are then split,
		/// addresses are reassigned from the collected claims, and groups are identified last.
		/// </summary>
		protected override void AcquireStations() {
			CheckClosed();
			Protocol.WriteStatus(false, GroupManager.BroadcastGroup, StatusPacket.TxWord2Masks.ClearCrcError | StatusPacket.TxWord2Masks.ClearReceiveOverflowCount);
			this.ClearInitializeRange();
			System.Collections.Generic.IDictionary<byte, System.Collections.Generic.IList<ITriaLinkStation>> stations = this.DisambiguateStations();
			this.ReassignStations(stations);
			this.IdentifyGroups();
		}
	}
}
