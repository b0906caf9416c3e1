/*
 * Handles tunnel connect requests and responses for UDP and TCP. The client and server endpoints
 * are decoded from the address record, and the port-protocol pairs from word 1. For a request, the
 * host sends a response, binds the tunnel facade for the client port, creates the owner's tunnel,
 * and sends the tunnel's create packet back to the source. A response with no error passes null to
 * SendPacket instead of a reply and notifies the matching tunnel. Bind conflicts turn into a close
 * packet carrying TunnelDuplicate, and other failures into an error response.
 */
using System;
using System.Net;
using Melbenex.TriaLink.Packets;

namespace Melbenex.TriaLink.IPTunnel.Packets {

    /// <summary>
    /// Opens a connection.
    /// </summary>
    sealed partial class ConnectIPTunnelPacket : IPTunnelPacket {

        /// <summary>
        /// The client address and port sit four and five words past the start of the address
        /// record.
        /// </summary>
        public IPEndPoint Client {
            get {
                int num = AddressRecordIndex;
                return new IPEndPoint(DecodeAddress(_data[num+4]), DecodePortValue(_data[num+5]));
            }
        }

        /// <summary>
        /// The server address and port are the first two words of the address record.
        /// </summary>
        public IPEndPoint Server {
            get {
                int num = AddressRecordIndex;
                return new IPEndPoint(DecodeAddress(_data[num]), DecodePortValue(_data[num + 1]));
            }
        }

        public IPTunnelPortProtocol ClientPortProtocol => DecodePortProtocolValue(((DataIPTunnelRequestPacket)_data[1]).ClientPort);

        public IPTunnelPortProtocol ServerPortProtocol => DecodePortProtocolValue(((DataIPTunnelRequestPacket)_data[1]).ServerPort);

