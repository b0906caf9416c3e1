namespace Melbenex.TriaLink.Groups
{
    using Melbenex.TriaLink.Sessions;
    using System.Collections.Generic;
    using System.Linq;

    /// <summary>
    /// General interface of the group manager.
    /// </summary>
    public interface IGroupManager
    {
        /// <summary>
        /// Gets the <see cref="ITriaLinkStation"/> whose firmware is running, if any.
        /// </summary>
        ITriaLinkStation BootAddressee { get; }

        /// <summary>
        /// Gets a station that represents the station number of the adapter.
        /// </summary>
        ITriaLinkStation AdapterStation { get; }

        /// <summary>
        /// Gets a broadcast group.
        /// </summary>
        IAddressee BroadcastGroup { get; }

        /// <summary>
        /// Gets the number of stations known to the adapter or bus coupler.
        /// </summary>
        int StationCount { get; }

        /// <summary>
        /// Forget all TriaLink devices detected by the autodetector.
        /// </summary>
        /// <remarks>
        /// This method clears the TriaLink topology, including all station and group objects.<para/>
        /// Any collection containing station or group objects becomes invalid after call to this method.
        /// </remarks>
        void Reset();

        /// <summary>
        /// Claims a <see cref="ITriaLinkStation"/> for exclusive use.
        /// </summary>
        /// <param name="claimant">
        /// An object claiming the station.
        /// </param>
        /// <param name="stationAddress">
        /// Station to be claimed.
        /// </param>
        /// <param name="sourcePort">
        /// Port to operate on.
        /// </param>
        ITriaLinkStation ClaimStation(object claimant, byte stationAddress, Port sourcePort);

        /// <summary>
        /// Claims a <see cref="ITriaLinkStation"/> for exclusive use.
        /// </summary>
        /// <remarks>
        /// This method adds two new station objects if <paramref name="subordinateBus"/> is not
        /// <see cref="SubBus.Local"/>.
        /// Since these objects are already claimed, it is not possible to use them.
        /// </remarks>
        /// <param name="claimant">
        /// An object claiming the device.
        /// </param>
        /// <param name="stationAddress">
        /// Station to be claimed.
        /// </param>
        /// <param name="sourcePort">
        /// Port to operate on.
        /// </param>
        /// <param name="subordinateBus">
        /// The bus the station is connected to.
        /// </param>
        ITriaLinkStation ClaimStation(object claimant, byte stationAddress, Port sourcePort, SubBus subordinateBus);

        /// <summary>
        /// Gets the station with the specified address.
        /// </summary>
        /// <param name="address">
        /// The TriaLink address of the station to get.
        /// </param>
        /// <returns>
        /// A <see cref="ITriaLinkStation"/> with the specified <see cref="TriaLinkDevice.Address"/>, or <c>null</c>
        /// if no such station exists.
        /// </returns>
        ITriaLinkStation GetStation(byte address);

        /// <summary>
        /// Creates a group.
        /// </summary>
        /// <param name="claimant">
        /// An object claiming the group.
        /// </param>
        /// <param name="groupAddress">
        /// Address of the new group.
        /// </param>
        /// <param name="ownership">
        /// A value indicating whether the group is shared or private.
        /// </param>
        /// <param name="sourcePort">
        /// Port to operate on.
        /// </param>
        /// <param name="memberEntries">
        /// The members of the new group.
        /// </param>
        IAddressee CreateGroup(
            object claimant,
            byte groupAddress,
            GroupOwnership ownership,
            Port sourcePort,
            params AddressMapEntry[] memberEntries);
    }

    /// <summary>
    /// Position of the bus a <see cref="ITriaLinkStation"/> is connected to.
    /// </summary>
    public enum SubBus
    {
        /// <summary>
        /// This station has is main station.
        /// </summary>
        Local,

        /// <summary>
        /// This station belongs to left bus coupler bus.
        /// </summary>
        Left,

        /// <summary>
        /// This station belongs to right bus coupler bus.
        /// </summary>
        Right
    }

    /// <summary> Represents a TriaLink station. A station is a screen address with a selected port number.</summary>
    public interface ITriaLinkStation : IAddressee, IEnumerable<ITriaLinkStation>
    {
        /// <summary>
        /// Gets object controlling the adapter to improve the network congestion.
        /// </summary>
        CongestionControl CongestionControl { get; }

        /// <summary>
        ///   Serially check whether TriaLink station is alive.
        /// </summary>
        bool Ping();

        /// <summary>
        ///   Gets the device identification.
        /// </summary>
        /// <returns>A uniquely identifying number for this node.</returns>
        IAddressControlResponse GetUniqueDeviceId();
    }

    /// <summary>
    /// Represents a TriaLink station.
    /// A station refers to a screen address and port pair, so there may be more than
    /// one station associated with each node.
    /// </summary>
    public sealed class TriaLinkStation : Addressee, ITriaLinkStation
    {
        /// <summary>
        /// Claims a <see cref="ITriaLinkStation"/> for exclusive use.
        /// </summary>
        /// <param name="groupManager">
        /// The group manager holding the station.
        /// </param>
        /// <param name="claimant">
        /// An object claiming the station.
        /// </param>
        /// <param name="stationAddress">
        /// Station to be claimed.
        /// </param>
        /// <param name="sourcePort">
        /// Port to operate on.
        /// </param>
        /// <param name="subordinateBus">
        /// The bus the station is connected to.
        /// </param>
        internal static TriaLinkStation ClaimStation(GroupManager groupManager, object claimant, byte stationAddress, Port sourcePort, SubBus subordinateBus)
        {
            // Only stations not yet handed out are looked up here; an address with no entry yields
            // null and is reported as not found rather than letting the cast fail later.
            var station = (TriaLinkStation)groupManager.UnclaimedStations[stationAddress];
            if (station == null)
            {
                throw new TriaLinkException("Station {0} not found.", stationAddress);
            }

            // Locking the station serializes competing claims, so the check of Claimant and its
            // assignment happen as one step and two claimants cannot both succeed.
            lock (station)
            {
                if (station.Claimant != null)
                {
                    throw new TriaLinkException("Station {0} already claimed by {1}.", station, station.Claimant);
                }

                // A left or right bus is accepted only for a station the group manager reports as
                // local; a Local request skips this check entirely.
                if (subordinateBus != SubBus.Local && !groupManager.IsLocalStation(station))
                {
                    throw new TriaLinkException(
                        "{0} is remote and not connected to the primary bus.\r\nConnecting to the {1} bus is not supported.",
                        station,
                        subordinateBus.ToString().ToLowerInvariant());
                }

                // The claimant is recorded only after the bus check, so a station rejected as
                // remote stays unclaimed.
                station.Claimant = claimant;
                // SubordinateBus is set last, only after every check has passed.
                station.SubordinateBus = subordinateBus;
            }

            return station;
        }

        /// <summary>
        /// Counts the claimed-group slots this station could still use: a slot counts when it is
        /// empty or holds a group the station is not a member of. For example, with four slots of
        /// which one is null and the station belongs to one of the other three, the result is 3.
        /// </summary>
        internal int UnusedGroupCount
        {
            get
            {
                var count = 0;
                var groups = GroupManager.ClaimedGroups;
                var length = groups.Length;
                for (var index = 0; index < length; index++)
                {
                    var group = groups[index];
                    if (group == null || !IsMemberOf(group))
                    {
                        count += 1;
                    }
                }

                return count;
            }
        }

        /// <summary>
        /// Any station placed on a left or right bus counts as local regardless of address; a Local
        /// station counts only when its address appears among the local stations.
        /// </summary>
        internal bool IsLocal => SubordinateBus != SubBus.Local || GroupManager.LocalStations.Any(station => station.Address == this.Address);

        /// <summary>
        /// Gets a <see cref="TriaLinkProtocol"/> instance for this station.
        /// </summary>
        /// <returns>
        /// A <see cref="TriaLinkProtocol"/> instance.
        /// </returns>
        public TriaLinkProtocol Link => GroupManager.TriaLink;

        public SubBus SubordinateBus { get; private set; }

        public object Tag { get; set; }

        /// <summary>
        /// Hardware Id of a device as a 32-bit number.
        /// </summary>
        /// <remarks>
        /// For a TAM-S2, this is always 0x00DEFEFE – developer's default, ASCII "Þþ".
        /// For all other devices, the Hardware Id must be unique and must be received from Melbenex.
        /// </remarks>
        public uint HardwareId => HardwareIdDetails.AsUInt32;

        public HardwareIdentification HardwareIdDetails { get; } = new HardwareIdentification();

        /// <summary>
        /// Hardware revision of a Melbenex device as an 16-bit number.
        /// </summary>
        /// <remarks>
        /// The Hardware Revision represents all hardware versions of a TAM-H device, for which the Unique Id is unique.
        /// For a TAM-S2, this is always 0.
        /// </remarks>
        public ushort HardwareRevision => HardwareIdDetails.Revision;

        public UniqueDeviceId HardwareSerialNumber => HardwareIdDetails.UniqueId;

        /// <summary>
        ///   Gets the FPGA firmware identification.
        /// </summary>
        /// <remarks>
        ///   The firmware ID identifies the FPGA firmware running on this device. It is prunned by the build script and
        ///   equals the SVN version number of the repository used while building.
        /// </remarks>
        public uint FpgaFirmwareId => HardwareIdDetails.FpgaFirmwareId;

        /// <summary>
        ///   Gets the periphery hardware identification.
        /// </summary>
        public uint PeripheryLayoutId => HardwareIdDetails.PeripheryLayoutId;

        /// <summary>
        /// Gets the identification of the firmware running on the DSP.
        /// </summary>
        /// <remarks>
        /// The firmware ID identifies the DSP firmware running on this device.
        /// If the device is a TAM, the ID equals the SVN version number of the repository used while building.
        /// </remarks>
        public uint DspFirmwareId => HardwareIdDetails.DspFirmwareId;

        /// <summary>
        ///   Gets the register set identification.
        /// </summary>
        public uint RegisterLayoutId => HardwareIdDetails.RegisterLayoutId;

        public uint TamaVirtualMachineId => HardwareIdDetails.TamaVirtualMachineId;          

        /// <summary>
        /// Opens an address control session for this station and blocks until its handler reports a
        /// response, then returns that response.
        /// </summary>
        internal IAddressControlResponse GetUniqueDeviceId()
        {
            var session = GroupManager.TriaLink.CreateClientAddressControlSession(ClientId.ClientManager, this);
            session.AddressControlResponseHandler.WaitForAddressControlResponse();
            return session.AddressControlResponse;
        }

        /// <summary>
        /// Adds this station to a group.
        /// </summary>
        /// <remarks>
        /// From the group's view,
        /// this station is on the west end of the station,
        /// standard TriaLink routing is used.
        /// </remarks>
        /// <param name="groupIndex">
        /// The address of the group to add this station to.
        /// </param>
        /// <param name="group"></param>
        /// <param name="ownership"></param>
        /// <returns>
        /// The address of the group station.
        /// </returns>
        internal GroupMembership AddToGroup(int groupIndex, Addressee group, GroupOwnership ownership) => groupIndex == group.Address
            ? new GroupMembership(group)
            : GroupManager.TriaLink.AddStationToGroup(this, (byte)groupIndex, group, ownership);

        /// <summary>
        /// Removes this station from a group.
        /// </summary>
        /// <param name="groupIndex">
        /// Group to remove from this station.
        /// </param>
        internal void RemoveFromGroup(int groupIndex) => GroupManager.TriaLink.RemoveStationFromGroup(this, (byte)groupIndex);

        /// <summary>
        /// Gets the member entries that are mapped to this station.
        /// </summary>
        /// <returns>
        /// An array of member entries for group members that are mapped to this station.
        /// </returns>
        public GroupMembership[] GetGroupMemberships() => GroupManager.GroupMembershipMaps[Address].ToArray();

        /// <summary>
        ///   Gets a value indicating whether this station is a member of a certain group.
        /// </summary>
        /// <param name="group">
        ///   The potential group.
        /// </param>
        /// <returns>
        ///   <c>true</c> if this station is a member of the specified group.
        /// </returns>
        public bool IsMemberOf(Addressee group) => IndexOf(group) >= 0;

        /// <summary>
        ///   Determines the index of a group in this station's member list.
        /// </summary>
        /// <param name="group">
        ///   The potential group.
        /// </param>
        /// <returns>
        ///   Index of the group in the member list, -1 if the station is not a member of the group.
        /// </returns>
        /// <seealso cref="IsMemberOf" />
        public int IndexOf(Addressee group)
        {
            if (group is GroupManager.GroupStation streamableGroup)
            {
                if (streamableGroup.IsPrimaryStation)
                {
                    var groups = GroupManager.ClaimedGroups;
                    var length = groups.Length;
                    for (var index = 0; index < length; index++)
                    {
                        if (groups[index] == group)
                        {
                            var membership = GroupManager.GroupMembershipMaps[Address][index];
                            if (membership != null && membership.PrimaryStation == this)
                            {
                                return index;
                            }
                        }
                    }
                }
                else
                {
                    var membership = GroupManager.GroupMembershipMaps[Address][streamableGroup.Address];
                    return IndexOf(membership);
                }
            }
            else if (group is PseudoGroup pseudoGroup)
            {
                var membership = GroupManager.GroupMembershipMaps[Address][pseudoGroup.Address];
                return IndexOf(membership);
            }

            return GroupManager.NotInGroup;
        }

        #region ITriaLinkStation Members

        /// <summary>
        /// The congestion control object comes from the congestion control group held at its fixed
        /// address, indexed by this station's address; the cast assumes that address always holds a
        /// CongestionControlGroup.
        /// </summary>
        Melbenex.TriaLink.Sessions.CongestionControl ITriaLinkStation.CongestionControl => ((CongestionControlGroup)GroupManager[GroupManager.CongestionControlGroupAddress]).CongestionControls[Address];

        /// <summary>
        ///   Serially check whether TriaLink station is alive.
        /// </summary>
        public bool Ping() => GroupManager.TriaLink.Ping(this);

        /// <summary>
        ///   Gets the device identification.
        /// </summary>
        /// <returns>A uniquely identifying number for this node.</returns>
        IAddressControlResponse ITriaLinkStation.GetUniqueDeviceId() => GetUniqueDeviceId();

        #endregion


        internal override bool IsRegularStation => IsLocal;

        /// <summary>
        /// The revision part is left out while the revision still equals AnyRevision. The address
        /// appears twice, once in decimal and once as at least three hex digits, for example 26 and
        /// 01A.
        /// </summary>
        public override string ToString() => $"TriaLink station {Address} {(HardwareIdDetails.Revision == HardwareIdentification.AnyRevision ? string.Empty : $"(V{HardwareRevision}) ")}{Address:X3}:{PortNumber}";

        internal byte FpgaHardwareCompatibility => HardwareIdDetails.FpgaHardwareCompatibility;

        internal bool? IsSubscriptionEnableDateSupported { get; set; }

        /// <summary>
        /// Returns the first claimed-group slot that is empty or does not hold a group this station
        /// belongs to, or -1 when every slot is taken; it applies the same test as
        /// UnusedGroupCount.
        /// </summary>
        internal int GetFirstUnusedGroupIndex()
        {
            var groups = GroupManager.ClaimedGroups;
            var length = groups.Length;

            for (var index = 0; index < length; index++)
            {
                var group = groups[index];
                if (group == null || !IsMemberOf(group))
                {
                    return index;
                }
            }

            return -1;
        }

        /// <summary>
        /// Hardware Id in periphery register layout.
        /// </summary>
        internal uint HardwareIdPreferPeriphery => TriaLink.Version.Find(TriaLink.Version.FpgaFirmwareInAdapterIdVersion) > -1 ? HardwareId : (uint)PeripheryLayoutId << 16;

        #region Errors

        /// <summary>
        /// Position: 8..24. Reads the checksum error counter of all communication ports from a packet received at this station.
        /// </summary>
        /// <remarks>
        /// Each station holds a counter for each communication port. Each counter sums up them errors that could not be
        /// seen by others, since the CRC is calculated and added in each station.
        /// </remarks>
        public ushort ChecksumErrorCount { get; private set; }

        /// <summary>
        /// The receive overflow count of all communication ports as a bit field.
        /// </summary>
        /// <remarks>
        /// Each station holds a counter for each communication port that counts
        /// overflow errors of that port. Only reserved word 3 of packets
        /// received at this station reflect the 16 bits of these overflow counters.
        /// </remarks>
        public ushort ReceiveOverflowCount { get; private set; }

        #endregion
    }
}
