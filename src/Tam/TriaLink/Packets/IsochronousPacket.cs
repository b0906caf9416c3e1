using System;
using Melbenex.TriaLink.Subscriptions;

namespace Melbenex.TriaLink.Packets;

/// <summary>
/// Provides access to the packet exchanged in an isochronous transfer.
/// Detailed description of the packet format can be found in the <a href="initial.htm">Melbenex Communication Reference Manual</a>.
/// </summary>
public sealed class IsochronousPacket : Packet
{
    /// <summary>
    /// Maximum number of subscription values a packet can hold.
    /// </summary>
    public const uint MaxSubscriptionValues = 5u;

    /// <summary>
    /// Constructs a new event packet.
    /// </summary>
    /// <param name="packetData">Packet data.</param>
    public IsochronousPacket(TamValue32[] packetData)
        : base(packetData)
    { }

    /// <summary>
    /// Constructs an isochronous response from requested data.
    /// </summary>
    /// <param name="subscription">The subscription corresponding to this transfer.</param>
    /// <param name="publicationValues">Isochronous response data.</param>
    /// <param name="timestamp">The timestamp value.</param>
    internal IsochronousPacket(Subscription subscription, Timestamp timestamp, params TamValue32[] publicationValues) {

        // Both arguments are dereferenced below, so null is rejected up front before any header
        // word is written.
        if (subscription is null) {
            throw new ArgumentNullException(nameof(subscription));
        }

        if (publicationValues is null) {
            throw new ArgumentNullException(nameof(publicationValues));
        }

        // One value is written per published register. A count mismatch is rejected so the
        // subscriber does not read values against the wrong registers.
        if (publicationValues.Length != subscription.Publisher.RegisterCount) {
            throw new ArgumentException(
                $"The number of values must match the number of published registers.",
                nameof(publicationValues));
        }

        // The source port is fixed at 3 for publications, and the destination is the subscriber
        // group rather than a single station.
        this[0] = (TamValue32)(
            (uint)subscription.Publisher.Participant.Address << 8 & (uint)Packet.HeaderMask.Source
            | (uint)subscription.SubscriberGroup.Address << 16 & (uint)Packet.HeaderMask.Destination
            | 3u << 24 & (uint)Packet.HeaderMask.SourcePort
            | (uint)subscription.SubscriberPort << 26 & (uint)Packet.HeaderMask.DestinationPort);

        if (subscription.DestinationEndpoint == TriaLinkEndpointType.Two) {
            this[0] = (TamValue32)((uint)this[0] | (uint)Packet.HeaderMask.Destination2);
        }

        // Word 1 carries command 1 (data) in the low byte, the subscription id in the next byte
        // and the owner address in the third. IsEventPacket tests that command byte.
        this[1] = (TamValue32)(
            1 //data command
            | ((uint)subscription.Id) << 8 & (uint)HeaderMask.SubscriptionId
            | ((uint)subscription.Publisher.Participant.Address) << 16 & (uint)HeaderMask.SubscriptionOwner);

        this[IsoIndex.Timestamp] = (TamValue32)timestamp;

        // Values go into consecutive words starting at word 3. This loop does not check the count
        // against MaxSubscriptionValues; only the register-count check above applies.
        var publicationIndex = IsoIndex.SubscriptionValue1;

        foreach (var sampleValue in publicationValues) {
            this[publicationIndex++] = sampleValue;
        }
    }

