using System;
using System.Collections.Specialized;
using System.Diagnostics;
using System.Net;
using Melbenex.Diagnostics;
using Melbenex.TriaLink.Packets;

namespace Melbenex.TriaLink.IPTunnel.Packets {

    /// <summary>
    /// The base class for all IP-Tunnel packets.
    /// </summary>
    public abstract partial class IPTunnelPacket : Packet {

        #region Constants

        /// <summary>
        /// Frame numbers run 0..7 and wrap; the value doubles as the bit mask in IncrementFrame.
        /// </summary>
        internal const int MaxFrameNumber = 7;
        internal const int MaxConnectionId = 63;
        /// <summary>
        /// At most six 4-byte data words are carried, matching GetData's 24-byte maximum.
        /// </summary>
        internal const int MaxPayloadLength = 24;
        internal const byte MaxFragmentCount = 127;

        #endregion

        #region Word 1

        /// <summary>
        /// Declares format and control data in the first payload word.
        /// </summary>
        static class Word1 {
            /// <summary>
            /// The sections are laid out in declaration order from the low bit: 1 + 5 + 3 + 7 + 7 +
            /// 3 + 6 = 32 bits. Reordering or resizing any section moves every field after it.
            /// </summary>
            public static readonly BitVector32.Section Response = CreateFlag();
            public static readonly BitVector32.Section Service = CreateSection(5);
            public static readonly BitVector32.Section Command = CreateSection(3);
            /// <summary>
            /// The same 7 bits carry an error code in replies and a payload length in data packets;
            /// the packet type decides which applies.
            /// </summary>
            public static readonly BitVector32.Section ErrorOrLength = CreateSection(7);
            public static readonly BitVector32.Section Fragment = CreateSection(7);
            public static readonly BitVector32.Section Frame = CreateSection(3);
            public static readonly BitVector32.Section Connection = CreateSection(6);

        }
        #endregion

        #region IPTunnelDirective

        protected enum IPTunnelDirective {
            Request,
            Response,
            Command
        }

        protected static IPTunnelDirective CreateDirective(bool isRequest)
            => isRequest ? IPTunnelDirective.Request : IPTunnelDirective.Response;

        #endregion

        #region Command

        protected enum Command {
            Ping,
            Connect,
            More,
            End,
            Close,
            KeepAlive
        };
        #endregion

        #region Payload content

        protected static class PayloadIndex {
            public const int Data0 = 2;
            public const int Data1 = 3;
            public const int Data2 = 4;
            public const int Data3 = 5;
            public const int Data4 = 6;
            public const int Data5 = 7;
        }

        #endregion

        #region Construction

        /// <summary>
        /// Creates a new instance to send.
        /// </summary>
        /// <param name="source">The source end point.</param>
        /// <param name="destination">The destination end point.</param>
        /// <param name="directive">The directive.</param>
        /// <param name="command">The command.</param>
        /// <param name="connection">The connection.</param>
        /// <param name="error">The error.</param>
        /// <param name="fragment">The fragment.</param>
        /// <param name="frame">The frame.</param>
        protected IPTunnelPacket(TriaLinkEndPoint source, TriaLinkEndPoint destination, IPTunnelDirective directive, Command command, byte connection, IPTunnelError error, byte fragment, int frame)
          : base(source, destination, new TamValue32[4] {
              CreateCommonHeader(out var w0, source, destination),
              TamValue32.Create(
                    Word1.Command.Create(w0, (int)command) |
                    Word1.Service.Create(w0, (int)IPTunnelService.Requests) |
                    Word1.Connection.Create(w0, connection) |
                    Word1.Response.Create(w0, directive == IPTunnelDirective.Response ? 1u : 0u) |
                    Word1.ErrorOrLength.Create(w0, (int)error) |
                    Word1.Fragment.Create(w0, fragment) |
                    Word1.Frame.Create(w0, frame)),
              0u,
              0u
          }) { }

        /// <summary>
        /// Creates a new instance to send.
        /// </summary>
        /// <param name="source">The source end point.</param>
        /// <param name="destination">The destination end point.</param>
        /// <param name="directive">The directive.</param>
        protected IPTunnelPacket(TriaLinkEndPoint source, TriaLinkEndPoint destination, IPTunnelDirective directive, Command command, byte connection = 0, byte length = 0, byte fragment = 0, int frame = 0)
          : base(source, destination,
              CreateCommonHeader(out var w0, source, destination),
              TamValue32.Create(
                    Word1.Command.Create(w0, (int)command) |
                    Word1.Service.Create(w0, (int)IPTunnelService.Requests) |
                    Word1.Connection.Create(w0, connection) |
                    Word1.Response.Create(w0, directive == IPTunnelDirective.Response ? 1u : 0u) |
                    Word1.ErrorOrLength.Create(w0, length) |
                    Word1.Fragment.Create(w0, fragment) |
                    Word1.Frame.Create(w0, frame)),
              0u,
              0u
          ) { }

