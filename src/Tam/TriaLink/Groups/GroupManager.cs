using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Linq;
using Melbenex.Collections;
using Melbenex.Tam;

namespace Melbenex.TriaLink.Groups {
    /// <summary>
    /// Manager of Tria-Link groups.
    /// </summary>
    [SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling")]
    public sealed class GroupManager : IGroupManager
    {
        readonly TriaLinkProtocol _owner;
        readonly TriaLinkStation _bootAddressee;
        readonly Addressee _broadcastGroup;
        TriaLinkStation _adapterStation;
        TriaLinkStation _masterStation;
        TriaLinkStation _observer0Station;

        /// <summary>
        /// Scans downward from maxAddress, so the highest free address in the range is returned. An
        /// address counts as free only if neither the owned nor the observed table holds it.
        /// </summary>
        internal byte GetFreeGroupAddress(byte minAddress, byte maxAddress) {
            // An inverted range is rejected up front; the loop below would otherwise run once at
            // maxAddress and return it.
            if (minAddress > maxAddress) {
                throw new TriaLinkException(string.Format(CultureInfo.InvariantCulture, "No free address within [{0},{1}]", minAddress, maxAddress));
            }

            lock (this) {
                for (byte aAddress = maxAddress; ; aAddress--) {
                    bool aFree = _ownedAddressees[aAddress] == null && _observedAddressees[aAddress] == null;
                    if (aFree) {
                        return aAddress;
                    }

                    // The bound is tested after the check and before the decrement so minAddress
                    // itself is tried, and a byte counter never wraps past 0 to 255.
                    if (aAddress <= minAddress) {
                        break;
                    }
                }

                throw new TriaLinkException("There is no more free address.");
            }
        }

        ITriaLinkStation IGroupManager.GetStation(byte address) {
            return GetStation(address)!;
        }

        IAddressee IGroupManager.CreateGroup(object claimant, byte groupAddress, GroupOwnership ownership, Port sourcePort, params AddressMapEntry[] memberEntries) {
            return Addressee.CreateGroup(this, claimant, groupAddress, ownership, sourcePort, memberEntries);
        }

        /// <summary>
        /// Indexed by the raw byte address, so all 256 addresses, 255 (broadcast) included, have a
        /// slot.
        /// </summary>
        readonly Addressee[] _ownedAddressees = new Addressee[256];
        readonly Addressee[] _observedAddressees = new Addressee[256];
        /// <summary>
        /// Holds every registered addressee, the boot station and the broadcast group included.
        /// </summary>
        readonly IDictionary<AddresseeKey, Addressee> _addresseesByKeys = new Dictionary<AddresseeKey, Addressee>();

        internal GroupManager(TriaLinkProtocol owner) {
            _owner = owner;
            // The broadcast group and the boot station are created before Reset, because Reset
            // keeps exactly these two and needs their addresses.
            _broadcastGroup = Addressee.CreateGroup(this, this, 255, GroupOwnership.Observed, Port.PciUsb, Array.Empty<AddressMapEntry>());
            _bootAddressee = TriaLinkStation.ClaimStation(this, this, 0, Port.PciUsb, SubBus.Local);
            Reset();
        }

        internal TriaLinkStation BootAddressee => _bootAddressee;
        /// <summary>
        /// Gets TriaLink host.
        /// </summary>
        public TriaLinkProtocol TriaLink => _owner;

        /// <summary>
        /// Gets the count of registered stations.
        /// </summary>
        public int Count {
            get {
                lock (this) {
                    // The boot addressee and the broadcast group are always in the dictionary, so
                    // subtracting 2 counts only the rest. This can differ from
                    // IGroupManager.StationCount, which counts regular stations.
                    return _addresseesByKeys.Count - 2;
                }
            }
        }

        /// <summary>
        /// Gets the adapter station.
        /// </summary>
        public TriaLinkStation? AdapterStation => _adapterStation;
        /// <summary>
        /// Gets the master station.
        /// </summary>
        public TriaLinkStation? Master => _masterStation;
        /// <summary>
        /// Gets the closest upstream station.
        /// </summary>
        internal TriaLinkStation? Observer0 => _observer0Station;
        /// <summary>
        /// Gets the broadcast group.
        /// </summary>
        public Addressee BroadcastGroup => _broadcastGroup;
        internal Addressee this[AddresseeKey key] => _addresseesByKeys[key];

        void ResetOwnedAddresses() {
            for (int i = 0; i < _ownedAddressees.Length; i++) {
                _ownedAddressees[i] = null!;
            }
        }

        /// <summary>
        /// Tells Reset which dictionary entries to drop. The boot station, the broadcast group and,
        /// when the adapter is a station, the adapter station survive a reset.
        /// </summary>
        bool IsResetAddressee(KeyValuePair<AddresseeKey, Addressee> kvp) {
            Addressee aAddressee = kvp.Value;
            return aAddressee != _bootAddressee && aAddressee != _broadcastGroup && (!_owner.Link.AdapterIsStation || (aAddressee != _adapterStation));
        }

        /// <summary>
        /// Owned addresses are all cleared. Observed addresses keep the broadcast, boot and
        /// (adapter-as-station) adapter slots, matching what IsResetAddressee keeps in the
        /// dictionary.
        /// </summary>
        private void Reset() {
            lock (this) {
                ResetOwnedAddresses();
                bool adapterIsStation = _owner.Link.AdapterIsStation;
                bool adapterStationExists = _adapterStation != null;
                for (int i = 0; i < _observedAddressees.Length; i++) {
                    if (i != _broadcastGroup.Address && i != _bootAddressee.Address && (!adapterStationExists || i != _adapterStation.Address || !adapterIsStation)) {
                        _observedAddressees[i] = null!;
                    }
                }

                // The matches are copied to an array first, because removing entries while
                // enumerating the dictionary would throw.
                KeyValuePair<AddresseeKey, Addressee>[] array = (from kvp in _addresseesByKeys
                                                                 where IsResetAddressee(kvp)
                                                                 select kvp).ToArray();
                KeyValuePair<AddresseeKey, Addressee>[] aStationArray = array;
                for (int j = 0; j < aStationArray.Length; j++) {
                    _addresseesByKeys.Remove(aStationArray[j]);
                }

                // The adapter station is kept across a reset only when the adapter itself is a
                // station.
                if (!adapterIsStation) {
                    _adapterStation = null!;
                }

                _masterStation = null!;
                _observer0Station = null!;
            }
        }

        /// <summary>
        /// Gets a value indicating whether a station with the specified address exists.
        /// </summary>
        /// <param name="key">The key of the addressee.</param>
        /// <returns><c>true</c> if a station with the specified address exists;
        /// <c>false</c> otherwise.</returns>
        internal bool Contains(AddresseeKey key) {
            return _addresseesByKeys.ContainsKey(key);
        }

        /// <summary>
        /// Unregisters an addressee.
        /// </summary>
        /// <param name="addressee">The addressee to unregister.</param>
        /// <exception cref="ArgumentNullException"><paramref name="addressee"/> is <c>null</c>.</exception>
        /// <exception cref="ArgumentException">No addressee with this address exists.</exception>
        internal void Unregister(Addressee? addressee) {
            // The duplicate check at the end must stay inside the lock, together with the earlier
            // existence check.
            lock (this) {
                if (addressee == null) {
                    throw new ArgumentNullException(nameof(addressee));
                }

                if (!_addresseesByKeys.ContainsKey(addressee.Key)) {
                    throw new ArgumentException("Unknown addressee", nameof(addressee));
                }

                // Member stations other than the group itself release their claim on it before it
                // is removed. GetStation returns null for members that are not registered.
                foreach (int member in addressee.Members) {
                    TriaLinkStation? aStation = GetStation((byte)member);
                    if (aStation != null && aStation != addressee) {
                        aStation.ReleaseClaim(addressee);
                    }
                }

                if (_adapterStation == addressee) {
                    _adapterStation = null!;
                }

                if (_masterStation == addressee) {
                    _masterStation = null!;
                }

                if (_observer0Station == addressee) {
                    _observer0Station = null!;
                }

                // Table slots are cleared only when they still point to this addressee, so a
                // different addressee at the same address is left alone.
                if (_ownedAddressees[addressee.Address] == addressee) {
                    _ownedAddressees[addressee.Address] = null!;
                }

                if (_observedAddressees[addressee.Address] == addressee) {
                    _observedAddressees[addressee.Address] = null!;
                }

                if (_addresseesByKeys.ContainsKey(addressee.Key)) {
                    _addresseesByKeys.Remove(addressee.Key);
                }
            }
        }

        /// <summary>
        /// Registers an addressee.
        /// </summary>
        /// <param name="addressee">The newly created station.</param>
        /// <exception cref="ArgumentNullException"><paramref name="addressee"/> is <c>null</c>.</exception>
        /// <exception cref="ArgumentException">An addressee with the same address already exists.</exception>
        internal void Register(Addressee? addressee) {
            // A duplicate key is refused; the same address with a different ownership or member
            // set is still accepted.
            lock (this) {
                if (addressee == null) {
                    throw new ArgumentNullException(nameof(addressee));
                }

                if (_addresseesByKeys.ContainsKey(addressee.Key)) {
                    throw new ArgumentException("Address is already registered", nameof(addressee));
                }

                // Ownership kinds other than Observed and Owned occupy no address-table slot, but
                // they are still put into the dictionary.
                switch (addressee.Key.Ownership) {
                    case GroupOwnership.Observed:
                        // claim observed
                        _observedAddressees[addressee.Address] = addressee;
                        break;
                    case GroupOwnership.Owned:
                        // claim owned
                        _ownedAddressees[addressee.Address] = addressee;
                        break;
                    default:
                        break;
                }

                _addresseesByKeys[addressee.Key] = addressee;
                TriaLinkStation? aNewStation = addressee as TriaLinkStation;
                if (aNewStation != null) {
                    // The first station registered from the PCI/USB port becomes the adapter.
                    // Later ones do not replace it until it is unregistered or reset.
                    if (_adapterStation == null && aNewStation.SourcePort == Port.PciUsb) {
                        _adapterStation = aNewStation;
                    }

                    // Address 254 marks the master and 253 the nearest upstream station; any other
                    // address returns early without touching either.
                    switch (aNewStation.Address) {
                        case 254:
                            _masterStation = aNewStation;
                            return;
                        case 253:
                            break;
                        default:
                            return;
                    }

                    _observer0Station = aNewStation;
                }
            }
        }

        /// <summary>
        /// Gets the observed station with a specified station address.
        /// </summary>
        /// <param name="address">The station address of the required observed station.</param>
        /// <returns>The station with specified station address,
        /// or <c>null</c> if it has not been registered so far.</returns>
        internal TriaLinkStation? GetStation(byte address) {
            // Only observed stations are found, since the key built here always has Observed
            // ownership.
            AddresseeKey aKey = new AddresseeKey(address);
            if (!_addresseesByKeys.ContainsKey(aKey)) {
                return null;
            }

            return _addresseesByKeys[aKey] as TriaLinkStation;
        }

        /// <summary>
        /// Gets an observed group. The induced group index of the specified station is used to
        /// determine which group set to use.
        /// </summary>
        /// <param name="stationAddress">The station address of the station of which
        /// the induced group index will be used.</param>
        /// <param name="groupIndex">The induced group index.</param>
        /// <param name="groupAddress">The group address of the required observed group.</param>
        /// <returns>The addressee representing the observed group,
        /// or <c>null</c> if it has not been registered so far.</returns>
        internal Addressee GetGroup(byte stationAddress, int groupIndex, byte groupAddress) {
            Addressee? aGroup = null;
            // The indexer throws KeyNotFoundException if the station is unregistered, so the null
            // check after it only catches a non-station addressee.
            TriaLinkStation aStation = (_addresseesByKeys[new AddresseeKey(stationAddress)] as TriaLinkStation)!;
            if (aStation != null) {
                // No break here, so when several memberships match, the last one wins. If none
                // match, the observed table is tried first, then the owned one.
                foreach (GroupMembership aMembership in aStation.GetGroupMemberships()) {
                    if (aMembership.GroupIndex == groupIndex && aMembership.Group.Address == groupAddress) {
                        aGroup = aMembership.Group;
                    }
                }
            }

            if (aGroup == null) {
                aGroup = _observedAddressees[groupAddress];
            }

            if (aGroup == null) {
                aGroup = _ownedAddressees[groupAddress];
            }

            return aGroup;
        }

        /// <summary>
        /// Gets an observed group with specified member set.
        /// </summary>
        /// <param name="ownership">The lifecycle of the group to find.</param>
        /// <param name="memberSet">The members of the required observed group.</param>
        /// <returns>The addressee representing the observed group
        /// with the specified members, or <c>null</c> if it has not been registered so far.</returns>
        internal Addressee? GetGroup(GroupOwnership ownership, IReadonlyBitSet memberSet) {
            Addressee? aFoundGroup = null;
            // Returns the first match in dictionary order, which is unspecified when several
            // groups share the ownership and member set.
            foreach (Addressee aAddressee in _addresseesByKeys.Values) {
                if (aAddressee.Key.Ownership == ownership) {
                    IReadonlyBitSet aMemberSet = aAddressee.Key.MemberSet;
                    if (aMemberSet.Equals(memberSet)) {
                        aFoundGroup = aAddressee;
                        break;
                    }
                }
            }

            return aFoundGroup;
        }

        /// <summary>
        /// Looks up an observed station first, then falls back to the owned and then the observed
        /// group at that address. The result may be null.
        /// </summary>
        internal Addressee GetSubscriptionDestination(byte address) {
            AddresseeKey aKey = new AddresseeKey(address);
            if (!_addresseesByKeys.TryGetValue(aKey, out Addressee? aGroup)) {
                aGroup = _ownedAddressees[address];
                aGroup ??= _observedAddressees[address];
            }

            return aGroup!;
        }

        /// <summary>
        /// Gets the TriaLink stations.
        /// </summary>
        /// <returns>List of Tria-Link stations.</returns>
        public TriaLinkStation[] GetTriaLinkStations() {
            // The result is a snapshot; later registrations do not change it.
            List<TriaLinkStation> aValidStations = new List<TriaLinkStation>();
            lock (this) {
                foreach (Addressee aAddressee in _addresseesByKeys.Values) {
                    if (aAddressee.IsRegularStation) {
                        aValidStations.Add((TriaLinkStation)aAddressee);
                    }
                }
            }

            return aValidStations.ToArray();
        }

        /// <summary>
        /// Claims a new group.
        /// </summary>
        /// <param name="claimant">The claimant of the group.</param>
        /// <param name="groupMembers">the station addressees that are members of the virtual station.</param>
        /// <returns> a virtual station representing the group of the specified station addressees.</returns>
        public Addressee ClaimGroup(object claimant, params Addressee[] groupMembers) {
            return Addressee.ClaimGroup(this, claimant, groupMembers);
        }

        #region IGroupManager
        ITriaLinkStation IGroupManager.BootAddressee => _bootAddressee;
        ITriaLinkStation? IGroupManager.AdapterStation => AdapterStation;
        IAddressee IGroupManager.BroadcastGroup => BroadcastGroup;
        int IGroupManager.StationCount {
            get {
                lock (this) {
                    return _addresseesByKeys.Values.Count(addressee => addressee.IsRegularStation);
                }
            }
        }

        void IGroupManager.Reset() {
            Reset();
        }

        ITriaLinkStation IGroupManager.ClaimStation(object claimant, byte stationAddress, Port sourcePort) {
            return TriaLinkStation.ClaimStation(this, claimant, stationAddress, sourcePort, SubBus.Local);
        }

        ITriaLinkStation IGroupManager.ClaimStation(object claimant, byte stationAddress, Port sourcePort, SubBus subordinateBus) {
            return TriaLinkStation.ClaimStation(this, claimant, stationAddress, sourcePort, subordinateBus);
        }
        #endregion
    }
}
