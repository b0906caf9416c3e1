/*
 * Keeps a registry of addressees, both stations and groups, keyed by AddresseeKey, and a separate
 * map from address to station. Stations are looked up or created on demand; groups are created,
 * claimed or looked up by member set. Register and Unregister keep the registry and _count in
 * step, and Addressee calls them when claims are added or released. Claim requests that hit an
 * existing claim surface as RedundantFeatureApplicationException and are turned into returning the
 * addressee that already holds it.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using Melbenex.Collections;
using Melbenex.Diagnostics;
using Melbenex.TriaLink.Adapter;
using Melbenex.TriaLink.Packets;

#pragma warning disable 1591
namespace Melbenex.TriaLink.Groups {
    using static Requires;


    /// <remarks>
    /// This class is not thread-safe.
    /// </remarks>
    public sealed partial class GroupManager : IGroupManager {
        #region Properties

        internal TriaLinkStation BootAddressee => _bootAddressee;

        public TriaLinkProtocol TriaLink {
            get {
                return _triaLink;
            }
        }
        /// <summary>
        /// The number of addressees.
        /// </summary>
        /// <value>
        /// the number of addressees.
        /// </value>
        public Int32 Count {
            get {
                return _count; 
            }
        }
        ITriaLinkStation IGroupManager.BootAddressee => BootAddressee;

        public TriaLinkStation AdapterStation => TriaLink.Adapter.Station;

        ITriaLinkStation IGroupManager.AdapterStation => AdapterStation;

        public TriaLinkStation Master => this._master;

        internal TriaLinkStation Observer0 => this._observer0;

        public Addressee BroadcastGroup => _broadcastGroup;

        IAddressee IGroupManager.BroadcastGroup => BroadcastGroup;

        int IGroupManager.StationCount => this.TriaLink.ConfiguredStations.Count;

        /// <summary>
        /// Returns null instead of throwing when no addressee is registered under the key. Callers
        /// use that null as the signal to create one.
        /// </summary>
        internal Addressee this[AddresseeKey key] {
            get {
                Addressee result;
                _addressees.TryGetValue(key, out result);
                return result;
            }
        }
        #endregion Properties
        #region Methods

        internal bool Contains(AddresseeKey key) => _addressees.ContainsKey(key);

        /// <summary>
        /// The exact instance must be registered under its key; a different addressee with an equal
        /// key fails the precondition. Each successful removal lowers _count by one.
        /// </summary>
        internal void Unregister(Addressee addressee) {
            Debug.Assert(!addressee.IsClaimedExternally);
            PublicRequire(Object.ReferenceEquals(_addressees[addressee.Key], addressee), "Precondition can fail with UndefinedPreconditionViolation");
            var removed = _addressees.Remove(addressee.Key);
            Debug.Assert(removed);
            --_count;
        }

        /// <summary>
        /// The key must not already be present. _count is asserted to match the registry size
        /// before the add and is raised after it. The key's address must be usable as a group
        /// address, unless the ownership is Dynamic or the address is broadcast.
        /// </summary>
        internal void Register(Addressee addressee) {
            Debug.Assert(addressee != null);
            Debug.Assert(!addressee.IsClaimedExternally);

            var key = addressee.Key;

            Debug.Assert(_addressees.Count == _count);
            Debug.Assert(IsUsableAsGroupAddress(key.Address) || key.Ownership == GroupOwnership.Dynamic || key.Address == Addressee.BroadcastAddress);


            _addressees.Add(key, addressee);
            ++_count;
        }


        /// <summary>
        /// Addresses below the basic station count are read straight from the station map and are
        /// expected to exist there. Higher addresses are looked up with TryGetValue and give null
        /// when absent.
        /// </summary>
        internal TriaLinkStation GetStation(byte address) {
            if (address < this._basicStationCount) {
                Debug.Assert(this._stationMap[address].Address == address);
                return this._stationMap[address];
            }
            TriaLinkStation station;
            return this._stationMap.TryGetValue(address, out station) ? station : null;
        }

        /// <summary>
        /// Creates a configured station when the address is unknown. If that station has more
        /// groups than groupIndex, the group at that index is returned. Otherwise a Local group
        /// keyed by groupAddress with the station as its only member is looked up, which may be
        /// null.
        /// </summary>
        internal Addressee GetGroup(byte stationAddress, int groupIndex, byte groupAddress) {
            var station = GetStation(stationAddress) ?? CreateConfiguredStation(stationAddress);
            return station._groups.Count > groupIndex
                ? station._groups[groupIndex]
                : this[new AddresseeKey(GroupOwnership.Local, groupAddress, new BitSet(Addressee.Capacity).Set(stationAddress, true))];
        }
        /// <summary>
        /// A Broadcast request must pass a null set and any other ownership a non-null one. A
        /// mismatch throws ArgumentException.
        /// </summary>
        internal Addressee GetGroup(GroupOwnership ownership, IReadonlyBitSet memberSet) {
            // Broadcast requires a null set and every other ownership a non-null one; a broadcast
            // call returns the broadcast group directly.
            if ((ownership == GroupOwnership.Broadcast) != (memberSet == null)) throw new ArgumentException("A Broadcast group must have a null bitset, all other groups' memberSet can not be null.");
            if (ownership == GroupOwnership.Broadcast) return _broadcastGroup;

            // Counts the members while remembering the last one. A set with exactly one member
            // returns that station, whatever ownership was asked for.
            IEnumerator<int> enumerator = memberSet.GetEnumerator();
            var memberCount = 0;
            byte candidate = Addressee.BroadcastAddress;
            while (enumerator.MoveNext()) {
                candidate = (byte)enumerator.Current;//will overwrite address of last station.
                memberCount++;
            }
            if (memberCount == 1) {
                return GetStation(candidate);
            }

            KeyValuePair<AddresseeKey, Addressee> result = default(KeyValuePair<AddresseeKey, Addressee>);
            bool found = false;

            // Linear scan of the registry for the first addressee with the requested ownership and
            // the same members, whatever its group address. An empty set matches a registered key
            // whose set is also empty. No match gives null.
            foreach (var pair in _addressees) {
                if (pair.Key.Ownership == ownership) {
                    // The sets are compared by their members, so an equal set built elsewhere is
                    // found.
                    if (SameMembers(pair.Key.MemberSet, memberSet)) {
                        result = pair;
                        found = true;
                        break;
                    }
                }
            }
            return found ? result.Value : null;
        }

        /// <summary>
        /// Two null sets are equal, and one null set is unequal to any set. Otherwise both
        /// enumerators advance in lockstep: {1, 4} against {1, 4, 6} fails on the third step, where
        /// only the second set still has a member.
        /// </summary>
        private static bool SameMembers(IReadonlyBitSet a, IReadonlyBitSet b) {
            if (a == null || b == null) return Object.ReferenceEquals(a, b);
            IEnumerator<int> x = a.GetEnumerator();
            IEnumerator<int> y = b.GetEnumerator();
            while (true) {
                bool hasX = x.MoveNext();
                bool hasY = y.MoveNext();
                if (hasX != hasY) return false;
                if (!hasX) return true;
                if (x.Current != y.Current) return false;
            }
        }


        /// <summary>
        /// Builds a Predefined key with an empty member set, so it finds the predefined addressee
        /// registered at that address.
        /// </summary>
        internal Addressee GetSubscriptionDestination(byte address) => this._addressees[new AddresseeKey(address)];
        #endregion Methods
        #region Group manager methods - not in generated code region.
        /// <summary>
        /// Gets a collection of the stations currently managed by a group manager.
        /// </summary>
        /// <returns>A collection of <see cref="TriaLinkStation"/> objects managed by the group manager.</returns>
        public TriaLinkStation[] GetTriaLinkStations() => _addressees.Values.Select(a => a as TriaLinkStation).Where(s => s != null && s.IsRegularStation).ToArray();

        /// <summary>
        /// Claims ownership of a group.
        /// </summary>
        /// <param name="claimant">The owner.</param>
        /// <param name="groupMembers">A collection of stations and groups to build a group.</param>
        /// <returns>
        /// The claimed group.
        /// </returns>
        public Addressee ClaimGroup(object claimant, params Addressee[] groupMembers) {
            Addressee result = Addressee.ClaimGroup(this, claimant, groupMembers);
            return result;
        }

        /// <summary>
        /// Clears the claims held in each basic station's group list; the registry itself is left
        /// as it is.
        /// </summary>
        void IGroupManager.Reset() {

            foreach (var station in BasicStations) {
                station._groups.ClearClaims();
            }
        }

        /// <summary>
        /// Gets or creates the station and adds a Joint claim for the claimant with the given
        /// source port. If the station is already claimed, the exception's claimant station is
        /// returned instead, and the event is traced when information tracing is on.
        /// </summary>
        ITriaLinkStation IGroupManager.ClaimStation(object claimant, byte stationAddress, Port sourcePort) {
            TriaLinkStation station;
            try {
                station = GetStation(stationAddress) ?? CreateConfiguredStation(stationAddress);
                station._groups.AddClaim(claimant, null, GroupOwnership.Joint, sourcePort);
            } catch (RedundantFeatureApplicationException featureException) {
                if (Trace2.TraceInformation)
                    Trace2.TraceEvent(TraceEventType.Information, TtgEvents.RedundantFeatureApplication, "The station {0} is already claimed by {1} for {2}.", TtgEvents.FormatAddress(stationAddress), featureException.RedundantClaimant, featureException.RedundantClaimant._currentTopic.GetNumericString());
                station = featureException.RedundantClaimant;
            }
            return station;
        }

        /// <summary>
        /// Same as the other overload, but the station is then assigned to the subordinate bus in
        /// the link's map table. When the claim turns out to be redundant, the exception skips the
        /// bus assignment and the existing station is returned.
        /// </summary>
        ITriaLinkStation IGroupManager.ClaimStation(object claimant, byte stationAddress, Port sourcePort, SubBus subordinateBus) {
            TriaLinkStation station;
            try {
                station = GetStation(stationAddress) ?? CreateConfiguredStation(stationAddress);
                station._groups.AddClaim(claimant, null, GroupOwnership.Joint, sourcePort);
                TriaLink.MapTable.AssignBus(station.Address, subordinateBus);
            } catch (RedundantFeatureApplicationException featureException) {
                if (Trace2.TraceInformation)
                    Trace2.TraceEvent(TraceEventType.Information, TtgEvents.RedundantFeatureApplication, "The station {0} is already claimed by {1} for {2}.", TtgEvents.FormatAddress(stationAddress), featureException.RedundantClaimant, featureException.RedundantClaimant._currentTopic.GetNumericString());
                station = featureException.RedundantClaimant;
            }
            return station;
        }

        /// <summary>
        /// Scans upward from minAddress and returns the first address with no Dynamic entry. It
        /// asserts that no Local or Joint entry exists at each address it passes. The lookup keys
        /// carry an empty member set, so with empty-set Dynamic entries at 0x81 and 0x82 and min
        /// 0x81, the result is 0x83. The scan stops after maxAddress, which is at most 0xFE, so the
        /// byte counter cannot wrap.
        /// </summary>
        internal byte GetFreeGroupAddress(byte minAddress, byte maxAddress) {
            Require(minAddress < maxAddress, "Precondition can fail with UndefinedPreconditionViolation");
            Require(minAddress >= Addressee.BootAddress);
            Require(maxAddress <= Addressee.MasterAddress);
            for (byte index = minAddress;; ++index) {
                PublicAssert(index - 1 <= IPacket.MaxGroupAddress);
                if (this[new AddresseeKey(GroupOwnership.Local, index, new BitSet(Addressee.Capacity))] != null)
                    PublicAssert(false);
                else
                    PublicAssert(this[new AddresseeKey(GroupOwnership.Joint, index, new BitSet(Addressee.Capacity))] == null);
                if (this[new AddresseeKey(GroupOwnership.Dynamic, index, new BitSet(Addressee.Capacity))] == null) return index;
                if (index >= maxAddress) break;
            }
            // Reached only when every address in the range is taken; the debug build asserts, and
            // the result falls back to the packet's maximum group address.
            Debug.Assert(false);
            // Fail check
            return IPacket.MaxGroupAddress;
        }

        ITriaLinkStation IGroupManager.GetStation(byte address) => GetStation(address);

        /// <summary>
        /// For Dynamic or Local ownership (tested as flags), unknown member addresses get a
        /// configured station. For other ownerships they are traced and left out of the member set.
        /// An addressee already registered under the resulting key is returned as is.
        /// </summary>
        IAddressee IGroupManager.CreateGroup(object claimant, byte groupAddress, GroupOwnership ownership, Port sourcePort, params AddressMapEntry[] memberEntries) {
            Debug.Assert(sourcePort != Port.DefaultGroup);

            var members = new BitSet(Addressee.Capacity);
            if (memberEntries != null) {
                foreach (var memberEntry in memberEntries) {
                    var memberAddress = memberEntry.StationAddress;
                    var station = GetStation(memberAddress)
                        ?? (((GroupOwnership.Dynamic | GroupOwnership.Local) & ownership) != 0 ? CreateConfiguredStation(memberAddress) : null);
                    if (station != null) {
                        members.Set(memberAddress, true);
                    } else {
                        Trace2.TraceEvent(TraceEventType.Error, TtgEvents.GroupManagerMissingStation, "The station {0} is unknown and will not be added to the addressee.", TtgEvents.FormatAddress(memberAddress));
                    }
                }
            }

            // We use an idempotent strategy in order to be robust against feature application inconsistencies when the server is crashing. If we throw here, the addressee becomes rubbish...
            try {
                // A RedundantFeatureApplicationException thrown while creating the group returns
                // the addressee that already holds the claim, so a repeated request ends up with
                // the existing group.
                return this[new AddresseeKey(ownership, groupAddress, members)] ?? Addressee.CreateGroup(this, claimant, groupAddress, ownership, sourcePort, memberEntries);
            } catch (RedundantFeatureApplicationException ex) {
                if (Trace2.TraceInformation) Trace2.TraceEvent(TraceEventType.Information, TtgEvents.RedundantFeatureApplication, "The group {0} is already claimed by {1} for {2}.", ex.RedundantClaimant, ex.RedundantClaimant, ex.RedundantClaimant._currentTopic);
                return ex.RedundantClaimant;
            }
        }
        #endregion



    }
}
#pragma warning restore 1591
