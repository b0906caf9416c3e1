using System.Net;
using Melbenex.TriaLink.Packets;

namespace Melbenex.TriaLink.IPTunnel.Packets {
	/// <summary>
	/// Message exchanged to initiate a <see cref="IPTunnel"/> connection or perform an IP tunnel connection test via IP Tunneling.
	/// </summary>
	/// <remarks>
	/// <para>
	/// The second word always contain the command and the direction.
	/// A request additionaly contains the client and server information.
	/// </para>
	/// <para>
	/// A Response to a request additionally contains the id of the opened connection.
	/// Furthermore it contains an error for failed connection attemps.
	/// </para>
	/// <para>This packet can be used to open a new connection or for performing a ip tunnel connection test.</para>
	/// </remarks>
	internal sealed class ConnectIPTunnelPacket : IPTunnelPacket {
		// word 2
		private const uint Word2ProtocolMask = 0x000000FF;

		// word 5
		private const uint Word5PortMask = 0x0000FFFF;

		/// <summary>
		/// Word 5 holds the server port in the upper 16 bits and the client port in the lower 16.
		/// For example, server 80 and client 5000 give 0x00501388.
		/// </summary>
		private const int Word5OffsetServerPort = 0x10; // == 16

		/// <summary>
		/// Constructs a request packet to test and to establish a connection.
		/// </summary>
		/// <param name="source"> The source <see cref="TriaLinkEndPoint"/> of the request. </param>
		/// <param name="destination"> The destination <see cref="TriaLinkEndPoint"/> of the request. </param>
		/// <param name="client"> The <see cref="IPEndPoint"/> of the client. </param>
		/// <param name="server"> The <see cref="IPEndPoint"/> of the server. </param>
		/// <param name="protocol">The IP <see cref="IPTunnelProtocol"/>.</param>
		internal ConnectIPTunnelPacket(TriaLinkEndPoint source, TriaLinkEndPoint destination, IPEndPoint client, IPEndPoint server, IPTunnelProtocol protocol)
			: base(source, destination, IPTunnelDirective.Request, Command.Connect) {
			// Only the low byte of word 2 carries the protocol. Server and client share this one
			// protocol value.
			this[2] = (TamValue32)((
			uint)protocol & Word2ProtocolMask); // Tunnel protocol
			// Client address
			this[3] = EncodeAddress(client.Address);
			// Server address
			this[4] = EncodeAddress(server.Address);
			// Word 5: Server and client port numbers
			this[5] = (TamValue32)((((ushort)server.Port & Word5PortMask) << Word5OffsetServerPort) | ((ushort)client.Port & Word5PortMask));
		}

		internal ConnectIPTunnelPacket(TamValue32[] data)
			: base(data) { }

		/// <summary>
		/// A response echoes words 2-5 unchanged, so the client can match it to its request by
		/// endpoints and protocol. Only word 1 gets the connection id or the error.
		/// </summary>
		private ConnectIPTunnelPacket(ConnectIPTunnelPacket request, TriaLinkEndPoint source, byte connection = 0, IPTunnelError error = IPTunnelError.None)
			: base(request, source, connection, error) {
			this[2] = request[2];
			this[3] = request[3];
			this[4] = request[4];
			this[5] = request[5];
		}

		#region payload

		/// <summary>
		/// Client and Server decode words 3/4 with DecodeAddress, so they stay correct only while
		/// it mirrors EncodeAddress.
		/// </summary>
		public IPEndPoint Client => new IPEndPoint(DecodeAddress(this[3]), unchecked((int)this[5] & (int)Word5PortMask));

		public IPEndPoint Server => new IPEndPoint(DecodeAddress(this[4]), unchecked((int)(this[5].AsUInt32 >> Word5OffsetServerPort)));

		public IPTunnelPortProtocol ClientPortProtocol => new IPTunnelPortProtocol((IPTunnelProtocol)(this[2] & Word2ProtocolMask), unchecked((int)this[5] & (int)Word5PortMask));

		public IPTunnelPortProtocol ServerPortProtocol => new IPTunnelPortProtocol((IPTunnelProtocol)(this[2] & Word2ProtocolMask), unchecked((int)(this[5].AsUInt32 >> Word5OffsetServerPort)));

		#endregion

		/// <summary>
		/// Creates a response to this request.
		/// </summary>
		/// <param name="sourceEndPoint">The <see cref="TriaLinkEndPoint"/> from which the response originates.</param>
		/// <param name="connection">The connection identifier of the connection will be established.</param>
		/// <returns> A <see cref="ConnectIPTunnelPacket"/> as a response to the request. </returns>
		public ConnectIPTunnelPacket CreateResponse(TriaLinkEndPoint sourceEndPoint, byte connection)
			=> new ConnectIPTunnelPacket(this, sourceEndPoint, connection, IPTunnelError.None);

		/// <summary>
		/// Creates an error response to this request.
		/// </summary>
		/// <param name="sourceEndPoint">The <see cref="TriaLinkEndPoint"/> from which the response originates.</param>
		/// <param name="error">The <see cref="IPTunnelError"/> to report to the client.</param>
		/// <returns> A <see cref="ConnectIPTunnelPacket"/> as a response to the request. </returns>
		public ConnectIPTunnelPacket CreateResponse(TriaLinkEndPoint sourceEndPoint, IPTunnelError error)
			=> new ConnectIPTunnelPacket(this, sourceEndPoint, 0, error);

		public override void Process(IPTunneling protocol) {
			protocol.Process(this);
		}
	}
}
