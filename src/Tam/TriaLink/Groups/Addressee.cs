/*
 * Tracks a single station or a group of stations together with the objects that claim it, and
 * builds and tears down groups under the GroupManager lock. CreateGroup checks the member entries
 * and registers the new addressee. It records the caller's claim and has each member station claim
 * the group, then adds every station to the group at its given index, undoing those memberships if
 * the device rejects one. ClaimGroup reuses a registered group with the same member set, or
 * creates an owned one at a free group address. ReleaseClaim undoes this: when the last claim
 * goes, a group leaves each member's group table and is unregistered.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using Melbenex.Collections;
using Melbenex.Diagnostics;
using Melbenex.TriaLink.Sessions;

namespace Melbenex.TriaLink.Groups {
	/// <summary>
	/// Represents the address of a single station or a group of stations.
	/// </summary>
	public class Addressee : IAddressee, System.Collections.Generic.IEnumerable<ITriaLinkStation> {

		/// <summary>
		/// The maximum number of addresses supported by the TriaLink protocol.
		/// </summary>
		public const int Capacity = 256;

		/// <summary>
		/// The number of predefined addressees.
		/// </summary>
		internal const int PredefinedAddresseeCount = 2;

		/// <summary>
		/// Together with MaxGroupAddress, bounds the range that ClaimGroup passes to
		/// GetFreeGroupAddress when it needs a new group address.
		/// </summary>
		public const byte MinGroupAddress = 0x81;

		public const byte MaxGroupAddress = 0xF0;

		public const byte BootAddress = 0x00;

		public const byte MasterAddress = 0xFE;

		/// <summary>Observer 0 address.</summary>
		public const byte Observer0Address = 0xFD;

		/// <summary>Observer 1 address.</summary>
		public const byte Observer1Address = 0xFC;

		/// <summary>Observer 2 address.</summary>
		public const byte Observer2Address = 0xFB;

		public const byte BroadcastAddress = 0xFF;

		
		/// <summary>
		/// Shares the value 0xFF with BroadcastAddress.
		/// </summary>
		public const byte UndefinedGroupAddress = 0xFF;

		/// <summary>
		/// Member stations in the enumeration order of Key.MemberSet, sized from its count;
		/// ReleaseClaim sets entries to null once the station has left the group.
		/// </summary>
		private readonly TriaLinkStation[] _members;

		/// <summary>Observer 0 address.</summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Obsolete("Use the Observer0Address property.", false)]
		public const byte ObserverAddress = 0xFD;

		/// <summary>Observer 1 address.</summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Obsolete("Use the Observer1Address property.", false)]
		public const byte UsbObserverAddress = 0xFC;

		/// <summary>Observer 2 address.</summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Obsolete("Use the Observer2Address property.", false)]
		public const byte UsbDeviceObserverAddress = 0xFB;

		/// <summary>
		/// Claimants that are Addressee instances are groups holding a station; any other claimant
		/// counts as external (see IsClaimedExternally); duplicates are not rejected.
		/// </summary>
		private readonly ArrayList _claimants = new ArrayList();

		/// <summary>
		/// Resolves each address in the key's member set to a station but does not register the
		/// addressee; CreateGroup does that after construction.
		/// </summary>
		internal Addressee(GroupManager groupManager, AddresseeKey key, Port sourcePort) {
			GroupManager = groupManager ?? throw new ArgumentNullException(nameof(groupManager));
			Key = key;
			_members = new TriaLinkStation[Key.MemberSet.Count];
			SourcePort = sourcePort;
			lock (groupManager) {
				if (groupManager.Contains(key))
					throw new ArgumentException("An addressee with the specified key exists already.", nameof(key));
				var index = 0;
				foreach (int address in Key.MemberSet) {
					var stationAddress = (byte)address;
					TriaLinkStation member = null;
					// An address equal to the key's own address refers to this object, which must
					// then be a TriaLinkStation, or the null check below throws.
					if (stationAddress == Key.Address)
						member = this as TriaLinkStation;
					else
						member = groupManager.GetStation(stationAddress);
					if (member == null)
						throw new ArgumentException("Group members must be known stations.", nameof(key));
					// Each member needs at least one free group slot, or the group could not be
					// written into that station's group table.
					if (member.UnusedGroupCount <= 0)
						throw new TriaLinkException("One of the group members is already in too many groups.");
					_members[index++] = member;
				}
			}
		}

		/// <summary>
		/// Validates all entries before taking the lock; for example entries (0x01, index 0) and
		/// (0x02, index 3) with group address 0x81 give the key (ownership, 0x81, {1, 2}).
		/// </summary>
		internal static Addressee CreateGroup(GroupManager groupManager, object claimant, byte groupAddress, GroupOwnership ownership, Port sourcePort, params AddressMapEntry[] memberEntries) {
			if (groupManager == null)
				throw new ArgumentNullException(nameof(groupManager));
			if (memberEntries == null)
				throw new ArgumentNullException(nameof(memberEntries));
			var memberSet = new BitSet(Capacity);
			var members = new Dictionary<TriaLinkStation, AddressMapEntry>();
			foreach (var memberEntry in memberEntries) {
				if (memberEntry == null)
					throw new ArgumentNullException(nameof(memberEntries), "All group members must be defined.");
				if (memberEntry.StationAddress == groupAddress)
					throw new ArgumentException("The station addresses of all group members must be different from the group address.", nameof(memberEntries));
				memberSet[memberEntry.StationAddress] = true;
				var member = groupManager.GetStation(memberEntry.StationAddress);
				if (member == null)
					throw new ArgumentException("All group members must specify existing stations.", nameof(memberEntries));
				if (members.ContainsKey(member))
					throw new ArgumentException("All group member stations must be distinct.", nameof(memberEntries));
				members[member] = memberEntry;
			}
			// The key is built from addresses only, so entries that differ only in group index
			// still yield the same key.
			var key = new AddresseeKey(ownership, groupAddress, memberSet);
			Addressee result;
			lock (groupManager) {
				if (groupManager.Contains(key))
					throw new ArgumentException("Group exists already.", nameof(groupAddress));
				result = new Addressee(groupManager, key, sourcePort);
				groupManager.Register(result);
				// The group's own claim is added before the member claims so that the rollback's
				// ReleaseClaim finds it as the sole claim.
				result.AddClaim(claimant);
				foreach (var member in members.Keys) {
					member.AddClaim(result);
				}
				try {
					foreach (var entry in members) {
						entry.Key.AddToGroup(entry.Value.GroupIndex, result, ownership);
					}
				} catch (TriaLinkException) {
					// Rollback looks up each station's current index for the group, because
					// AddToGroup may have failed before reaching some stations; removal errors are
					// ignored so every station gets its attempt.
					foreach (var entry in members) {
						var index = entry.Key.IndexOf(result);
						if (index >= 0) {
							try {
								entry.Key.RemoveFromGroup(index);
							} catch (TriaLinkException) {
							}
						}
					}
					// As the only claim, releasing it also unregisters the group, undoing Register
					// above.
					result.ReleaseClaim(claimant);
					throw;
				}
			}
			return result;
		}

		/// <summary>
		/// Merges the stations of all given addressees into one member set; for example station
		/// 0x05 plus group {0x05, 0x07} gives {5, 7}.
		/// </summary>
		internal static Addressee ClaimGroup(GroupManager groupManager, object claimant, params Addressee[] groupMembers) {
			if (groupManager == null)
				throw new ArgumentNullException(nameof(groupManager));
			if (groupMembers == null)
				throw new ArgumentNullException(nameof(groupMembers));
			Addressee result = null;
			lock (groupManager) {
				var memberSet = new BitSet(Capacity);
				foreach (var member in groupMembers) {
					if (member == null)
						throw new ArgumentNullException(nameof(groupMembers), "All group members must be defined.");
					// Enumerating the broadcast addressee throws here, and the boot addressee adds
					// no members.
					foreach (var station in member) {
						memberSet[station.Address] = true;
					}
				}
				// An owned group with the same members is preferred, then an observed one; in
				// either case only a claim is added.
				result = groupManager.GetGroup(GroupOwnership.Owned, memberSet);
				if (result == null)
					result = groupManager.GetGroup(GroupOwnership.Observed, memberSet);
				if (result == null) {
					var freeAddress = groupManager.GetFreeGroupAddress(MinGroupAddress, MaxGroupAddress);
					var memberEntries = new List<AddressMapEntry>();
					foreach (var member in groupMembers) {
						foreach (TriaLinkStation station in member) {
							// A station reached through several given addressees is entered once,
							// using its first free group index.
							if (memberEntries.Any(entry => entry.StationAddress == station.Address))
								continue;
							var groupIndex = station.GetFirstUnusedGroupIndex();
							if (groupIndex == -1)
								throw new ArgumentException("Group members must not be already in too many groups.", nameof(groupMembers));
							memberEntries.Add(new AddressMapEntry(station.Address, groupIndex));
						}
					}
					Port sourcePort;
					// The first addressee's source port is used for the whole group; with no
					// addressees at all, the group is empty and uses Port.PciUsb.
					if (groupMembers.Length > 0) {
						sourcePort = groupMembers[0].SourcePort;
						Log.WarnIf(groupMembers.Any(station => station.SourcePort != sourcePort),
							"Tria-Link: Group members don't all have the same source port. Using " + sourcePort + ".");
					} else {
						sourcePort = Port.PciUsb;
					}
					result = CreateGroup(groupManager, claimant, freeAddress, GroupOwnership.Owned, sourcePort, memberEntries.ToArray());
				} else {
					result.AddClaim(claimant);
				}
			}
			return result;
		}

		public GroupManager GroupManager { get; }

		internal byte Address => Key.Address;

		internal IReadonlyBitSet Members => Key.MemberSet;

		internal AddresseeKey Key { get; }

		internal Port SourcePort { get; }

		internal virtual bool IsRegularStation => false;

		/// <summary>
		/// True when some claimant is not an Addressee; for example three claimants of which two
		/// are groups gives 2 &lt; 3, so true.
		/// </summary>
		internal bool IsClaimedExternally => _claimants.OfType<Addressee>().Count() < _claimants.Count;

		/// <summary>
		/// Counts bits in the member set, so it still includes members that ReleaseClaim has
		/// already set to null.
		/// </summary>
		public int Count {
			get {
				return Key.MemberSet.Count;
			}
		}

		/// <summary>
		/// Out-of-range indexes fail with the array's IndexOutOfRangeException.
		/// </summary>
		public TriaLinkStation this[int index] {
			get {
				if (Key.Address == BroadcastAddress)
					throw new InvalidOperationException("The broadcast group cannot be indexed");
				if (Key.Address == BootAddress)
					throw new InvalidOperationException("The boot addressee cannot be indexed");
				return _members[index];
			}
		}

		/// <summary>
		/// Yields the raw array, including null entries left after a partial release.
		/// </summary>
		public System.Collections.Generic.IEnumerator<ITriaLinkStation> GetEnumerator() {
			if (Key.Address == BroadcastAddress)
				throw new InvalidOperationException("The broadcast group cannot be iterated");
			if (Key.Address == BootAddress)
				yield break;
			for (var stationIndex = 0; stationIndex < _members.Length; stationIndex++) {
				yield return _members[stationIndex];
			}
		}

		IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		protected void AddClaim(object claimant) {
			_claimants.Add(claimant);
		}

		/// <summary>
		/// A null session means no request was started and nothing is checked; otherwise every flag
		/// in the response must match the request, and the session is deactivated even when a check
		/// throws.
		/// </summary>
		internal void ResetSubscriptions(bool doResetPublications, bool doResetSubscriptions, bool omitOwn, bool omitForeign) {
			var session = GroupManager.TriaLink.ResetSubscriptions(null, null, this, true, doResetPublications, doResetSubscriptions, omitOwn, omitForeign);
			if (session != null) {
				try {
					if (session.WaitResponse()) {
						if (!doResetPublications & session.ResetSubscriptionsResponse.ResetPublications)
							throw new TriaLinkException("Publications have been reset");
						if (doResetPublications & !session.ResetSubscriptionsResponse.ResetPublications)
							throw new TriaLinkException("Publications could not be reset");
						if (!doResetSubscriptions & session.ResetSubscriptionsResponse.ResetSubscriptions)
							throw new TriaLinkException("Subscriptions have been reset");
						if (doResetSubscriptions & !session.ResetSubscriptionsResponse.ResetSubscriptions)
							throw new TriaLinkException("Subscriptions could not be reset");
						// Not asking to omit foreign entries while the response reports them
						// omitted is treated as a failure.
						if (!omitForeign & session.ResetSubscriptionsResponse.OmitForeign)
							throw new TriaLinkException("Foreign subscriptions and/or publications not reset as only the master may do ");
					} else {
						throw new TriaLinkException("The session timed out in reset subscriptions");
					}
				} finally {
					session.Deactivate();
				}
			}
		}

		#region IAddressee Members

		byte IAddressee.Address => Address;

		IGroupManager IAddressee.GroupManager => GroupManager;

		Port IAddressee.SourcePort => SourcePort;

		#endregion

		/// <summary>
		/// Locks GroupManager before this, the same order in which CreateGroup locks the manager
		/// before touching members.
		/// </summary>
		public void ReleaseClaim(object claimant) {
			lock (GroupManager)
			lock (this) {
				var index = _claimants.IndexOf(claimant);
				if (index < 0)
					throw new ArgumentException("There is no claim for the given claimant", nameof(claimant));
				if (_claimants.Count == 1) {
					if (!(this is TriaLinkStation)) {
						Exception exception = null;
						// Tries every member even after a failure and rethrows the first error.
						// The claim then stays and the group stays registered, so a retry skips
						// members already set to null.
						for (var memberIndex = 0; memberIndex < _members.Length; memberIndex++) {
							var member = _members[memberIndex];
							if (member != null) {
								var groupIndex = -1;
								// If several memberships point to this group, the last one found
								// is removed.
								foreach (var membership in member.GetGroupMemberships()) {
									if (membership.Group == this)
										groupIndex = membership.GroupIndex;
								}
								if (groupIndex > -1) {
									try {
										member.RemoveFromGroup(groupIndex);
										_members[memberIndex] = null;
									} catch (ArgumentException ex) {
										if (exception == null)
											exception = ex;
									} catch (TriaLinkException ex) {
										if (exception == null)
											exception = ex;
									}
								}
							}
						}
						if (exception != null) {
							throw exception;
						}
					}
					// Stations also unregister on their last claim; only the group-table cleanup
					// is skipped for them.
					GroupManager.Unregister(this);
				}
				_claimants.RemoveAt(index);
			}
		}

		public override string ToString() {
			// For example, address 0x81 formats as "addressee 0x81".
			return string.Format(CultureInfo.InvariantCulture, "addressee 0x{0:X2}", Address);
		}
	}
}