    /// <summary>
    /// Constructs a new isochronous packet from <paramref name="values"/>.
    /// </summary>
    /// <param name="sourceAddress">The source address of the packet.</param>
    /// <param name="destinationAddress">
    /// The address of the server this packet will be sent to.
    /// </param>
    /// <param name="destinationPort">
    /// The port on the server this packet should be sent to.
    /// </param>
    /// <param name="endpointType">The end point/ TriaLink cable of the server.</param>
    /// <param name="ownerAddress">
    /// The address of the owner of the subscription get the data from.
    /// </param>
    /// <param name="subscriptionId">
    /// The id of the subscription the data will be extracted from.
    /// </param>
    /// <param name="timestamp">The timestamp of the packet.</param>
    /// <param name="values">The isochronous payload.</param>
    public IsochronousPacket(
        byte sourceAddress,
        byte destinationAddress,
        Port destinationPort,
        TriaLinkEndpointType endpointType,
        byte ownerAddress,
        int subscriptionId,
        Timestamp timestamp,
        params TamValue32[] values) {
        // A null payload is treated as empty, which gives a packet holding only the header and
        // timestamp. More than five values cannot fit into words 3 to 7.
        if (values == null)
            values = Array.Empty<TamValue32>();
        else if (values.Length > MaxSubscriptionValues)
            throw new ArgumentException("Provided samples don't fit into a packet.", nameof(values));
        // This constructor uses source port 2, while the subscription-based constructor uses 3.
        const uint sourcePort = 2u;
        this[0] = (TamValue32)((uint)sourceAddress << 8 & (uint)Packet.HeaderMask.Source
                               | (uint)destinationAddress << 16 & (uint)Packet.HeaderMask.Destination
                               | (uint)sourcePort << 24 & (uint)Packet.HeaderMask.SourcePort
                               | (uint)destinationPort << 26 & (uint)Packet.HeaderMask.DestinationPort);
        if (endpointType == TriaLinkEndpointType.Two)
            this[0] = (TamValue32)((uint)this[0] | (uint)Packet.HeaderMask.Destination2);
        // The subscription id is masked to 8 bits. For example, 0x1FF is stored as 0xFF.
        this[1] = (TamValue32)((uint)(1 | subscriptionId << 8 & (int)HeaderMask.SubscriptionId)
                               | ((uint)ownerAddress) << 16 & (uint)HeaderMask.SubscriptionOwner);
        this[IsoIndex.Timestamp] = (TamValue32)timestamp;
        for (var i = 0; i < values.Length; i++)
            this[IsoIndex.SubscriptionValue1 + i] = values[i];
    }

    /// <summary>
    /// Gets the subscription Id.
    /// </summary>
    /// <value>The subscription Id.</value>
    public byte SubscriptionId => (byte)(((uint)this[1] & (uint)HeaderMask.SubscriptionId) >> (int)HeaderOffset.SubscriptionId);

    /// <summary>
    /// Gets the owner address.
    /// </summary>
    /// <value>The owner address.</value>
    public byte OwnerAddress => (byte)(((uint)this[1] & (uint)HeaderMask.SubscriptionOwner) >> (int)HeaderOffset.SubscriptionOwner);

    /// <summary>
    /// Gets the timestamp of the packet.
    /// </summary>
    public Timestamp Timestamp => new(this[2]);

    /// <summary>
    /// Only the low byte (the command field) of word 1 is compared. A value of 1 marks a data/event
    /// packet.
    /// </summary>
    internal static bool IsEventPacket(TamValue32[] packetData) => (byte)((packetData[1].AsUInt32 & (uint)HeaderMask.Command)) == 1;

    /// <summary>
    /// Gets the value on index <paramref name="index"/>.
    /// </summary>
    /// <param name="index">The index of the published value.</param>
    /// <returns>Published value at index <paramref name="index"/>.</returns>
    public TamValue32 GetValue(int index) {
        // Only the upper bound is checked. A negative index is passed through to the indexer.
        if (index >= MaxSubscriptionValues)
            ArgumentExceptionHelper.ThrowOutOfRange(nameof(index), index, "Index must be smaller than MAX_SUBSCRIPTION_VALUES.");
        return this[IsoIndex.SubscriptionValue1 + index];
    }

    /// <summary>
    /// Word positions within the packet: word 2 holds the timestamp and words 3 to 7 hold up to
    /// five published values.
    /// </summary>
    internal static class IsoIndex
    {
        public const int Timestamp = 2;
        public const int SubscriptionValue1 = 3;
        public const int SubscriptionValue2 = 4;
        public const int SubscriptionValue3 = 5;
        public const int SubscriptionValue4 = 6;
        public const int SubscriptionValue5 = 7;
    }

    /// <summary>
    /// Bit fields of word 1 in an isochronous packet. Each mask must stay aligned with the matching
    /// HeaderOffset.
    /// </summary>
    [Flags]
    internal enum HeaderMask : uint
    {
        Command = 0x000000ff,
        SubscriptionId = 0x0000ff00,
        SubscriptionOwner = 0x00ff0000
    }

    internal enum HeaderOffset
    {
        Command = 0,
        SubscriptionId = 8,
        SubscriptionOwner = 16
    }
}
