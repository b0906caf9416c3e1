using System;
using System.Collections.Specialized;
using System.Net;
using System.Runtime.CompilerServices;
using Melbenex.TriaLink.Packets;

namespace Melbenex.TriaLink.IPTunnel.Packets {

	/// <summary>
	/// Abstract <see cref="IPTunnelPacket"/> supplying the generic members and interface.
	/// </summary>
	public abstract class IPTunnelPacket : Packet {

		/// <summary>
		/// Header word 1 is split into bit fields. Each section starts where the previous one ends:
		/// Service bits 0-7, Command 8-10, ErrorOrLength 11-15, Fragment 16-22, Frame 23-25,
		/// Connection 26-31. Together they fill all 32 bits.
		/// </summary>
		private static class Word1 {

			/// <summary>
			/// Response is bit 0, the same bit as the lowest bit of Service. 0x70 has it clear and
			/// 0x71 has it set, so it tells a response from a request.
			/// </summary>
			public static readonly BitVector32.Section Response = BitVector32.CreateSection(1);

			public static readonly BitVector32.Section Service = BitVector32.CreateSection(0xFF);

			public static readonly BitVector32.Section Command = BitVector32.CreateSection(0b111, Service);

			public static readonly BitVector32.Section ErrorOrLength = BitVector32.CreateSection(0b11111, Command);

			/// <summary>
			/// Sized by MaxFragmentCount (0x7F), so it is 7 bits wide. Raising that constant would
			/// move Frame and Connection and push Connection past 32 bits.
			/// </summary>
			public static readonly BitVector32.Section Fragment = BitVector32.CreateSection(MaxFragmentCount, ErrorOrLength);

			public static readonly BitVector32.Section Frame = BitVector32.CreateSection(MaxFrameNumber, Fragment);

			public static readonly BitVector32.Section Connection = BitVector32.CreateSection(MaxConnectionId, Frame);

		}

		/// <summary>
		/// Stored in the 3-bit Command field, so values 6 and 7 are reachable on the wire but have
		/// no member here.
		/// </summary>
		protected enum Command {
			/// <summary>
			/// The IP-Tunnel command for a ping request or a ping response.
			/// </summary>
			Ping = 0,
			/// <summary>
			/// The IP-Tunnel command for a connection request or a connection response.
			/// </summary>
			Connect, // 1
			/// <summary>
			/// The command for more data following in the next packet of an IP-Tunnel data stream.
			/// </summary>
			More,  // 2
			/// <summary>
			/// The command for the last packet of an IP-Tunnel data stream.
			/// </summary>
			End, // 3
			/// <summary>
			/// The command for closing an IP-Tunnel data stream.
			/// </summary>
			Close, // 4
			/// <summary>
			/// IP-Tunnel command send by the client to keep the connection alive on the TriaLink level.
			/// </summary>
			KeepAlive, //5
			/// <summary>
			/// Same as <see cref="More"/>: a data packet that is not the last of its frame.
			/// </summary>
			Stream = More
		}

		protected enum IPTunnelDirective {
			Request,
			Response,
			Command,
			// A data packet in the middle of a frame needs no answer; the last one of a frame is answered.
			StreamContinue = Command,
			EndOfStream = Request
		}

		protected static class PayloadIndex {
			public const int Data0 = 2;
			public const int Data1 = 3;
			public const int Data2 = 4;
			public const int Data3 = 5;
			public const int Data4 = 6;
			public const int Data5 = 7;
		}

		/// <summary>
		/// Frame numbers live in a 3-bit field. Callers count in an int, and the value is cut to
		/// its low 3 bits when written: frame 9 goes out as 1.
		/// </summary>
		internal const int MaxFrameNumber = 7;

		internal const int MaxConnectionId = 63;

		internal const int MaxPayloadLength = 6 * 4;//24

		private const int ServiceRequest = 0x70;

		private const int ServiceResponse = 0x71;

		private const uint ServiceMask = 0xFF;

		internal const byte MaxFragmentCount = 0x7F; // 7 bits.

		protected IPTunnelPacket(TriaLinkEndPoint source, TriaLinkEndPoint destination, IPTunnelDirective directive, Command command, byte connection, IPTunnelError error, byte fragment, int frame)
			: this(source, destination, directive, command, connection, (byte)error, fragment, frame) {

		}

		/// <summary>
		/// Chains to the directive constructor first, which writes the Service byte. The other
		/// fields are then ORed in, so they must not touch bits 0-7.
		/// </summary>
		protected IPTunnelPacket(TriaLinkEndPoint source, TriaLinkEndPoint destination, IPTunnelDirective directive, Command command, byte connection = 0, byte length = 0, byte fragment = 0, int frame = 0)
			: this(source, destination, directive) {

			var word1 = default(BitVector32);
			word1[Word1.Command] = (int)command;
			word1[Word1.ErrorOrLength] = length;
			word1[Word1.Fragment] = fragment;
			word1[Word1.Frame] = frame;
			word1[Word1.Connection] = connection;
			this[1] |= (uint)word1.Data;
		}

		/// <summary>
		/// Starts from the request's word 1, so every field not passed keeps the request's value;
		/// only Service is switched to the response code. Error and length share one field, so when
		/// both are given, length wins because it is written last.
		/// </summary>
		protected IPTunnelPacket(IPTunnelPacket request, TriaLinkEndPoint source, byte? connection = null, IPTunnelError? error = null, byte? fragment = null, byte? frame = null, byte? length = null)
			: base(request, source.Address, source.Port) {
			var vector = new BitVector32(request[1]);
			vector[Word1.Service] = GetServiceCommand(IPTunnelDirective.Response);
			if (connection != null) {
				vector[Word1.Connection] = (int)connection;
			}

			if (error != null) {
				vector[Word1.ErrorOrLength] = (int)error;
			}

			if (fragment != null) {
				vector[Word1.Fragment] = (int)fragment;
			}

			if (frame != null) {
				vector[Word1.Frame] = (int)frame;
			}

			if (length != null) {
				vector[Word1.ErrorOrLength] = (int)length;
			}

			this[1] = (uint)vector.Data;
		}

