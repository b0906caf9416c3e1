using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Text;
using System.Threading.Tasks;
using Melbenex.Diagnostics;
using Melbenex.IO;
using Melbenex.TriaLink;
using Melbenex.TriaLink.Adapter;
using Melbenex.TriaLink.IPTunnel;
using Melbenex.TriaLink.IPTunnel.Packets;

namespace Melbenex.TriaLink.IPTunnel {

	sealed class IPTunnelRedirector : IDisposable {

		/// <summary>
		/// Timeout to use for encapsulating packets.
		/// </summary>
		static readonly TimeSpan Timeout = TimeSpan.FromMilliseconds(500);

		/// <summary>
		/// The prefixes that can be contained within the http header.
		/// </summary>
		[SuppressMessage("Microsoft.Reliability", "CA2000:DisposeObjectsBeforeLosingScope", Justification = "Lifetime of objects is invariant.")]
		static readonly Tuple<string, int>[] HttpPrefixes = 
			(from prefix in new[] { "HTTP" }.Concat(
				from pi in typeof(HttpMethod).GetProperties()
				select pi.Name.ToUpperInvariant())
			select Tuple.Create(prefix, Encoding.UTF8.GetByteCount(prefix)))
			.ToArray();

		readonly IPTunneling _ipTunneling;
		readonly string _redirectHost;

		readonly IDictionary<IPTunnelConnection, Task> _connections = new Dictionary<IPTunnelConnection, Task>();
		readonly IDictionary<IPTunnelConnection, IDisposable> _serverStreams = new Dictionary<IPTunnelConnection, IDisposable>();

		public IPTunnelRedirector(ITxFifo txAsynchronousFifo, byte stationAddress, string redirectHost) {
			_ipTunneling = new IPTunneling(txAsynchronousFifo, stationAddress, Port.None, Timeout);
			_ipTunneling.Connect += OnIPTunnelConnect;
			_redirectHost = redirectHost;
		}

		#region IDisposable

		public void Dispose() {
			Task[] tasks;
			IPTunnelConnection[] connections;
			IDisposable[] serverStreams;

			// Snapshots are taken under the lock so aborting and disposing can run without holding
			// it while tasks remove their own entries.
			lock (_connections) {
				connections = _connections.Keys.ToArray();
				tasks = _connections.Values.ToArray();
				serverStreams = _serverStreams.Values.ToArray();
			}

			foreach (IPTunnelConnection connection in connections) {
				connection.Abort();
			}

			foreach (IDisposable serverStream in serverStreams) {
				serverStream.Dispose();
			}

			// Waiting comes after aborting and closing the streams, since those actions are what
			// end the redirect loops.
			Task.WaitAll(tasks);

			_ipTunneling.Dispose();
		}

		#endregion

		/// <summary>
		/// Reads tunnel data until the tunnel is disposed and the stream thrown an exception.
		/// </summary>
		/// <param name="stream">The tunnel stream.</param>
		/// <param name="buf">The read data buffer.</param>
		/// <returns>The number of read bytes</returns>
		static async Task<int> ReadAsync(Stream stream, byte[] buf) {
			try {
				// The last 100 bytes stay free so a header rewrite that grows the data still fits
				// in the buffer.
				return await stream.ReadAsync(buf, 0, buf.Length - 100).ConfigureAwait(false);
			} catch (Exception exc) when (exc is ObjectDisposedException || exc is TaskCanceledException) {
				return 0;
			}
		}

		/// <summary>
		/// Rewrites the contents of an http header. It validates if the contents in the buffer represent a http header.
		/// </summary>
		/// <param name="original">The part to be replaced.</param>
		/// <param name="replacement">The replacement.</param>
		/// <param name="buf">The buffer containing the data.</param>
		/// <param name="length">The number of bytes received in the buffer.</param>
		static void RewriteHttpHeader(string original, string replacement, byte[] buf, ref int length) {
			int i, j;
			var delimiter = "\r\n\r\n";
			int delimLen = delimiter.Length;

			// A request/response starts with a command defining the type of the 
			// request. It is mandatory that an http command is on the beginning
			// of the data.
			int originalLength = length;
			// Only data starting with a known prefix is scanned; the prefix must be shorter than
			// the data received.
			bool isHttpHeader = HttpPrefixes.Any(
				prefix => {
					string s = prefix.Item1;
					int n = prefix.Item2;
					return n < originalLength && Encoding.UTF8.GetString(buf, 0, n) == s;
				});

			if (isHttpHeader) {
				// A valid http header ends with the denominated delimiter which splits
				// the protocol definition and the message body.
				// Believe it or not, but the actual message body we not needed in
				// order to perform the replacement.
				j = 0;
				// On a mismatch the partial count restarts at zero without rechecking the current
				// byte against the first delimiter byte.
				for (i = 0; i < length; ++i) {
					if (buf[i] == delimiter[j]) {
						if (++j == delimLen) {
							// i then points just past the delimiter, so it equals the header
							// length in bytes.
							++i;
							break;
						}
					} else {
						j = 0;
					}
				}
			} else {
				i = length;
				j = 0;
			}

			if (j == delimLen) {
				// We have found a http header, let's replace the matching sequence.
				string packet = Encoding.UTF8.GetString(buf, 0, i);
				int len = packet.Length;
				string original_packet = packet;
				packet = packet.Replace(original, replacement);

				int restLen = length - i;
				// Only copy data and store a record if something really changed.
				// Otherwise we just pass through, without any inpact on performance.
				if (original.Length != replacement.Length
					? packet.Length != len
					: original_packet != packet
				) {
					int packetByteLen = Encoding.UTF8.GetByteCount(packet);
					// The body is moved first so the new header bytes can be written at the start
					// without overwriting it.
					Buffer.BlockCopy(buf, i, buf, packetByteLen, restLen);
					length = Encoding.UTF8.GetBytes(packet, 0, packet.Length, buf, 0) + restLen;
				}
			}
		}

