using System;
using Melbenex.TriaLink.Groups;
using Melbenex.TriaLink.Sessions;

#pragma warning disable CA1812 // Class is never instantiated
namespace Melbenex.TriaLink.Packets;

/// <summary>
/// Provides server side access to the packet exchanged between a Client and a Server with status sessions.
/// Detailed description of the packet format can be found in the <a href="initial.htm">Melbenex Communication Reference Manual</a>.
/// </summary>
public class StatusPacket : SessionPacket, IStatusResponse
{
    /// <summary>
    /// Constructor for request (addressed command).
    /// </summary>
    /// <param name="source">Station sending packet</param>
    /// <param name="destination">Group that the packet is addressed to</param>
    /// <param name="sourcePort">TriaLink port that packet is sent from.</param>
    /// <param name="destinationPort">TriaLink port that packet is addressed to.</param>
    /// <param name="endpointType">Endpoint type</param>
    /// <param name="expectResponse">Should station send response? Needed for sessions</param>
    /// <param name="session">Corresponding session</param>
    internal StatusPacket(ITriaLinkStation source, IAddressee destination, Port sourcePort, Port destinationPort, TriaLinkEndpointType endpointType, bool expectResponse, StatusSession session)
        : base(source, destination, sourcePort, destinationPort, endpointType, expectResponse, session)
    { }

    /// <summary>
    /// Constructor for manipulating the IDs of a station.
    /// </summary>
    /// <param name="source">Station sending packet</param>
    /// <param name="destination">Group that the packet is addressed to</param>
    /// <param name="sourcePort">TriaLink port that packet is sent from.</param>
    /// <param name="destinationPort">TriaLink port that packet is addressed to.</param>
    /// <param name="endpointType">Endpoint type</param>
    /// <param name="expectResponse">Should station send response? Needed for sessions</param>
    /// <param name="session">Corresponding session</param>
    /// <param name="control">Control Status</param>
    internal StatusPacket(TriaLinkStation source, IAddressee destination, Port sourcePort, Port destinationPort, TriaLinkEndpointType endpointType, bool expectResponse, StatusSession session, TxWord2Masks control, ITriaLinkStation? stationAddressee, IAddressee? group1Addressee, IAddressee? group2Addressee, IAddressee? group3Addressee)
        : base(source, destination, sourcePort, destinationPort, endpointType, expectResponse, session) {
        // Word 2 carries the set/clear flags that tell the station which of the addresses in word
        // 3 to apply.
        this[2] = (TamValue32)(uint)control;
        // A missing addressee is encoded as 0xFF in its byte of word 3.
        uint stationAddress = stationAddressee?.Address ?? 0xFF;
        uint group1Address = group1Addressee?.Address ?? 0xFF;
        uint group2Address = group2Addressee?.Address ?? 0xFF;
        uint group3Address = group3Addressee?.Address ?? 0xFF;
        // Packs one address per byte: station in bits 0-7, then groups 1, 2 and 3. For example,
        // station 5 with only group1 = 2 gives 0xFFFF0205.
        this[3] = (TamValue32)((stationAddress & 0xff)
                | (group1Address << 8 & 0xff00)
                | (group2Address << 16 & 0xff0000)
                | (group3Address << 24 & 0xff000000));
    }

    /// <summary>
    /// Constructor for reading from periphery register.
    /// </summary>
    /// <param name="source">Station sending packet</param>
    /// <param name="destination">Group that the packet is addressed to</param>
    /// <param name="sourcePort">TriaLink port that packet is sent from.</param>
    /// <param name="destinationPort">TriaLink port that packet is addressed to.</param>
    /// <param name="endpointType">Endpoint type</param>
    /// <param name="expectResponse">Should station send response? Needed for sessions</param>
    /// <param name="session">Corresponding session</param>
    /// <param name="peripheryDeviceAddress">Address of the periphery device to connect to.</param>
    /// <param name="peripheryRegisterAddress">Periphery register address.</param>
    internal StatusPacket(TriaLinkStation source, IAddressee destination, Port sourcePort, Port destinationPort, TriaLinkEndpointType endpointType, bool expectResponse, StatusSession session, byte peripheryDeviceAddress, uint peripheryRegisterAddress)
        : base(source, destination, sourcePort, destinationPort, endpointType, expectResponse, session)
        => this[6] = (TamValue32)((uint)peripheryDeviceAddress << 16 & 0xff0000
            | (peripheryRegisterAddress << 2 & 0x0000fffc)
            | (peripheryRegisterAddress << 10 & 0xff000000)
            | 0X00000002);

