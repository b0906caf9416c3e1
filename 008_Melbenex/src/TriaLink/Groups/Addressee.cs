/*
 * Represents a station or group as a set of station addresses, identified by an AddresseeKey made
 * of ownership, address and member bitset. Groups are found or made through the GroupManager.
 * CreateGroup reuses any addressee already registered under the same key, and ClaimGroup takes a
 * free group address, then records the claimant and registers the group. Stations are enumerated
 * and indexed by resolving each member address through GroupManager.GetStation. A claim moves the
 * addressee into the manager's registry, and releasing it moves it out.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using Melbenex.Collections;
using Melbenex.Diagnostics;
using Melbenex.TriaLink.Packets;

#pragma warning disable 1591
namespace Melbenex.TriaLink.Groups {
    using Melbenex.TriaLink.PublicationServices;
    using static Requires;

    /// <summary>
    /// A container for stations.
    /// </summary>
    public partial class Addressee : IAddressee, IEnumerable<ITriaLinkStation> {
        #region Constants

        /// <summary>
        /// The maximum number of addressees.
        /// </summary>
        public const int Capacity = 256;

        /// <summary>
        /// Predefined addressee count.
        /// </summary>
        internal const int PredefinedAddresseeCount = 2;

        /// <summary>
        /// The minimum allowed group address.
        /// </summary>
        public const byte MinGroupAddress = 0x81;

        /// <summary>
        /// The maximum allowed group address.
        /// </summary>
        public const byte MaxGroupAddress = 0xf0;

        /// <summary>
        /// The address of the boot group.
        /// </summary>
        public const byte BootAddress = 0;

        /// <summary>
        /// The address of the master group.
        /// </summary>
        public const byte MasterAddress = 0xfe;

        /// <summary>
        /// The address of the observer 0 group.
        /// </summary>
        public const byte Observer0Address = 0xfd;

        /// <summary>
        /// The address of the observer 1 group.
        /// </summary>
        public const byte Observer1Address = 0xfc;

        /// <summary>
        /// The address of the observer 2 group.
        /// </summary>
        public const byte Observer2Address = 0xfb;

        /// <summary>
        /// The address of the broadcast group.
        /// </summary>
        public const byte BroadcastAddress = 0xff;

        /// <summary>
        /// The group address for the <see cref="Port.GroupStation"/>.
        /// </summary>
        /// <remarks>
        /// <para>
        /// Note that the value is invalid for all groups and stations other than <see cref="Port.GroupStation"/>.
        /// </para>
        /// </remarks>
        public const byte UndefinedGroupAddress = 0xff;

        [EditorBrowsable(EditorBrowsableState.Never)]
        [Obsolete("Use the Observer0Address property.", false)]
        public const byte ObserverAddress = 0xfd;

        [EditorBrowsable(EditorBrowsableState.Never)]
        [Obsolete("Use the Observer1Address property.", false)]
        public const byte UsbObserverAddress = 0xfc;

        [EditorBrowsable(EditorBrowsableState.Never)]
        [Obsolete("Use the Observer2Address property.", false)]
        public const byte UsbDeviceObserverAddress = 0xfb;

        #endregion
        #region Addressee creation / factory

        /// <summary>
        /// Only members that the manager already knows go into the key's bitset; unknown addresses
        /// are traced as errors and skipped. If an addressee with the same ownership, address and
        /// members is already registered, it is returned instead of building a new one. Repeated
        /// calls are therefore harmless.
        /// </summary>
        internal static Addressee CreateGroup(GroupManager groupManager, object claimant, byte groupAddress, GroupOwnership ownership, Port sourcePort, params AddressMapEntry[] memberEntries) {
            Debug.Assert(sourcePort != Port.DefaultGroup);

            var members = new BitSet(Capacity);
            if (memberEntries != null) {
                foreach (var memberEntry in memberEntries) {
                    var memberAddress = memberEntry.StationAddress;
                    var station = groupManager.GetStation(memberAddress);
                    if (station != null) {
                        members.Set(memberAddress, true);
                    } else {
                        Trace2.TraceEvent(TraceEventType.Error, TtgEvents.GroupManagerMissingStation, "The station {0} is unknown and will not be added to the addressee.", TtgEvents.FormatAddress(memberAddress));
                    }
                }
            }

            // We use an idempotent strategy in order to be robust against feature application inconsistencies when the server is crashing. If we throw here, the addressee becomes rubbish...
            return groupManager[new AddresseeKey(ownership, groupAddress, members)] ?? new Addressee(groupManager, claimant, groupAddress, ownership, sourcePort, memberEntries);
        }

        /// <summary>
        /// Throws on a null array or on any null member. The new group's members are the addresses
        /// of the given addressees. Its address is the first free one between 0x81 and 0xF0 with
        /// Local ownership, and AddClaim registers it under the claimant.
        /// </summary>
        internal static Addressee ClaimGroup(GroupManager groupManager, object claimant, params Addressee[] groupMembers) {
            CheckArgumentNotNull(groupMembers, nameof(groupMembers));
            var members = new BitSet(Capacity);
            foreach (var groupMember in groupMembers) {
                if (groupMember == null) throw new ArgumentException("Group members must not be null. Release the claim for this group instead.");
                members.Set(groupMember.Address, true);
            }
            var newKey = new AddresseeKey(GroupOwnership.Local, groupManager.GetFreeGroupAddress(MinGroupAddress, MaxGroupAddress), members);
            var addressee = new Addressee(groupManager, claimant, newKey);
            // Checks that the constructor kept the key it was given, so the registration done by
            // AddClaim uses the same key that was just computed.
            PublicAssert(addressee.Key == newKey);
            addressee.AddClaim(claimant);
            return addressee;
        }
        #endregion Addressee creation

        #region Addressee initialization
        /// <summary>
        /// Walks the member stations, skipping those of another group manager when omitForeign is
        /// set, and those with no group here when omitOwn is set. For each forward subscription it
        /// makes the publishing source leave the publication port, holding the source link's lock
        /// during the Leave.
        /// </summary>
        internal void ResetSubscriptions(bool doResetPublications, bool doResetSubscriptions, bool omitOwn, bool omitForeign) {
            Debug.Assert(!doResetSubscriptions || this.IsRegularStation);
            foreach (var station in this) {
                var localStation = (TriaLinkStation)station;
                if (omitForeign && localStation.GroupManager != this.GroupManager) continue;
                if (omitOwn && GetGroup(localStation) == null) continue;
                foreach (var subscriptionLink in station.ForwardSubscriptions) {
                    if (doResetPublications) {
                        using (subscriptionLink.Source.TriaLink.Lock()) {
                            subscriptionLink.Source.Leave(subscriptionLink.PublicationPort);
                        }
                    }
                    // Subscriptions are only dropped where this addressee is one of the
                    // destinations; the publication reset above applies to every subscription.
                    if (doResetSubscriptions && subscriptionLink.Destinations.Contains(this)) {
                        using (subscriptionLink.Source.TriaLink.Lock()) {
                            subscriptionLink.Source.Leave(subscriptionLink.PublicationPort);
                        }
                    }
                }
            }
        }
        #endregion

        #region Properties

        /// <summary>
        /// Gets the address of the station.
        /// </summary>
        /// <value>The address of the station.</value>
        internal byte Address {
            get { return Key.Address; }
        }

        byte IAddressee.Address => Address;

        /// <summary>
        /// Member addresses as a bitset taken from the key, so members and identity cannot drift
        /// apart.
        /// </summary>
        internal IReadonlyBitSet Members {
            get { return Key.MemberSet; }
        }

        /// <summary>
        /// Gets a key identifying this addressee.
        /// </summary>
        /// <value>The mapping key.</value>
        internal AddresseeKey Key {
            get { return _key; }
        }

        /// <summary>
        /// Gets the <see cref="Port"/> for all members of the addressee.
        /// </summary>
        /// <value>The <see cref="Port"/> for all members.</value>
        internal Port SourcePort {
            get { return _sourcePort; }
        }

        IGroupManager IAddressee.GroupManager => GroupManager;

        Port IAddressee.SourcePort => SourcePort;

        internal virtual bool IsRegularStation => this is TriaLinkStation;

        /// <summary>
        /// True while an application claimant is set; AddClaim sets it and ReleaseClaim clears it.
        /// </summary>
        internal bool IsClaimedExternally => (_claimant != null);

        public GroupManager GroupManager => _groupManager;

        public int Count => _members.Count;

        /// <summary>
        /// Returns the station at the given position in the member set's enumeration order,
        /// resolved through the group manager. An index past the last member throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        public TriaLinkStation this[int index] => GroupManager.GetStation(ChooseStationAddress(
                _members,
                ref index));
        #endregion Properties
        #region Methods

        [DebuggerStepThrough]
        byte ChooseStationAddress(IReadonlyBitSet bitSet, ref int bitPosition) {
            // The position is decremented before the test, so position 0 picks the first member.
            // With members {3, 7, 9} and position 1, the first pass leaves 0 and the second
            // reaches -1 and returns 7.
            foreach (var address in bitSet) {
                if (--bitPosition < 0) {
                    return (byte)address;
                }
            }
            throw new ArgumentOutOfRangeException(nameof(bitPosition));
        }

        /// <summary>
        /// Preconditions: there is no current claimant, the addressee is neither supplementary nor
        /// an observer, and the claimant is a non-null ApplicationClaimant. The claim is stored
        /// before the addressee is registered with the group manager.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        protected void AddClaim(object claimant) {
            CheckMethodCondition(_claimant != claimant);
            CheckMethodCondition(_claimant == null);
            CheckMethodCondition(!IsSupplementary);
            CheckMethodCondition(!IsObserver);
            CheckArgumentNotNull(claimant, nameof(claimant));
            CheckArgumentOfType(claimant, typeof(ApplicationClaimant), nameof(claimant));
            _claimant = (ApplicationClaimant)claimant;
            GroupManager.Register(this);
        }

        /// <summary>
        /// Only the current claimant may release, and only while the addressee is not disposed and
        /// not supplementary. The claimant is cleared before Unregister, which asserts that the
        /// addressee is no longer claimed externally.
        /// </summary>
        public void ReleaseClaim(object claimant) {
            CheckMethodCondition(_claimant == claimant);
            CheckMethodCondition(!IsDisposed);
            CheckMethodCondition(!IsSupplementary);
            _claimant = null;
            GroupManager.Unregister(this);
        }

        /// <summary>
        /// Yields one station per member address by looking it up in the group manager, in bitset
        /// order.
        /// </summary>
        public System.Collections.Generic.IEnumerator<ITriaLinkStation> GetEnumerator() {
            foreach (var station in _members)
                yield return GroupManager.GetStation((byte)station);
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() {
            return GetEnumerator();
        }

        /// <summary>
        /// Formats the member station addresses as two-digit uppercase hex separated by single
        /// spaces; for example, members 0x05 and 0x1A give "05 1A". The buffer holds four
        /// characters per member, which is more than the three each needs, and only the used part
        /// becomes the string.
        /// </summary>
        public override string ToString() {
            var buffer = new char[Count * 4];
            int p = 0;
            foreach (var item in _members) {
                var address = GroupManager.GetStation((byte)item).Address;
                if (p != 0) buffer[p++] = ' ';
                buffer[p++] = "0123456789ABCDEF"[address >> 4];
                buffer[p++] = "0123456789ABCDEF"[address & 0xf];
            }
            return new string(buffer, 0, p);
        }
        #endregion Methods
    }
}
#pragma warning restore 1591
