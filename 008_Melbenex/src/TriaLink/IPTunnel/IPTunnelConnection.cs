/*
 * Holds the shared parts of a tunnelled connection: byte offsets into IP and TCP headers, a retry
 * limit, a formatter for connection ids, and the Receiver and Sender roles. Receiver.Create and
 * Sender.Create each choose a variant from ServerIsSender. So, of the two roles, just one disposes
 * clientStream: ServerReceiver when the server is not the sender, ClientSender when it is. Both
 * roles pass their work on to the owning connection and its server. Abort and RemoteAbort start a
 * close tagged server or client, and their callers do not wait for it.
 */
using System;
using System.Diagnostics;
using System.Threading.Tasks;
using Melbenex.TriaLink.IPTunnel.Packets;

namespace Melbenex.TriaLink.IPTunnel {
	public partial class IPTunnelConnection {
		public event EventHandler Disposed;

		sealed class IPHeaderByteOffset {
			public const int
				RemoteAddress = 0;
		}

		sealed class TcpPseudoHeaderByteOffset {
			public const int
				SourceAddress = 0,
				DestinationAddress = 4,
				Reserved = 8,
				Protocol = 9,
				TcpLength = 10;
		}

		/// <summary>
		/// These offsets start at 12, which places the TCP header right after the 12-byte pseudo
		/// header (offsets 0 to 11) in the same buffer. For example, SourcePort is read at 0 + 12.
		/// </summary>
		sealed class TcpHeaderByteOffset {
			public const int
				SourcePort = 12,
				DestinationPort = 14,
				SequenceNumber = 16,
				AcknowledgmentNumber = 20,
				DataOffset = 24,
				ReservedAndControlBits = 25,
				Window = 26,
				Checksum = 28,
				Urgent = 30;
		}

		internal const int MaxRetries = 2;

		/// <summary>
		/// A negative id falls back to the raw byte in decimal. Any other id is printed as four hex
		/// digits, so 26 gives "001A".
		/// </summary>
		internal static string FormatConnection(byte connection) {
			int id = TriaLink.IPTunnel.Packets.IPTunnelPacket.FormatConnection(connection);
			if (id < 0)
				return connection.ToString();
			return id.ToString("X4");
		}

		enum CloseSource {
			application,
			client,
			server,
			subsystem,
			unknown,
			subsequent
		}

		partial class Receiver : IDisposable {
			struct Buffer { // saving an allocation
				readonly byte[] data;
				readonly int length;

				public Buffer(byte[] data, int length) {
					this.data = data;
					this.length = length;
				}

				public byte[] Data => this.data;
				public int Length => this.length;
			}

			public static Receiver Create(IPTunnelConnection connection) {
				Debug.Assert(connection != null, nameof(connection) + " != null");
				return connection.ServerIsSender ? new Receiver(connection) : new ServerReceiver(connection);
			}

			public virtual void Dispose() { }

			internal void ProcessData(DataIPTunnelPacket data) => this.connection.ProcessData(data);

			/// <summary>
			/// The base receiver returns true, and ServerReceiver overrides this to return false.
			/// </summary>
			internal virtual bool KeepAlive() => true;

			sealed partial class ServerReceiver : Receiver {
				public override void Dispose() {
					this.connection.clientStream.Dispose();
				}

				internal override bool KeepAlive() => false;
			}
		}

		partial class Sender : IDisposable {
			public static Sender Create(IPTunnelConnection connection) {
				Debug.Assert(connection != null, nameof(connection) + " != null");
				return connection.ServerIsSender ? new ClientSender(connection) : new Sender(connection);
			}

			public virtual void Dispose() {
			}

			internal void ProcessDataResponse(IPTunnelError result, bool isEnd) {
				this.connection.ProcessDataResponse(result, isEnd);
			}

			internal void Acknowledge(uint acknowledgmentNumber) {
				this.connection.server.Acknowledge(acknowledgmentNumber);
			}

			/// <summary>
			/// Only DataLength is set on the new packet. ServerIsSender is passed to
			/// EnqueueSendAsync so the server knows which direction the data travels.
			/// </summary>
			protected virtual async Task SendAsync(int dataLength) {
				var packet = this.connection.CreateDataPacket();
				packet.DataLength = dataLength;

				await this.connection.server.EnqueueSendAsync(packet, this.connection.ServerIsSender).ConfigureAwait(continueOnCapturedContext: false);
			}

			sealed partial class ClientSender : Sender {
				public override void Dispose() {
					// close socket
					this.connection.clientStream.Dispose();
				}
			}
		}

		public Task RedirectAsync() => RedirectAsync(ReceiveAsync, "Receive");
		/// <summary>
		/// The method returns void, so the close runs on without the caller waiting for it.
		/// </summary>
		public void Abort() => CloseAsync(CloseSource.server).RunAsync("Abort");
		internal void RemoteAbort() => CloseAsync(CloseSource.client).RunAsync("RemoteAbort");

		public override string ToString() => "{0} <--> {1}".FormatWith(this.client, this.server.RemoteEndPoint);
	}
}