    /// <summary>
    /// Constructor for writing to periphery register.
    /// </summary>
    /// <param name="source">Station sending packet</param>
    /// <param name="destination">Group that the packet is addressed to</param>
    /// <param name="sourcePort">TriaLink port that packet is sent from.</param>
    /// <param name="destinationPort">TriaLink port that packet is addressed to.</param>
    /// <param name="endpointType">Endpoint type</param>
    /// <param name="expectResponse">Should station send response? Needed for sessions</param>
    /// <param name="session">Corresponding session</param>
    /// <param name="peripheryDeviceAddress">Address of the periphery device to connect to.</param>
    /// <param name="peripheryRegisterAddress">Periphery register address.</param>
    /// <param name="peripheryData">Data to write to the periphery register.</param>
    internal StatusPacket(TriaLinkStation source, IAddressee destination, Port sourcePort, Port destinationPort, TriaLinkEndpointType endpointType, bool expectResponse, StatusSession session, byte peripheryDeviceAddress, uint peripheryRegisterAddress, TamValue32 peripheryData)
    : base(source, destination, sourcePort, destinationPort, endpointType, expectResponse, session)
    {
      // The register address is split across the word. Bits 0-13 go to bits 2-15 via a shift of 2.
      // Bits 14-21 go to bits 24-31 via a shift of 10, because bits 16-23 hold the device address.
      // Bit 0 marks a write; the read constructor sets bit 1 instead.
      this[6] = (TamValue32)((uint)peripheryDeviceAddress << 16 & 0xff0000
              | (peripheryRegisterAddress << 2 & 0x0000fffc)
              | (peripheryRegisterAddress << 10 & 0xff000000)
              | 0X00000001);
      // Word 7 carries the value to write. The read constructor leaves it unset.
      this[7] = (TamValue32)peripheryData.AsUInt32;
    }

    /// <summary>
    /// Constructs a packet out of a given packet data.
    /// </summary>
    /// <param name="packetData">Packet Data</param>
    public StatusPacket(TamValue32[] packetData)
        : base(packetData)
    { }

    /// <summary>
    /// Byte layout of word 3 (addresses). It must agree with the packing in the constructor and
    /// with the Word3Offset values.
    /// </summary>
    public static class Word3Masks
    {
        public const uint None = 0x00000000;
        public const uint StationAddress = 0x000000ff;
        public const uint GroupAddress1 = 0x0000ff00;
        public const uint GroupAddress2 = 0x00ff0000;
        public const uint GroupAddress3 = 0xff000000;
    }

    public static class Word3Offset
    {
        public const int StationAddress = 0;
        public const int GroupAddress1 = 8;
        public const int GroupAddress2 = 16;
        public const int GroupAddress3 = 24;
    }

