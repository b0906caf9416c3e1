using System;
using Melbenex.TriaLink.Groups;
using Melbenex.TriaLink.Sessions;
#pragma warning disable CA1812 // Class is never instantiated
namespace Melbenex.TriaLink.Packets;

/// <summary>
/// Provides server side access to the packet exchanged between a Client and a Server with status sessions.
/// Detailed description of the packet format can be found in the <a href="initial.htm">Melbenex Communication Reference Manual</a>.
/// </summary>
public abstract class SessionPacket : Packet
{
    /// <summary>
    /// Fills word 0 (source, destination and both ports) and, when a session is given, the session
    /// id in the top 16 bits of word 1. Each field is shifted and then masked, so a value too wide
    /// for its field loses its high bits instead of spilling into the next field.
    /// </summary>
    internal SessionPacket(ITriaLinkStation source, IAddressee destination, Port sourcePort, Port destinationPort, TriaLinkEndpointType endPointType, bool expectResponse, SessionManager.Session? session)
    {
        // Setup header for request.
        this[0] = (TamValue32)((uint)source.Address << 8 & (uint)HeaderMask.Source
            | (uint)destination.Address << 16 & (uint)HeaderMask.Destination
            | (uint)sourcePort << 24 & (uint)HeaderMask.SourcePort
            | (uint)destinationPort << 26 & (uint)HeaderMask.DestinationPort);

        // Destination2 is an extra flag OR'ed onto word 0. Endpoint types other than Two leave it
        // clear.
        if (endPointType == TriaLinkEndpointType.Two)
        {
            this[0] = (TamValue32)((uint)this[0] | (uint)HeaderMask.Destination2);
        }

        if (expectResponse)
        {
            this[0] = (TamValue32)((uint)this[0] | (uint)HeaderMask.ExpectResponse);
        }

        // A null session leaves word 1 as it is, so the packet goes out with whatever session id
        // the base already holds there.
        if (session != null)
        {
            // The id is masked to 0xffff0000 after shifting by 16, so only its low 16 bits
            // survive. For example, id 0x12345 is stored as 0x2345.
            this[1] = (TamValue32)((uint)this[1] | (session.ID << SessionHeaderOffset.SessionId & SessionHeaderMask.SessionId));
        }
    }

    /// <summary>
    /// Constructs the response for <paramref name="request"/>.
    /// </summary>
    /// <param name="request">The request for which to construct a response.</param>
    /// <param name="sourceAddress">The address where the packet is to be sent from.</param>
    /// <param name="sourcePort">The port number to set as source port.</param>
    protected SessionPacket(SessionPacket request, byte sourceAddress, Port sourcePort)
        : base(request, sourceAddress, sourcePort) => this[1] = (TamValue32)((uint)this[1] | ((uint)request[1] & SessionHeaderMask.SessionId));

    /// <summary>
    /// Constructs the packet out of given packet data.
    /// </summary>
    /// <param name="packetData">Packet data.</param>
    protected SessionPacket(TamValue32[] packetData)
        : base(packetData)
    { }

    /// <summary>
    /// Reverses the packing done in the constructors: mask word 1 with 0xffff0000, then shift right
    /// by 16.
    /// </summary>
    internal uint SessionID => ((uint)this[1] & SessionHeaderMask.SessionId) >> SessionHeaderOffset.SessionId;

    /// <summary>
    /// Builds a bare four-word request header without a packet object. The layout of word 0 must
    /// match the instance constructor for receivers to decode both the same way.
    /// </summary>
    internal static TamValue32[] CreatePacket(byte source, byte destination, Port sourcePort, Port destinationPort, TriaLinkEndpointType endPointType, bool expectResponse, UInt16 sessionId)
    {
        var packet = new TamValue32[4];
        // Setup header for request.
        packet[0] = (TamValue32)((uint)source << 8 & (uint)HeaderMask.Source
            | (uint)destination << 16 & (uint)HeaderMask.Destination
            | (uint)sourcePort << 24 & (uint)HeaderMask.SourcePort
            | (uint)destinationPort << 26 & (uint)HeaderMask.DestinationPort);

        if (endPointType == TriaLinkEndpointType.Two)
        {
            packet[0] = (TamValue32)((uint)packet[0] | (uint)HeaderMask.Destination2);
        }

        if (expectResponse)
        {
            packet[0] = (TamValue32)((uint)packet[0] | (uint)HeaderMask.ExpectResponse);
        }

        // packet[1] is still default here, so word 1 ends up holding only the session id in its
        // upper half.
        packet[1] = (TamValue32)((uint)packet[1] | (uint)sessionId << SessionHeaderOffset.SessionId & SessionHeaderMask.SessionId);

        return packet;
    }

    /// <summary>
    /// Changes this packets header such that it becomes the response
    /// for <paramref name="request"/>.
    /// </summary>
    /// <param name="request">The reqest for which this packet is a response.</param>
    /// <param name="sourceAddress">The address where the packet is to be sent from.</param>
    public void SetResponseHeaderFromRequest(SessionPacket request, byte sourceAddress)
        => this[0] = (TamValue32)((uint)sourceAddress << 8 & (uint)HeaderMask.Source
            | (uint)request.Source << 16 & (uint)HeaderMask.Destination
            | (uint)request.DestinationPort << 24 & (uint)HeaderMask.SourcePort
            | (uint)request.SourcePort << 26 & (uint)HeaderMask.DestinationPort);

    /// <summary>
    /// The session id occupies the upper 16 bits of word 1. Mask and offset must change together.
    /// </summary>
    internal static class SessionHeaderMask
    {
        public const uint SessionId = 0xffff0000;
    }

    internal static class SessionHeaderOffset
    {
        public const int SessionId = 16;
    }
}