        /// <summary>
        /// Creates a new packet initialized from another packet.
        /// </summary>
        /// <param name="request">The original request.</param>
        /// <param name="source">The source.</param>
        /// <param name="error">The error.</param>
        /// <param name="connection">The used connection.</param>
        /// <param name="fragment">The fragment.</param>
        /// <param name="frame">The frame.</param>
        /// <param name="length">The length.</param>
        protected IPTunnelPacket(IPTunnelPacket request, TriaLinkEndPoint source, byte? connection = null, IPTunnelError? error = null, byte? fragment = null, byte? frame = null, byte? length = null)
          : base(request, source) {
            // The asserts check only in debug builds; release builds pack whatever values are
            // passed.
            Debug.Assert(ValidateConnection(connection));
            Debug.Assert(ValidateError(error));
            Debug.Assert(ValidateFrame(frame));
            Debug.Assert(ValidateLength(length));

            var w0 = _data[0];
            var w1 = _data[1];

            // The response flag is cleared on copy whatever the source packet had; callers that
            // need a response must set it elsewhere.
            w1 = Word1.Response.Create(w1, 0);
            w1 = Word1.Service.Replace(w1, w0);

            if (connection != null) w1 = Word1.Connection.Replace(w1, connection.Value);
            if (error != null) w1 = Word1.ErrorOrLength.Replace(w1, (uint)error.Value);
            if (fragment != null) w1 = Word1.Fragment.Replace(w1, fragment.Value);
            if (frame != null) w1 = Word1.Frame.Replace(w1, frame.Value);
            // Length is applied after error and overwrites it, since both share one field; passing
            // both keeps only length.
            if (length != null) w1 = Word1.ErrorOrLength.Replace(w1, length.Value);

             _data[1] = w1;
        }

        /// <summary>
        /// Creates a new instance to send with <see cref="DataIPTunnelPacket"/>.
        /// </summary>
        /// <param name="source">The source address.</param>
        /// <param name="destination">The destination address.</param>
        /// <param name="directive">The packet directive.</param>
        protected IPTunnelPacket(TriaLinkEndPoint source, TriaLinkEndPoint destination, IPTunnelDirective directive)
          : base(source, destination, CreateCommonHeader(out var w0, source, destination),
                TamValue32.Create(
                    Word1.Service.Create(w0, (int)IPTunnelService.Requests) |
                    Word1.Response.Create(w0, directive == IPTunnelDirective.Response ? 1u : 0u))) { }

        /// <summary>
        /// Creates a new instance to receive from a byte array.
        /// </summary>
        /// <param name="data">The data.</param>
        protected IPTunnelPacket(TamValue32[] data)
          : base(data) {

            Debug.Assert(ValidateData(data), "IPTunnel packet is malformed.");
        }

        /// <summary>
        /// Creates a new instance from a byte array.
        /// </summary>
        /// <param name="data">The data.</param>
        /// <returns>The newly created packet.</returns>
        public static IPTunnelPacket Create(TamValue32[] data) {
            if (data == null) throw new ArgumentNullException(nameof(data));

            // Only the packet numbers listed here can be created; any other number throws
            // NotSupportedException.
            switch (IPTunnelPacketNumberNode.GetPacketNumber(data)) {
                case BusDiscoveryRequestPacket.IPTunnelPacketNumber:
                    return new BusDiscoveryRequestPacket(data);
                case BusDiscoveryConfirmationPacket.IPTunnelPacketNumber:
                    return new BusDiscoveryConfirmationPacket(data);
                case IPTunnelRequestPacket.IPTunnelPacketNumber:
                    return new IPTunnelRequestPacket(data);
                case DataIPTunnelRequestPacket.IPTunnelPacketNumber:
                    return new DataIPTunnelRequestPacket(data);
                case UdpRequestPacket.IPTunnelPacketNumber:
                    return new UdpRequestPacket(data);
                default:
                    throw new NotSupportedException();
            }
        }


        #endregion

        #region Methods


        /// <summary>
        /// Processes the packet.
        /// </summary>
        /// <param name="protocol">The IP tunneling protocol.</param>
        public abstract void Process(IPTunneling protocol);

        /// <summary>
        /// Wraps with a mask: 7 becomes (7 + 1) &amp; 7 = 0.
        /// </summary>
        internal static void IncrementFrame(ref int frame) {
            Debug.Assert(0 <= frame && frame <= MaxFrameNumber);
            frame = (frame + 1) & MaxFrameNumber;
        }

        /// <summary>
        /// Always three digits, for example 5 gives "005".
        /// </summary>
        internal static string FormatFrame(int frame)
            => frame.ToString("000", System.Globalization.CultureInfo.InvariantCulture);

        protected internal static uint EncodeAddress(IPAddress address) {
            var octets = address.GetAddressBytes();
            return (((((uint)octets[0] << 8) | octets[1]) << 8) | octets[2]) << 8 | octets[3];
        }

        /// <summary>
        /// Inverse of EncodeAddress: the top byte becomes the first octet.
        /// </summary>
        protected internal static IPAddress DecodeAddress(uint address)
            => new IPAddress(new byte[] { (byte)(address >> 24), (byte)(address >> 16), (byte)(address >> 8), (byte)address });

        #endregion

        #region Properties

        internal bool IsResponse => (GetWord1() & Word1.Response.Mask) != 0u;

        internal byte Connection => (byte)Word1.Connection.Extract(GetWord1());

        protected Command IPCommand => (Command)Word1.Command.Extract(GetWord1());

        /// <summary>
        /// Error and Length read the same bits; which one means anything depends on the packet
        /// type.
        /// </summary>
        internal IPTunnelError Error => (IPTunnelError)Word1.ErrorOrLength.Extract(GetWord1());

        internal byte Length => (byte)Word1.ErrorOrLength.Extract(GetWord1());

        internal byte Fragment => (byte)Word1.Fragment.Extract(GetWord1());

        internal byte Frame => (byte)Word1.Frame.Extract(GetWord1());
        #endregion


    }
}