    /// <summary>
    /// Flags of word 2 in a request. Each address has its own set bit and clear bit, so both can be
    /// given at once and the receiver decides what that means.
    /// </summary>
    [Flags]
#pragma warning disable CA1712 // Do not prefix enum values with type name
    public enum TxWord2Masks : uint
#pragma warning restore CA1712 // Do not prefix enum values with type name
    {
        None = 0x00000000,
        SetStationAddress = 0x00000001,
        ClearStationAddress = 0x00000002,
        SetGroupAddress1 = 0x00000004,
        ClearGroupAddress1 = 0x00000008,
        SetGroupAddress2 = 0x00000010,
        ClearGroupAddress2 = 0x00000020,
        SetGroupAddress3 = 0x00000040,
        ClearGroupAddress3 = 0x00000080,
        ClearCrcError = 0x00010000,
        ClearReceiveOverflowCount = 0x00040000,
        SetAll = 0x40000000,
        ClearAll = 0x80000000,
        // The write selectors of the group addresses reset them to undefined.
        WriteGroup1AddressSelector = ClearGroupAddress1,
        WriteGroup2AddressSelector = ClearGroupAddress2,
        WriteGroup3AddressSelector = ClearGroupAddress3
    }

    /// <summary>
    /// Word positions within a status packet.
    /// </summary>
    private static class StatusIndex
    {
        public const int ControlStatus = 2;
        public const int Addresses = 3;
        public const int Spare1 = 4;
        public const int Errors = 5;
        public const int PeripheryInfo = 6;
        public const int Data = 7;
    }
#pragma warning disable CA1707 // Remove the underscores from member name



    /// <summary>
    /// Gets whether the address should be set.
    /// </summary>
  public bool SetStationAddress => (((uint)this[StatusIndex.ControlStatus]) & (uint)TxWord2Masks.SetStationAddress) != 0;

    /// <summary>
    /// Gets whether the address should be cleared.
    /// </summary>
  public bool ClearStationAddress => (((uint)this[StatusIndex.ControlStatus]) & (uint)TxWord2Masks.ClearStationAddress) != 0;

    /// <summary>
    /// Gets whether the group 1 address should be set.
    /// </summary>
  public bool SetGroup1Address => (((uint)this[StatusIndex.ControlStatus]) & (uint)TxWord2Masks.SetGroupAddress1) != 0;

    /// <summary>
    /// Gets whether the group 1 address should be cleared.
    /// </summary>
  public bool ClearGroup1Address => (((uint)this[StatusIndex.ControlStatus]) & (uint)TxWord2Masks.ClearGroupAddress1) != 0;

    /// <summary>
    /// Gets whether the group 2 address should be set.
    /// </summary>
  public bool SetGroup2Address => (((uint)this[StatusIndex.ControlStatus]) & (uint)TxWord2Masks.SetGroupAddress2) != 0;

    /// <summary>
    /// Gets whether the group 2 address should be cleared.
    /// </summary>
  public bool ClearGroup2Address => (((uint)this[StatusIndex.ControlStatus]) & (uint)TxWord2Masks.ClearGroupAddress2) != 0;

    /// <summary>
    /// Gets whether the group 3 address should be set.
    /// </summary>
  public bool SetGroup3Address => (((uint)this[StatusIndex.ControlStatus]) & (uint)TxWord2Masks.SetGroupAddress3) != 0;

    /// <summary>
    /// Gets whether the group 3 address should be cleared.
    /// </summary>
  public bool ClearGroup3Address => (((uint)this[StatusIndex.ControlStatus]) & (uint)TxWord2Masks.ClearGroupAddress3) != 0;

    /// <summary>
    /// Gets whether the CRC error counter should be resetted.
    /// </summary>
  public bool ClearCrcErrorCounter => (((uint)this[StatusIndex.ControlStatus]) & (uint)TxWord2Masks.ClearCrcError) != 0;

    /// <summary>
    /// Gets whether the receive overflow counter in this packet should be reset.
    /// </summary>
  public bool ClearReceiveOverflowCount => (((uint)this[StatusIndex.ControlStatus]) & (uint)TxWord2Masks.ClearReceiveOverflowCount) != 0;

    /// <summary>
    /// Gets whether all statuses should be set.
    /// </summary>
  public bool SetAll => (((uint)this[StatusIndex.ControlStatus]) & (uint)TxWord2Masks.SetAll) != 0;

