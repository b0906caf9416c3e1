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
        /// <param name="groupPort">
        /// Port to operate on.
        /// </param>
        /// <param name="stationMemberships">
        /// The members of the new group.
        /// </param>
        IAddressee CreateGroup(
            object claimant,
            byte groupAddress,
            GroupOwnership ownership,
            Port groupPort,
            params AddressMapEntry[] stationMemberships);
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

}
