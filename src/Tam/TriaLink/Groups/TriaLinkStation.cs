/*
 * Models one station address on the link: ClaimStation creates and registers each instance under
 * the group manager's lock and gives it two fixed membership slots, itself at index 0 and the
 * broadcast group at the last index. Identification data is read lazily and cached.
 * GetPeripheryLayoutId decides the path: a non-zero layout id means FPGA periphery registers are
 * read, while zero falls back to the CPU identification or the unique device id. Every bus read
 * opens a session, waits for the answer and deactivates the session before the result is used.
 * Group memberships live in a slot array mirrored by a bit set indexed by group address, and both
 * are changed together under the array's lock.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Melbenex.Collections;
using Melbenex.Diagnostics;
using Melbenex.TriaLink.Adapter;
using Melbenex.TriaLink.Sessions;

namespace Melbenex.TriaLink.Groups {
	/// <summary>
	/// Represents a Tria-Link station.
	/// </summary>
	public sealed class TriaLinkStation : Addressee, ITriaLinkStation {

		/// <summary>
		/// The higest address that is allowed before groups get deconfigured. 
		/// </summary>
		internal const byte MinInitAddress = 0x41;

		/// <summary>
		/// Stations with addresses above this theshold would be deconfigured
		/// upon receiption of identification.
		/// </summary>
		internal const byte MaxInitAddress = 0x80;

		/// <summary>
		/// The lower bound of the interval of station addresses.
		/// </summary>
		public const byte MinAddress = 1;

		/// <summary>
		/// The upper bound of the interval of station addresses.
		/// </summary>
		public const byte MaxAddress = 0x40;

		/// <summary>
		/// The number of address slots of a station, including its own address and the broadcast address.
		/// </summary>
		public const int MaxAddressCount = 5;
		/// <summary>
		/// The two reserved slots are index 0 (the station itself) and index MaxAddressCount - 1
		/// (broadcast), as filled in ClaimStation. That leaves indices 1 to 3 for the three group
		/// addresses, so 2 + 3 equals MaxAddressCount.
		/// </summary>
		public const int ReservedAddressCount = 2;
		public const int GroupAddressCount = 3;

		/// <summary>
		/// Only created when the link's session threshold is positive; otherwise it stays null and
		/// ITriaLinkStation.CongestionControl returns null.
		/// </summary>
		private readonly CongestionControl _congestionControl;

		private readonly SubBus _subordinateBus;
		/// <summary>
		/// Response caches: each is filled on first use and is not reset in this class, so later
		/// reads return the same data without bus traffic.
		/// </summary>
		private IStatusResponse _hardwareIdResponse;
		private IStatusResponse _hardwareRevisionIdResponse;
		private IStatusResponse _hardwareSerialNumberResponse;
		private IStatusResponse _fpgaFirmwareIdResponse;
		private IStatusResponse _peripheralLayoutIdResponse;

		/// <summary>
		/// Set before the first PLL/CPU wait in GetIdentificationResponse, so that wait happens at
		/// most once per station; later identification failures throw at once.
		/// </summary>
		private bool _cpuPinged;
		private IIdentificationResponse _identificationResponse;
		private HardwareIdentification _hardwareIdentification;
		private IAddressControlResponse _uniqueDeviceIdResponse;

		/// <summary>
		/// Returns true only if the session was answered and the response does not flag a periphery
		/// read timeout. On no answer, response is null; on a periphery timeout, response is still
		/// assigned but false is returned. With throwOnError, both cases throw instead.
		/// </summary>
		private bool GetPeripheralResponse(IStatusSession session, bool throwOnError, out IStatusResponse response) {
			var responseReceived = session.WaitResponse();
			session.Deactivate();
			if (!responseReceived) {
				if (throwOnError)
					ThrowTimeout(session);
				response = null;
			} else {
				response = session.StatusResponse;
				// The response is kept even on a local-bus timeout so callers can inspect it; only
				// the returned flag reports the failure.
				responseReceived = !response.PeripheryReadTimeout;
				if (!responseReceived && throwOnError)
					ThrowLocalBusReadTimeout(response);
			}
			return responseReceived;
		}

		/// <summary>
		/// These helpers pass throwOnError as true, so when they return, the matching cache field
		/// is set.
		/// </summary>
		private bool GetHardwareIdResponse() {
			return GetPeripheralResponse(GroupManager.TriaLink.ReadHardwareId(null, null, this), true, out _hardwareIdResponse);
		}

		private void GetHardwareRevisionIdResponse() {
			GetPeripheralResponse(GroupManager.TriaLink.ReadHardwareRevisionId(null, null, this), true, out _hardwareRevisionIdResponse);
		}

		private void GetHardwareSerialNumberResponse() {
			GetPeripheralResponse(GroupManager.TriaLink.ReadHardwareSerialNumber(null, null, this), true, out _hardwareSerialNumberResponse);
		}

		private void ThrowLocalBusReadTimeout(IStatusResponse response) {
			throw new TriaLinkException($"Local-bus read timeout on register 0x{response.PeripheryRegisterAddress:X8}, device 0x{response.PeripheryDeviceAddress:X2}, {this}.");
		}

		/// <summary>
		/// Stations without periphery skip this. Otherwise it polls periphery register 7 of device
		/// 0 until the top bit reads as set or 15 seconds pass. A session or local-bus timeout
		/// throws at once. Running out of time returns silently, and the caller's next read
		/// decides.
		/// </summary>
		private void WaitForPll() {
			if (PeripheryLayoutId != 0) {
				var warn = true;
				var begin = DateTime.Now;
				var delta = TimeSpan.FromSeconds(15);
				do {
					var session = GroupManager.TriaLink.ReadPeripheryRegister(null, null, this, 7, 0);
					var respond = session.WaitResponse();
					var response = session.StatusResponse;
					session.Deactivate();
					if (!respond) ThrowTimeout(session);
					if (response.PeripheryReadTimeout) ThrowLocalBusReadTimeout(response);
					if ((response.PeripheryData.AsUInt32 & 0x8000_0000) != 0) break;
					// The flag limits the log message to the first unsuccessful poll.
					if (warn)
						Log.Inform($"CPU of {this} doesn't respond. Waiting up to 15 seconds until PLL is locked.");
					warn = false;
				} while (DateTime.Now - begin < delta);
			}
		}

		/// <summary>
		/// Reports only whether an identification read was answered; the content is discarded.
		/// </summary>
		private bool PingCpu() {
			ISession session = Link.ReadIdentifications(null, null, this);
			var result = session.WaitResponse();
			session.Deactivate();
			return result;
		}

		/// <summary>
		/// Polls back to back with no delay for up to 10 seconds, then pings once more and throws
		/// if that last ping also fails. If the CPU answers after 4 seconds, the loop exits and the
		/// final ping succeeds.
		/// </summary>
		private void WaitForCpu() {
			var timeout = TimeSpan.FromSeconds(10);
			var beginTime = DateTime.Now;
			if (!PingCpu()) {
				Log.Inform($"CPU of {this} doesn't respond. Waiting up to {timeout.TotalSeconds} seconds until device is responding.");
				do {
				} while (!PingCpu() && DateTime.Now - beginTime < timeout);
				if (!PingCpu()) throw new TriaLinkException($"The CPU of {this} failed to respond.");
			}
		}

		/// <summary>
		/// Addresses above 0xF0 read the master-side counter at masterIndex from the Left sub-bus,
		/// and for TD-bus hardware also from the Right sub-bus, adding the two. Other stations read
		/// slaveIndex from the Local sub-bus. An unanswered session contributes 0. The ushort sum
		/// wraps modulo 65536 in an unchecked context.
		/// </summary>
		private ushort GetStatisticsCount(StatisticSelector selector, int masterIndex, int slaveIndex) {
			ushort statisticsCount;
			if (Address > 0xF0) {
				var controlCounterLeft = Link.ControlStatistics(
					address: this,
					isGet: true,
					statisticSelector: selector,
					reset: false,
					subordinateBus: SubBus.Left
				);
				if (controlCounterLeft.WaitResponse()) {
					statisticsCount = controlCounterLeft.ControlStatisticsResponse.GetStatisticsCount(masterIndex);
				} else {
					statisticsCount = default(ushort);
				}

				controlCounterLeft.Deactivate();

				if (HardwareIdDetails.IsTdBus) {
					var controlCounterRight = Link.ControlStatistics(
						address: this,
						isGet: true,
						statisticSelector: selector,
						reset: false,
						subordinateBus: SubBus.Right
					);
					if (controlCounterRight.WaitResponse()) {
						statisticsCount += controlCounterRight.ControlStatisticsResponse.GetStatisticsCount(masterIndex);
					}

					controlCounterRight.Deactivate();
				}
			} else {
				var controlCounterLocal = Link.ControlStatistics(
					address: this,
					isGet: true,
					statisticSelector: selector,
					reset: false,
					subordinateBus: SubBus.Local
				);
				if (controlCounterLocal.WaitResponse()) {
					statisticsCount = controlCounterLocal.ControlStatisticsResponse.GetStatisticsCount(slaveIndex);
				} else {
					statisticsCount = default(ushort);
				}

				controlCounterLocal.Deactivate();
			}
			return statisticsCount;
		}

		/// <summary>
		/// Yields 0 without periphery; otherwise it gives the low byte of the cached hardware
		/// revision id register, which throws if unreadable.
		/// </summary>
		internal byte FpgaHardwareCompatibility {
			get {
				if (PeripheryLayoutId == 0)
					return default;
				if (_hardwareRevisionIdResponse == null)
					GetHardwareRevisionIdResponse();
				return (byte)_hardwareRevisionIdResponse.PeripheryData.AsUInt32;
			}
		}

		internal bool? IsSubscriptionEnableDateSupported { get; set; }

		/// <summary>
		/// Scans from index 0 and returns -1 when all five slots are taken. After ClaimStation
		/// fills slots 0 and 4, a free result lies between 1 and 3.
		/// </summary>
		internal int GetFirstUnusedGroupIndex() {
			var unusedIndex = -1;
			for (var i = 0; i < _memberships.Length; i++)
				if (_memberships[i] == null) {
					unusedIndex = i;
					break;
				}
			return unusedIndex;
		}

		/// <summary>
		/// Unlike GetHardwareId, this returns the raw periphery hardware-id register without the
		/// controller adjustments. Without periphery it uses the unique device id when address
		/// control is supported, else the CPU identification.
		/// </summary>
		internal uint HardwareIdPreferPeriphery {
			get {
				uint id;
				var link = Link;
				GetPeripheryLayoutId(true, out var periphery);
				if (periphery != 0) {
					if (_hardwareIdResponse == null)
						GetHardwareIdResponse();
					id = _hardwareIdResponse.PeripheryData.AsUInt32;
				} else {
					if (link.Link.SupportsAddressControl) {
						id = GetUniqueDeviceId().HardwareId;
					} else {
						if (_identificationResponse == null)
							GetIdentificationResponse();
						id = _identificationResponse.HardwareId;
					}
				}
				return id;
			}
		}
		/// <summary>
		/// On PAL bus the value comes from the StatusError statistics (index 3 for master-side, 4
		/// for others); otherwise from a status read. A missing answer or any TriaLinkException
		/// yields 0, so 0 does not tell "no errors" from "unreadable".
		/// </summary>
		public ushort ChecksumErrorCount {
			get {
				try {
					if (Link.Link.DataLinkLayer == DataLinkLayers.PalBus) {
						return GetStatisticsCount(
							selector: StatisticSelector.StatusError,
							masterIndex: 3,
							slaveIndex: 4
						);
					} else {
						var session = Link.ReadStatus(null, null, this);
						ushort result;
						if (session.WaitResponse()) {
							result = session.StatusResponse.ChecksumErrorCount;
						} else {
							result = default(ushort);
						}
						session.Deactivate();
						return result;
					}
				} catch (TriaLinkException) {
					return 0;
				}
			}
		}

		/// <summary>
		/// Same scheme as ChecksumErrorCount, using the Internals statistics with index 7 for
		/// master-side and 6 for other stations.
		/// </summary>
		public ushort ReceiveOverflowCount {
			get {
				try {
					if (Link.Link.DataLinkLayer == DataLinkLayers.PalBus) {
						return GetStatisticsCount(
							selector: StatisticSelector.Internals,
							masterIndex: 7,
							slaveIndex: 6
						);
					} else {
						var session = Link.ReadStatus(null, null, this);
						ushort result;
						if (session.WaitResponse()) {
							result = session.StatusResponse.ReceiveOverflowCount;
						} else {
							result = default(ushort);
						}
						session.Deactivate();
						return result;
					}
				} catch (TriaLinkException) {
					return 0;
				}
			}
		}

		/// <summary>
		/// One bit per possible group address (256), kept in step with _memberships so that
		/// IsMemberOf and the duplicate check in AddToGroup need no scan.
		/// </summary>
		private readonly BitSet _membershipSet = new BitSet(1 << 8);

		/// <summary>
		/// One membership per address slot, indexed 0 to MaxAddressCount - 1; null marks a free
		/// slot.
		/// </summary>
		private readonly GroupMembership[] _memberships = new GroupMembership[MaxAddressCount];

		/// <summary>
		/// Private, so instances come only from ClaimStation, which also registers them and sets up
		/// the fixed slots.
		/// </summary>
		private TriaLinkStation(GroupManager groupManager, byte stationAddress, Port sourcePort, SubBus subordinateBus)
			: base(groupManager, new AddresseeKey(stationAddress), sourcePort) {
			_subordinateBus = subordinateBus;
			var sessionThreshold = groupManager.TriaLink.Link.SessionThreshold;
			if (sessionThreshold > 0)
				_congestionControl = new CongestionControl(sessionThreshold, 0);
		}

		/// <summary>
		/// Claims a station with a certain Tria-Link address.
		/// </summary>
		/// <param name="groupManager">The group manager.</param>
		/// <param name="claimant">The claimant.</param>
		/// <param name="stationAddress">The address of the station.</param>
		/// <param name="sourcePort">The port through which the adapter is reachable.</param>
		/// <param name="subordinateBus">The bus that subordinates stationAddress.</param>
		/// <returns>The claimed station.</returns>
		/// <exception cref="ArgumentNullException">groupManager</exception>
		/// <exception cref="ArgumentException">Station address to claim belongs to a group.;stationAddress</exception>
		internal static TriaLinkStation ClaimStation(GroupManager groupManager, object claimant, byte stationAddress, Port sourcePort, SubBus subordinateBus) {
			if (groupManager == null)
				throw new ArgumentNullException(nameof(groupManager));

			// Locking the group manager makes the lookup and registration one step, so concurrent
			// claims of one address end up with the same instance.
			lock (groupManager) {

				var key = new AddresseeKey(stationAddress);

				TriaLinkStation result;
				// A registered key that is not a TriaLinkStation means a group already uses that
				// address, which is rejected.
				if (groupManager.Contains(key)) {
					result = groupManager[key] as TriaLinkStation;
					if (result == null)
						throw new ArgumentException("Station address to claim belongs to a group.", nameof(stationAddress));
				} else {
					result = new TriaLinkStation(groupManager, stationAddress, sourcePort, subordinateBus);

					groupManager.Register(result);
					// Both fixed memberships are Observed, so AddToGroup sends no ControlGroups
					// command for them.
					result.AddToGroup(groupIndex: 0, group: result, ownership: GroupOwnership.Observed);
					result.AddToGroup(groupIndex: MaxAddressCount - 1, group: groupManager.BroadcastGroup, ownership: GroupOwnership.Observed);
				}

				// The claim is added whether the station was found or just created, so several
				// claimants share one instance.
				result.AddClaim(claimant);

				return result;
			}
		}

		/// <summary>
		/// Gets the count of unused groups.
		/// </summary>
		/// <value>
		/// Get the number of groups that belong to this <see cref="TriaLinkStation" />'s
		/// <see cref="Port" />.
		/// </value>
		internal int UnusedGroupCount {
			get {
				lock (this) {
					// A fresh station has two bits set (itself and broadcast), giving 5 - 2 = 3
					// free group slots.
					return MaxAddressCount - _membershipSet.Count;
				}
			}
		}

		/// <summary>
		/// Gets a value indicating whether this instance is local.
		/// </summary>
		internal bool IsLocal => this == GroupManager.AdapterStation && !Link.Link.AdapterIsStation;

		/// <summary>
		/// Gets the Tria-Link.
		/// </summary>
		public TriaLinkProtocol Link => GroupManager.TriaLink;

		/// <summary>
		/// Gets the subordinate bus of this station.
		/// </summary>
		/// <value>
		/// The subordinate bus.
		/// </value>
		public SubBus SubordinateBus => _subordinateBus;

		/// <summary>
		/// Gets or sets a user object.
		/// </summary>
		public object Tag { get; set; }

		/// <summary>
		/// Gets the identification.
		/// </summary>
		/// <value>
		/// The identification of the station.
		/// </value>
		public uint HardwareId {
			// Recomputed on each access from cached responses; failures throw instead of returning
			// 0.
			get {
				const bool throwOnError = true;
				GetHardwareId(throwOnError, out var result);
				return result;
			}
		}

		/// <summary>
		/// Decoded once by GetHardwareIdDetails and then served from _hardwareIdentification.
		/// </summary>
		public HardwareIdentification HardwareIdDetails {
			get {
				const bool throwOnError = true;
				GetHardwareIdDetails(throwOnError, out var result);
				return result;
			}
		}

		/// <summary>
		/// Gets the hardware revision.
		/// </summary>
		public ushort HardwareRevision {
			// Controller cards report the CPU identification's revision. Others report the FPGA
			// compatibility byte, which is 0 without periphery.
			get {
				if (HardwareIdDetails.HasController) {
					if (_identificationResponse == null)
						GetIdentificationResponse();
					return _identificationResponse.HardwareRevision;
				} else {
					return FpgaHardwareCompatibility;
				}
			}
		}

		/// <summary>
		/// Gets the serial number.
		/// </summary>
		/// <value>
		/// The card's serial number.
		/// </value>
		public UniqueDeviceId HardwareSerialNumber {
			// Without a controller, the serial number comes from the periphery serial register.
			// With one, it comes from the unique device id if address control is supported, else
			// from the CPU identification.
			get {
				if (!HardwareIdDetails.HasController) {
					if (_hardwareSerialNumberResponse == null) GetHardwareSerialNumberResponse();
					return new UniqueDeviceId((uint)_hardwareSerialNumberResponse.PeripheryData);
				} else {
					if (Link.Link.SupportsAddressControl)
						return GetUniqueDeviceId().UniqueDeviceId;
					if (_identificationResponse == null)
						GetIdentificationResponse();
					return new UniqueDeviceId(_identificationResponse.HardwareSerialNumber);
				}
			}
		}

		/// <summary>
		/// Gives 0 without periphery; otherwise the cached firmware id register, read with
		/// throwOnError so a failed read throws.
		/// </summary>
		public uint FpgaFirmwareId {
			get {
				uint result;
				if (PeripheryLayoutId != 0) {
					if (_fpgaFirmwareIdResponse == null) {
						GetPeripheralResponse(GroupManager.TriaLink.ReadFpgaFirmwareId(null, null, this), true, out _fpgaFirmwareIdResponse);
					}
					result = _fpgaFirmwareIdResponse.PeripheryData.AsUInt32;
				} else {
					result = 0;
				}
				return result;
			}
		}

		public uint PeripheryLayoutId {
			get {
				const bool throwOnError = true;
				GetPeripheryLayoutId(throwOnError, out var result);
				return result;
			}
		}

		/// <summary>
		/// Gets the firmware identification.
		/// </summary>
		public uint DspFirmwareId {
			get {
				if (HardwareIdDetails.HasController) {
					if (_identificationResponse == null)
						GetIdentificationResponse();
					return _identificationResponse.DspFirmwareId;
				} else {
					return 0;
				}
			}
		}
		/// <summary>
		/// Gets the hardware register layout.
		/// </summary>
		/// <value>
		/// The register layout identification.
		/// </value>
		public uint RegisterLayoutId {
			get {
				if (HardwareIdDetails.HasController) {
					if (_identificationResponse == null)
						GetIdentificationResponse();
					return _identificationResponse.RegisterLayoutId;
				} else {
					return 0;
				}
			}
		}
		/// <summary>
		/// Gets the identification of the TAMA virtual machine.
		/// </summary>
		/// <value>The software revisions.</value>
		public uint TamaVirtualMachineId {
			get {
				if (HardwareIdDetails.HasController) {
					if (_identificationResponse == null)
						GetIdentificationResponse();
					return _identificationResponse.TamaVirtualMachineId;
				} else {
					return 0;
				}
			}
		}

		/// <summary>
		/// A link without periphery support reports success with id 0, which sends callers down the
		/// CPU or address-control paths. A failed read is not cached, so the next call retries.
		/// </summary>
		private bool GetPeripheryLayoutId(bool throwOnError, out uint id) {
			bool result;
			if (Link.Link.SupportsPeriphery) {
				if (_peripheralLayoutIdResponse == null) {
					result = GetPeripheralResponse(GroupManager.TriaLink.ReadPeripheralLayoutId(null, null, this), throwOnError, out _peripheralLayoutIdResponse);
				} else {
					result = true;
				}
				id = result ? _peripheralLayoutIdResponse.PeripheryData.AsUInt32 : 0u;
			} else {
				result = true;
				id = 0;
			}
			return result;
		}

		/// <summary>
		/// throwOnError governs only the layout read; the later reads throw regardless.
		/// </summary>
		private bool GetHardwareId(bool throwOnError, out uint id) {
			var link = Link;
			var success = GetPeripheryLayoutId(throwOnError, out var periphery);
			if (!success) {
				id = 0;
				return false;
			}

			// With periphery, the FPGA hardware id comes first.
			if (periphery != 0) {
				if (_hardwareIdResponse == null) GetHardwareIdResponse();
				id = _hardwareIdResponse.PeripheryData.AsUInt32;
				var idDetails = new HardwareIdentification(id);
				var card = idDetails.HasController;
				var adapter = idDetails.IsAdapterCard;
				// For an adapter card whose local node number is not 1 and whose id claims a
				// controller, bit 0x0080_0000 is cleared and the CPU is not asked.
				if (card && idDetails.LocalNodeNumber != 1 && adapter) {
					id = id & ~0x0080_0000u;
					card = false;
				}
				// A failed CPU read is logged and the FPGA id is kept.
				if (card) {
					if (_identificationResponse == null) {
						try {
							GetIdentificationResponse();
						} catch (TriaLinkException exception) {
							Log.Complain(
								"Failed to get identifications from CPU. " +
									"Fell back to information from FPGA.",
								exception);
						}
					}

					// The CPU id replaces the FPGA id only when its low 16 bits are non-zero. If
					// its local node number differs from the FPGA's, bit 0x0100_0000 is set.
					if (_identificationResponse != null && (_identificationResponse.HardwareId & 0xFFFFu) != 0u) {
						id = _identificationResponse.HardwareId;

						var identificationDetails = new HardwareIdentification(id);
						if (idDetails.LocalNodeNumber != identificationDetails.LocalNodeNumber)
							id = id | 0x0100_0000u;
					}
				}
			} else {
				if (link.Link.SupportsAddressControl) {
					id = GetUniqueDeviceId().HardwareId;
				} else {
					if (_identificationResponse == null)
						GetIdentificationResponse();
					id = _identificationResponse.HardwareId;
				}
			}

			return success;
		}

		/// <summary>
		/// The decoded id is cached only on success; on failure, id is null and the next call tries
		/// again.
		/// </summary>
		private bool GetHardwareIdDetails(bool throwOnError, out HardwareIdentification id) {
			bool success;
			if (_hardwareIdentification == null) {
				success = GetHardwareId(throwOnError, out var rawId);
				if (success)
					_hardwareIdentification = new HardwareIdentification(rawId);
			} else {
				success = true;
			}

			id = success ? _hardwareIdentification : null;

			return success;
		}

		/// <summary>
		/// The message shows the session id in four hex digits next to ToString.
		/// </summary>
		private void ThrowTimeout(ISession session) {
			throw new TriaLinkException($"Session 0x{session.SessionManager.GetSessionId(session):X4} with {this} timed out.");
		}

		/// <summary>
		/// On the first failure, it waits for the PLL and CPU and then calls itself once more.
		/// Because _cpuPinged is set before the retry, recursion is at most one level deep, and the
		/// second failure throws.
		/// </summary>
		private void GetIdentificationResponse() {
			var identificationSession = GroupManager.TriaLink.ReadIdentifications(null, null, this);
			var success = identificationSession.WaitResponse();
			var response = identificationSession.IdentificationResponse;
			identificationSession.Deactivate();
			if (success) {
				_identificationResponse = response;
			} else if (!_cpuPinged) {
				// this is to ensure that the card is not busy with initialization.
				_cpuPinged = true;
				WaitForPll();
				WaitForCpu();
				GetIdentificationResponse();
			} else {
				// we already pinged here, don't do it again.
				ThrowTimeout(identificationSession);
			}
		}

		/// <summary>
		/// Sends an Identify address-control command on this station's subordinate bus and caches
		/// the answer; a timeout throws and leaves the cache empty.
		/// </summary>
		internal IAddressControlResponse GetUniqueDeviceId() {
			if (_uniqueDeviceIdResponse == null) {
				var session = Link.ControlAddress(null, null, this, true, AddressControlCommand.Identify, 0, default(UniqueDeviceId), 0, _subordinateBus);
				var success = session.WaitResponse();
				session.Deactivate();
				if (!success) ThrowTimeout(session);
				_uniqueDeviceIdResponse = session.AddressControlResponse;
			}
			return _uniqueDeviceIdResponse;
		}

		/// <summary>
		/// A negative groupIndex asks for automatic placement: Observed takes the highest free
		/// slot, Owned the lowest. On a fresh station, with slots 0 and 4 taken, Observed gets 3
		/// and Owned gets 1.
		/// </summary>
		internal GroupMembership AddToGroup(int groupIndex, Addressee group, GroupOwnership ownership) {
			lock (_memberships) {
				if (group == null)
					throw new ArgumentNullException(nameof(group));
				if (_membershipSet[group.Address])
					throw new ArgumentException("The station already belongs to this group.", nameof(group));
				if (groupIndex >= MaxAddressCount)
					ArgumentExceptionHelper.ThrowOutOfRange(nameof(groupIndex), groupIndex, $"Group index must be smaller than {MaxAddressCount}.");

				// automatic group index assignment
				if (groupIndex < 0) {
					// Any other ownership value leaves the index negative and ends in the
					// TriaLinkException below.
					switch (ownership) {
						case GroupOwnership.Observed:
							groupIndex = MaxAddressCount - 1;
							while (groupIndex >= 0 && _memberships[groupIndex] != null) groupIndex--;
							break;
						case GroupOwnership.Owned:
							groupIndex = 0;
							while (groupIndex < MaxAddressCount && _memberships[groupIndex] != null) groupIndex++;
							break;
					}
				}
				// is there none?
				if (groupIndex < 0 || groupIndex >= MaxAddressCount)
					throw new TriaLinkException($"The {this} is already in too many groups.");

				if (_memberships[groupIndex] != null)
					throw new TriaLinkException("The group index must not be occupied by another group.");

				var association = new GroupMembership(this, groupIndex, group, ownership);

				// Activate if owned
				if (association.Ownership == GroupOwnership.Owned)
					Link.ControlGroups(null, null, true, this, new[] { association });

				_memberships[groupIndex] = association;
				_membershipSet[group.Address] = true;

				return association;
			}
		}

		/// <summary>
		/// The fixed slots 0 and 4 can be removed too. Owned memberships are deactivated on the
		/// device before the slot and bit are cleared.
		/// </summary>
		internal void RemoveFromGroup(int groupIndex) {
			lock (_memberships) {
				if (groupIndex < 0 || groupIndex >= MaxAddressCount)
					ArgumentExceptionHelper.ThrowOutOfRange(nameof(groupIndex), groupIndex, $"Group index must be between 0 and {MaxAddressCount} - 1.");
				if (_memberships[groupIndex] == null)
					throw new ArgumentException("The group index must point to an existing group association.", nameof(groupIndex));

				var association = _memberships[groupIndex];

				// Deactivate if owned
				if (association.Ownership == GroupOwnership.Owned)
					Link.ControlGroups(null, null, false, this, new[] { association });

				_memberships[groupIndex] = null;
				_membershipSet[association.Group.Address] = false;
			}
		}

		public GroupMembership[] GetGroupMemberships() {
			lock (this) {
				var list = new List<GroupMembership>();

				// Only slots 1 to 3 are returned, leaving out the station's own slot and the
				// broadcast slot.
				for (var index = 1; index < MaxAddressCount - 1; index++) {
					var response = _memberships[index];
					if (response != null) {
						list.Add(response);
					}
				}

				return list.ToArray();
			}
		}

		public bool IsMemberOf(Addressee group) {
			if (group == null)
				throw new ArgumentNullException(nameof(group));
			// The check goes by group address in the bit set, without taking a lock.
			return _membershipSet[group.Address];
		}

		/// <summary>
		/// Returns the index of the group in the station.
		/// </summary>
		/// <param name="group"></param>
		/// <returns></returns>
		public int IndexOf(Addressee group) {
			if (group == null)
				throw new ArgumentNullException(nameof(group));

			// Scans from the last slot down and compares groups by reference; the result is -1
			// when the group is not found. For the broadcast group, the result is 4.
			int index = _memberships.Length;
			while (--index >= 0 && (_memberships[index] == null || (object)_memberships[index].Group != group))
				;
			return index;
		}

		CongestionControl ITriaLinkStation.CongestionControl => _congestionControl;

		/// <summary>
		/// Checks whether this station responds.
		/// </summary>
		/// <returns><see langword="true"/> if <c>this</c> convinently responds to messages.</returns>
		public bool Ping() {
			// False when the hardware details cannot be obtained. Controller cards are pinged with
			// an identification read, others with a hardware revision register read; only whether
			// an answer arrives counts.
			var idDetailsAvailable = GetHardwareIdDetails(false, out var idDetails);
			if (idDetailsAvailable) {
				var identificationSession = idDetails.HasController
					? (ISession)Link.ReadIdentifications(null, null, this)
					: Link.ReadHardwareRevisionId(null, null, this);
				idDetailsAvailable = identificationSession.WaitResponse();
				identificationSession.Deactivate();
			}
			return idDetailsAvailable;
		}

		IAddressControlResponse ITriaLinkStation.GetUniqueDeviceId() {
			return GetUniqueDeviceId();
		}

		/// <summary>
		/// Address 0 never counts. With HideAdapterStations set, 0xFC to 0xFE are excluded too.
		/// Otherwise the station must not be the local adapter and must be claimed externally.
		/// </summary>
		internal override bool IsRegularStation {
			get {
				if (Address == 0)
					return false;
				if (Properties.Settings.Instance.HideAdapterStations) {
					if (Address == 0xFE || Address == 0xFD || Address == 0xFC)
						return false;
				}
				return !IsLocal && IsClaimedExternally;
			}
		}

		public override string ToString() {
			// Used in log and exception texts; address 5 gives "station 0x05".
			return $"station 0x{Address:X2}";
		}
	}

}