    /// <summary>
    /// Gets whether all statuses should be cleared.
    /// </summary>
  public bool ClearAll => (((uint)this[StatusIndex.ControlStatus]) & (uint)TxWord2Masks.ClearAll) != 0;

    /// <summary>
    /// Explicit interface member that forwards to the internal lookup. The session can be null when
    /// no StatusSession matches the id.
    /// </summary>
    Melbenex.TriaLink.Sessions.IStatusSession IStatusResponse.GetSession(SessionManager sessionManager)
        => GetSession(sessionManager);

    /// <summary>
    /// Returns null when the id is unknown or belongs to a session of another type.
    /// </summary>
    internal StatusSession? GetSession(SessionManager sessionManager)
        => sessionManager.FindSession(SessionID) as StatusSession;

    internal byte StationAddress => (byte)((uint)this[StatusIndex.Addresses] & Word3Masks.StationAddress);

    internal byte Group1Address => (byte)(((uint)this[StatusIndex.Addresses] & Word3Masks.GroupAddress1) >> Word3Offset.GroupAddress1);

    internal byte Group2Address => (byte)(((uint)this[StatusIndex.Addresses] & Word3Masks.GroupAddress2) >> Word3Offset.GroupAddress2);

    internal byte Group3Address => (byte)(((uint)this[StatusIndex.Addresses] & Word3Masks.GroupAddress3) >> Word3Offset.GroupAddress3);

    /// <summary>
    /// Find the station. If no station with <see cref="StationAddress"/> exists, a new one is returned.
    /// </summary>
    /// <param name="groupManager">Group manager.</param>
    /// <returns>Station addressed by the packet.</returns>
    public ITriaLinkStation GetStation(IGroupManager groupManager) => groupManager.GetStation(StationAddress);

    /// <summary>
    /// Find the group. If no group with <see cref="StationAddress"/> and <see cref="Group1Address"/> exists,
    /// the station will be created.
    /// </summary>
    /// <param name="groupManager">Group manager.</param>
    /// <returns>Group with station at <see cref="StationAddress"/> And group at <see cref="Group1Address"/>.</returns>
    public Addressee GetGroup1(GroupManager groupManager) => groupManager.GetGroup(StationAddress, 1, Group1Address);

    /// <summary>
    /// Find the group. If no group with <see cref="StationAddress"/> and <see cref="Group2Address"/> exists,
    /// the station will be created.
    /// </summary>
    /// <param name="groupManager">Group manager.</param>
    /// <returns>Group with station at <see cref="StationAddress"/> and group at <see cref="Group2Address"/>.</returns>
    public Addressee GetGroup2(GroupManager groupManager) => groupManager.GetGroup(StationAddress, 2, Group2Address);

    /// <summary>
    /// Find the group. If no group with <see cref="StationAddress"/> and <see cref="Group3Address"/> exists,
    /// the station will be created.
    /// </summary>
    /// <param name="groupManager">Group manager.</param>
    /// <returns>Group with station at <see cref="StationAddress"/> and group at <see cref="Group3Address"/>.</returns>
    public Addressee GetGroup3(GroupManager groupManager) => groupManager.GetGroup(StationAddress, 3, Group3Address);

    /// <summary>
    /// Gets the number of checksum (CRC) errors that happened on the port
    /// since the last reset by a request.
    /// </summary>
    public byte ChecksumErrorCount => (byte)(((uint)this[StatusIndex.Errors] & RxWord5Masks.CrcError) >> RxWord5Offset.CrcError);

    /// <summary>
    /// Gets the number of receive buffer overflows (i.e. missed incoming packets)
    /// since the last reset by a request.
    /// </summary>
    public byte ReceiveOverflowCount => (byte)(((uint)this[StatusIndex.Errors] & RxWord5Masks.ReceiveOverflowCount) >> RxWord5Offset.ReceiveOverflowCount);