        /// <summary>
        /// Builds the reply to this packet: it goes back to the request's source, has the response
        /// flag set, carries the given connection number, and keeps both endpoints and both
        /// port-protocol pairs.
        /// </summary>
        public ConnectIPTunnelPacket CreateResponse(TriaLinkEndPoint sourceEndPoint, byte connection) {
            var destination = Source;
            var protocol = ClientPortProtocol;
            var client = Client;
            var server = Server;
            return new ConnectIPTunnelPacket(
                source: sourceEndPoint,
                destination: destination,
                isResponse: true,
                connection: connection,
                clientPortProtocol: protocol,
                client: client,
                serverPortProtocol: ServerPortProtocol,
                server: server);
        }
        /// <summary>
        /// Same reply as the overload above, but with connection 0.
        /// </summary>
        public ConnectIPTunnelPacket CreateResponse(TriaLinkEndPoint sourceEndPoint, IPTunnelError error) {
            var destination = Source;
            var protocol = ClientPortProtocol;
            var client = Client;
            var server = Server;
            return new ConnectIPTunnelPacket(
                source: sourceEndPoint,
                destination: destination,
                isResponse: true,
                connection: 0,
                clientPortProtocol: protocol,
                client: client,
                serverPortProtocol: ServerPortProtocol,
                server: server);
        }
        /// <summary>
        /// The client port's protocol chooses the branch. Any protocol other than UDP or TCP is
        /// answered with ProtocolIllegal.
        /// </summary>
        public override void Process(IPTunneling protocol) {
            if (protocol == null) throw new ArgumentNullException(nameof(protocol));
            var owner = this.GetOwner(protocol);
            var clientPort = ClientPortProtocol;
            var serverPort = ServerPortProtocol;
            switch (clientPort.Protocol) {
                case IPTunnelProtocol.Udp: {
                        // Looks up the UDP tunnel this packet belongs to and the request error.
                        // The error decides between confirming the response, setting up a tunnel
                        // and replying with an error.
                        var error = this.GetRequestError(owner, out var tunnel);
                        switch (error) {
                            case IPTunnelError.None:
                                // An error-free response closes the exchange: no reply packet, and
                                // the tunnel is told that its connection was confirmed.
                                if (IsResponse) {
                                    owner.SendPacket(null, Source);
                                    tunnel.OnConnectionResponse();
                                } else {
                                    // The request is answered before the bind. Failures found
                                    // during the bind are sent afterwards as a second packet.
                                    owner.SendPacket(CreateResponse(owner.EndPoint, error), Source);

                                    _ = IPTunnelHost.UdpFacade.Bind(clientPort.Port, out var udpTunnel, out error);
                                    switch (error) {
                                        case IPTunnelError.None:
                                            // After the tunnel is created, the client port is
                                            // bound again, and the tunnel's create packet goes out
                                            // only if this second bind also succeeds.
                                            udpTunnel = owner.CreateUdpTunnel(serverPort, protocol);
                                            _ = IPTunnelHost.UdpFacade.Bind(clientPort.Port, out _, out error);
                                            if (error == IPTunnelError.None) {
                                                // this edge case should never happen.
                                                owner.SendPacket(udpTunnel.Create(), Source);
                                            }
                                            break;
                                        // A bind conflict on the client port is answered with a
                                        // close packet instead of a connect response.
                                        case IPTunnelError.TunnelDuplicate:
                                            // this case happens when a UdpRequest is (a) not refered to (b) arrives earlier than the IPTunnelRequest
                                            // it should never happen
                                            owner.SendPacket(new CloseIPTunnelPacket(owner.EndPoint, Source, IPTunnelError.TunnelDuplicate), Source);
                                            break;
                                        default:
                                            owner.SendPacket(CreateResponse(owner.EndPoint, error), Source);
                                            break;
                                    }
                                }
                                break;
                            // A duplicate request for a tunnel that already exists confirms the
                            // connection again without a reply.
                            case IPTunnelError.TunnelDuplicate:
                                // this is not covered by any requirement. It is nevertheless not illegal.
                                tunnel.OnConnectionResponse();
                                break;
                            // These errors are reported back in a response. Any error code not
                            // listed here produces no packet at all.
                            case IPTunnelError.PortIllegal:
                            case IPTunnelError.PortBindFailed:
                            case IPTunnelError.SubnetViolation:
                            case IPTunnelError.TunnelsExhausted:
                                owner.SendPacket(CreateResponse(owner.EndPoint, error), Source);
                                break;
                        }
                    }
                    break;
                case IPTunnelProtocol.Tcp: {
                        // The connection number is taken from the packet before processing, so the
                        // TCP tunnel is confirmed and created under the number the peer chose.
                        int connection = Connection;
                        var error = this.GetRequestError(owner, out var tunnel, out var _);
                        switch (error) {
                            case IPTunnelError.None:
                                if (IsResponse) {
                                    owner.SendPacket(null, Source);
                                    tunnel.OnConnectionResponse(connection);
                                } else {
                                    owner.SendPacket(CreateResponse(owner.EndPoint, error: IPTunnelError.None), Source);
                                    // The client address comes from word 3, the request's
                                    // ClientAddress field, paired with the client's port number.
                                    var clientAddress = new IPEndPoint(DecodeAddress(((DataIPTunnelRequestPacket)Data[3]).ClientAddress), clientPort.Port);
                                    // Binds the client endpoint to loopback at the server port. A
                                    // conflict or other failure is reported in the switch that
                                    // follows.
                                    _ = IPTunnelHost.TcpFacade.Bind(clientAddress, IPAddress.Loopback, serverPort.Port, out var tcpTunnel, out error);
                                    switch (error) {
                                        case IPTunnelError.None:
                                            // On a successful bind, the owner creates the TCP
                                            // tunnel for the server port, and the tunnel's create
                                            // packet, carrying the connection number, is sent to
                                            // the source.
                                            tcpTunnel = owner.CreateTcpTunnel(serverPort);
                                            owner.SendPacket(tcpTunnel.Create(connection), Source);
                                            break;
                                        case IPTunnelError.TunnelDuplicate:
                                            // this case happens when a TcpRequest is (a) not refered to (b) arrives earlier than the IPTunnelRequest
                                            // it should never happen
                                            owner.SendPacket(new CloseIPTunnelPacket(owner.EndPoint, Source, IPTunnelError.TunnelDuplicate), Source);
                                            break;
                                        default:
                                            owner.SendPacket(CreateResponse(owner.EndPoint, error), Source);
                                            break;
                                    }
                                }
                                break;
                            case IPTunnelError.TunnelDuplicate:
                                // this is not covered by any requirement. It is nevertheless not illegal.
                                tunnel.OnConnectionResponse(connection);
                                break;
                            case IPTunnelError.PortIllegal:
                            case IPTunnelError.PortBindFailed:
                            case IPTunnelError.SubnetViolation:
                            case IPTunnelError.TunnelsExhausted:
                            // TCP also answers TunnelsClosed with an error response; the UDP
                            // branch does not list it.
                            case IPTunnelError.TunnelsClosed:
                                owner.SendPacket(CreateResponse(owner.EndPoint, error), Source);
                                break;
                        }
                    }
                    break;
                default:
                    owner.SendPacket(CreateResponse(owner.EndPoint, error: IPTunnelError.ProtocolIllegal), Source);
                    break;
            }
        }
    }
}