		protected IPTunnelPacket(TriaLinkEndPoint source, TriaLinkEndPoint destination, IPTunnelDirective directive)
			: base(source, destination, DoesExpectResponse(directive)) {

			var word1 = default(BitVector32);
			word1[Word1.Service] = GetServiceCommand(directive);
			this[1] = (uint)word1.Data;
		}

		protected IPTunnelPacket(TamValue32[] data)
			: base(data) {
		}

		/// <summary>
		/// Creates and returns an <see cref="IPTunnelPacket"/> from raw data.
		/// </summary>
		/// <param name="data"> Raw data received on a <see cref="IPTunnelProtocol"/>/< see cref="Port.IpTunnel"/>. </param>
		/// <returns> The corresponding <see cref="IPTunnelPacket"/>. </returns>
		public static IPTunnelPacket Create(TamValue32[] data) {
			Command command = GetCommand(data);
			// Only the exact request code in the low byte counts as a request. Any other service
			// byte, including unknown ones, is read as a response.
			bool isRequest = ((int)data[1] & unchecked((int)ServiceMask)) == ServiceRequest;

			IPTunnelPacket packet;
			switch (command) {

				case Command.Ping: {
					if (isRequest) {
						packet = new PingIPTunnelRequest(data);
						break;
					} else {
						packet = new PingIPTunnelResponse(data);
						break;
					}
				}
				case Command.Connect: {
					packet = new ConnectIPTunnelPacket(data);
					break;
				}
				case Command.KeepAlive: {
					packet = new KeepAliveIPTunnelPacket(data);
					break;
				}
				case Command.Close: {
					packet = new CloseIPTunnelPacket(data);
					break;
				}
				case Command.More:
				case Command.End: {
					packet = new DataIPTunnelPacket(data);
					break;
				}
				// Command values 6 and 7 fit the field but have no packet type, so raw data
				// carrying them fails here.
				default:
					throw new NotImplementedException();
			}
			return packet;
		}

		internal static void IncrementFrame(ref int frame) {
			// Wraps past int.MaxValue instead of throwing. Only the low 3 bits are ever sent or
			// shown, so the wrap is harmless.
			frame = unchecked(frame + 1);
		}

		internal static string FormatFrame(int frame) {
			// Masks to the wire range, so frame 10 prints as "frame 2".
			return FormattableString.Invariant($"frame {frame & MaxFrameNumber}");
		}

		internal bool IsResponse => GetServiceField(Word1.Response) != 0;

		internal byte Connection => (byte)GetServiceField(Word1.Connection);

		/// <summary>
		/// Gets the end point the packet comes from; a response to it goes there.
		/// </summary>
		internal TriaLinkEndPoint SourceEndPoint => new TriaLinkEndPoint(Source, SourcePort, EndpointType);

		#region command
		protected Command IPCommand => GetCommand(GetRawData());

		#endregion

		#region error_or_length

		/// <summary>
		/// Error and Length read the same 5 bits. Which one applies depends on the packet kind, not
		/// on anything in the header.
		/// </summary>
		internal IPTunnelError Error => (IPTunnelError)GetServiceField(Word1.ErrorOrLength);

		internal byte Length => (byte)GetServiceField(Word1.ErrorOrLength);

		#endregion

		#region fragment

		internal byte Fragment => (byte)GetServiceField(Word1.Fragment);

		#endregion

		#region frame

		internal byte Frame => (byte)GetServiceField(Word1.Frame);

		#endregion

		private static int GetServiceField(TamValue32[] data, BitVector32.Section section)
			=> new BitVector32(data[1])[section];

		#region static

		private static int GetServiceCommand(IPTunnelDirective directive)
			=> directive == IPTunnelDirective.Response ? ServiceResponse : ServiceRequest;

		private static bool DoesExpectResponse(IPTunnelDirective directive)
			=> directive == IPTunnelDirective.Request;

		private static Command GetCommand(TamValue32[] data) => (Command)GetServiceField(data, Word1.Command);


		protected static IPTunnelDirective CreateDirective(bool isRequest) => isRequest ? IPTunnelDirective.Request : IPTunnelDirective.Response;

		#endregion

		#region instance

		private int GetServiceField(BitVector32.Section section)
			=> GetServiceField(GetRawData(), section);

		#endregion

		#region address encoding

		/// <summary>
		/// Uses the first four address bytes in machine byte order, and DecodeAddress reverses it
		/// with the same order, so IPv4 addresses round-trip on the same host. An IPv6 address
		/// would lose all but its first four bytes.
		/// </summary>
		protected internal static uint EncodeAddress(IPAddress address) => BitConverter.ToUInt32(address.GetAddressBytes(), 0);

		protected internal static IPAddress DecodeAddress(uint address) => new IPAddress(BitConverter.GetBytes(address));

		#endregion

		#region Abstract
		/// <summary>
		/// Processes IP tunnel packets by sending them to a protocol instance.
		/// </summary>
		/// <param name="protocol"> The protocol instance to process this packet. </param>
		public abstract void Process(IPTunneling protocol);


		#endregion
	}
}