    /// <summary>
    /// Byte layout of word 5 in a response: a CRC error count, a port error byte and a receive
    /// overflow count, each 8 bits.
    /// </summary>
    private static class RxWord5Masks
    {
        public const uint None = 0x00000000;
        public const uint CrcError = 0x000000ff;
        public const uint PortError = 0x0000ff00;
        public const uint ReceiveOverflowCount = 0x00ff0000;
    }

    private static class RxWord5Offset
    {
        public const int CrcError = 0;
        public const int ReceiveOverflowCount = 16;

    }

    /// <summary>
    /// Periphery write timeout occurred while writing to a periphery device.
    /// </summary>
  public bool PeripheryWriteTimeout => ((uint)this[StatusIndex.PeripheryInfo] & RxWord6Masks.PeripheryWriteTimeout) != 0;

    /// <summary>
    /// Periphery read timeout occurred while reading in a periphery device.
    /// </summary>
  public bool PeripheryReadTimeout => ((uint)this[StatusIndex.PeripheryInfo] & RxWord6Masks.PeripheryReadTimeout) != 0;

    /// <summary>
    /// Register address of a connected  periphery device.
    /// </summary>
    public uint PeripheryRegisterAddress
        => ((uint)this[StatusIndex.PeripheryInfo] & RxWord6Masks.PeripheryRegisterLsbAddress) >> RxWord6Offset.PeripheryRegisterLsbAddress
        | ((uint)this[StatusIndex.PeripheryInfo] & RxWord6Masks.PeripheryRegisterMsbAddress) >> RxWord6Offset.PeripheryRegisterMsbAddress;

    /// <summary>
    /// Address of a connected periphery device.
    /// </summary>
  public byte PeripheryDeviceAddress => (byte)(((uint)this[StatusIndex.PeripheryInfo] & RxWord6Masks.PeripheryDeviceAddress) >> RxWord6Offset.PeripheryDeviceAddress);

    /// <summary>
    /// Periphery Data.
    /// </summary>
  public TamValue32 PeripheryData => this[StatusIndex.Data];

    /// <summary>
    /// Layout of word 6 in a response. It mirrors TxWord6Masks, except that bits 0 and 1 report
    /// write and read timeouts instead of requesting an operation.
    /// </summary>
    public static class RxWord6Masks
    {
        public const uint None = 0x00000000;
        public const uint PeripheryWriteTimeout = 0x00000001;
        public const uint PeripheryReadTimeout = 0x00000002;
        public const uint PeripheryRegisterLsbAddress = 0x0000fffc;
        public const uint PeripheryDeviceAddress = 0x00ff0000;
        public const uint PeripheryRegisterMsbAddress = 0xff000000;
    }

    private static class RxWord6Offset
    {
        public const int PeripheryWriteTimeout = 0;
        public const int PeripheryRead = 1;
        public const int PeripheryRegisterLsbAddress = 2;
        public const int PeripheryDeviceAddress = 16;
        /// <summary>
        /// Shifting right by 10 moves bits 24-31 back to bits 14-21. Added to the low part (bits
        /// 2-15 shifted right by 2), this rebuilds a 22-bit register address.
        /// </summary>
        public const int PeripheryRegisterMsbAddress = 10;
    }

    public static class TxWord6Masks
    {
        public const uint None = 0x00000000;
        public const uint PeripheryWrite = 0x00000001;
        public const uint PeripheryRead = 0x00000002;
        public const uint PeripheryRegisterLsbAddress = 0x0000fffc;
        public const uint PeripheryDeviceAddress = 0x00ff0000;
        public const uint PeripheryRegisterMsbAddress = 0xff000000;
    }

    public static class TxWord6Offset
    {
        public const int PeripheryWrite = 0;
        public const int PeripheryRead = 1;
        public const int PeripheryRegisterLsbAddress = 2;
        public const int PeripheryDeviceAddress = 16;
        public const int PeripheryRegisterMsbAddress = 10;
    }
#pragma warning restore CA1707 // Remove the underscores from member name

}