		/// <summary>
		/// Redirects data from one stream to another, rewriting the contents of http headers,
		/// if encountered.
		/// </summary>
		/// <param name="from">The tunnel stream.</param>
		/// <param name="to">The server stream.</param>
		/// <param name="fromEP">The original endpoint.</param>
		/// <param name="toEP">The rewritten endpoint.</param>
		static async Task Redirect(Stream from, Stream to, string fromEP, string toEP) {
			// Each chunk holds at most the buffer size less the 100 reserved bytes.
			var buf = new byte[UInt16.MaxValue];

			try {
				while (true) {
					// A read of zero after disposal still writes an empty chunk and loops until a
					// write throws.
					var read = await ReadAsync(from, buf).ConfigureAwait(false);
					RewriteHttpHeader(fromEP, toEP, buf, ref read);
					await to.WriteAsync(buf, 0, read).ConfigureAwait(false);
				}
			} catch (ObjectDisposedException) {
				// Do not write, since the response is already sent.
			}
		}

		void OnIPTunnelConnect(object sender, IPTunnelConnectionEventArgs e) {
			var tunnelUpStream = new BlockingStream(); // Stream from the tunnel to the server.
			var tunnelDownStream = new BlockingStream(); // Stream from the server to the tunnel.

			IPEndPoint serverEP = e.Server;
			var host = serverEP.Address.ToString();
			int port = serverEP.Port;

			// The tunnel writes into the up stream and reads from the down stream.
			IPTunnelConnection connection = e.Accept(new DuplexStream(tunnelDownStream, tunnelUpStream));
			lock (_connections) {
				// The lock is held while the task is added, so its removal calls wait until it is
				// in the dictionary.
				var task = Task.Run(async () => {
					// Only open the connection, when client really wants the tunnel.
					var server = new TcpClient();

					// Make sure that when tunnel goes down, the stream to the server is disposed.
					EventHandler serverShutDown = null;
					// The handler removes itself so the client is closed only once.
					serverShutDown = (s, a) => {
						server.Close();
						connection.Disposed -= serverShutDown;
					};
					connection.Disposed += serverShutDown;

					var remoteEndPoint = FormattableString.Invariant($"{_redirectHost}:{port}");
					try {
						await server.ConnectAsync(_redirectHost, port).ConfigureAwait(false);
					} catch (SocketException exc) {
						Log.Complain(exc);
						connection.Abort();
						lock (_connections) {
							_connections.Remove(connection);
						}
						return;
					} catch (Exception exc) when (exc is ObjectDisposedException || exc is NullReferenceException) {
						// happens when connection is disposed before async API finished
						lock (_connections) {
							_connections.Remove(connection);
						}
						return;
					}

					using (var serverStream = server.GetStream()) {
						lock (_connections) {
							_serverStreams.Add(connection, serverStream);
						}
						// The up direction rewrites the simulated host to the redirect host and
						// the down direction reverses it.
						Task upTask = Redirect(tunnelUpStream, serverStream, host, _redirectHost);
						Task downTask = Redirect(serverStream, tunnelDownStream, _redirectHost, host);
						Task tunnelTask = connection.RedirectAsync();

						var allTask = Task.WhenAll(upTask, downTask, tunnelTask);
						try {
							// Await all tasks since an exception of one task might not be yet observed.
							await allTask.ConfigureAwait(false);

						} catch (TaskCanceledException) {
						} catch (Exception exc) when (exc is IOException || exc is TriaLinkException) {
							// Only IO and TriaLink failures are logged; other exceptions fault the
							// task and surface in Dispose's WaitAll.
							Log.Complain(allTask.Exception.FullMessage());
						}
					}
					lock (_connections) {
						_connections.Remove(connection);
						_serverStreams.Remove(connection);
					}
				});
				_connections.Add(connection, task);
			}
		}

		/// <summary>
		/// Connects with a station.
		/// </summary>
		/// <param name="stationAddress">The station address.</param>
		internal void ChangeSource(byte stationAddress) {
			_ipTunneling.ChangeLocalEndPoint(stationAddress, Port.None);
		}

		internal void Process(IPTunnelPacket packet) {
			packet.Process(_ipTunneling);
		}
	}
}
