using System;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Tasks;
using static System.Net.NetworkInformation.NetworkInterfaceType;

namespace Melbenex.TriaLink.Adapter.Net
{
	/// <summary>
	/// Base for datagram (fast/broadcast) and stream (reliable) channels; the socket is null until
	/// EnsureStarted and again after DisposeSocket, and that null state is what triggers a restart.
	/// </summary>
	public abstract class NetworkChannel : IDisposable
	{
		private readonly int _roundTripTimeMs;
		private Socket _socket;

		/// <summary>
		/// Gets the remote end point.
		/// </summary>
		public abstract IPEndPoint RemoteEndPoint { get; }

		/// <summary>
		/// Gets a value indicating whether out-of-order packet delivery is
		/// provided on this instance.
		/// </summary>
		public abstract bool OutOfOrderDelivery { get; }

		public event EventHandler Restarted;

		private NetworkChannel(int roundTripTimeMs)
		{
			_roundTripTimeMs = roundTripTimeMs;
		}

		/// <summary>
		/// A null local end point binds to any address; the card is then learned from the first
		/// received packet.
		/// </summary>
		internal static NetworkChannel CreateFast(IPEndPoint remoteEndPoint, IPEndPoint localEndPoint, int roundtripTimeMs)
		{
			return new FastNetworkChannel(remoteEndPoint, localEndPoint, roundtripTimeMs);
		}

		/// <summary>
		/// Yields one discovery channel per supported card, or just for the given card, and per address
		/// of the DiscoveryAddresses setting; each binds
		/// to that card's first IPv4 address with port 0 and a round trip time of 0, so its ping
		/// timeout is the 100 ms floor.
		/// </summary>
		internal static NetworkChannel[] CreateBroadcast(
			NetworkInterface nic, int remotePort)
		{
			// The search goes to the addresses of the setting; the broadcast address is taken as the
			// IPAddress.Broadcast instance, by which a channel knows that it broadcasts.
			var remoteEndPoints = Melbenex.Properties.Settings.Instance.DiscoveryAddresses.Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries)
				.Select(address => IPAddress.Parse(address.Trim()))
				.Select(address => new IPEndPoint(address.Equals(IPAddress.Broadcast) ? IPAddress.Broadcast : address, remotePort))
				.ToArray();

			NetworkInterface[] nics;

			if (nic == null)
			{
				try
				{
					nics = NetworkInterface.GetAllNetworkInterfaces();
				}
				catch (NetworkInformationException exception)
				{
					throw new TriaLinkAdapterException("Failed to create broadcast channels.", exception);
				}
			}
			else
			{
				nics = new[] { nic };
			}

			// IsSupportedInterface guarantees an IPv4 address exists, so First cannot throw here.
			return nics.Where(IsSupportedInterface)
				.SelectMany(nic2 => remoteEndPoints,
					(nic2, remoteEndPoint) => new FastNetworkChannel(
						remoteEndPoint,
						new IPEndPoint(
							nic2.GetIPProperties().UnicastAddresses
								.Select(ua => ua.Address)
								.Where(ua => ua.AddressFamily == AddressFamily.InterNetwork).First()
							, 0),
						0))
				.ToArray();
		}

		/// <summary>
		/// Initializes a new instance of class <see cref="NetworkChannel"/>.
		/// </summary>
		/// <param name="remoteEndPoint">
		/// The remote IP endpoint to send datagrams to and receive datagrams
		/// from.
		/// </param>
		/// <param name="roundtripTimeMs">
		/// TriaLink round trip time in milliseconds. This is the average time
		/// it takes for a TriaLink message to go from a <see cref="ITriaLinkHost"/>
		/// to a <see cref="ITriaLinkDevice"/> and back to the <see cref="ITriaLinkHost"/>.
		/// </param>
		internal static NetworkChannel CreateReliable(IPEndPoint remoteEndPoint, int roundtripTimeMs)
		{
			return new ReliableNetworkChannel(remoteEndPoint, roundtripTimeMs);
		}

		/// <summary>
		/// Checks if the network interface is supported.
		/// </summary>
		public static bool IsSupportedInterface(NetworkInterface nic)
		{
			if (nic == null)
				throw new ArgumentNullException(nameof(nic));

			// Loopback and IPv6-only cards are excluded because channels bind to an IPv4 address.
			return
				nic.NetworkInterfaceType != Loopback
				&& nic.GetIPProperties().UnicastAddresses.Any(
					ua => ua.Address.AddressFamily == AddressFamily.InterNetwork);
		}

		/// <summary>
		/// Called when the network received data, with the number of bytes received.
		/// </summary>
		public delegate void ReceivedCallback(int byteCount);

		private sealed class ReliableNetworkChannel : NetworkChannel
		{
			private IPEndPoint _localEndPoint;

			public ReliableNetworkChannel(IPEndPoint remoteEndPoint, int roundTripTimeMs)
				: base(roundTripTimeMs)
			{
				RemoteEndPoint = remoteEndPoint ?? throw new ArgumentNullException(nameof(remoteEndPoint));
			}

			/// <summary>
			/// A socket error still reports zero bytes so the receiver can post its buffer again; a
			/// disposed socket ends the receive chain without a callback.
			/// </summary>
			private void OnSocketReceived(IAsyncResult ar)
			{
				var socket = _socket;
				if (socket != null)
				{
					int byteCount;
					try
					{
						byteCount = socket.EndReceive(ar);
					}
					catch (SocketException se)
					{
						Melbenex.Diagnostics.Log.Complain("Could not receive a message from network.", se);
						byteCount = 0;
					}
					catch (ObjectDisposedException ode)
					{
						Melbenex.Diagnostics.Log.Complain("Stopped receiving messages from network after failure.", ode);
						return;
					}
					var callback = (ReceivedCallback)ar.AsyncState;
					callback(byteCount);
				}
			}

			public override IPEndPoint RemoteEndPoint { get; }

			public override bool OutOfOrderDelivery => false;

			protected override void OnBeforeCloseSocket(Socket socket)
			{
				socket.Shutdown(SocketShutdown.Both);
			}

			protected override void EnsureStartedCore(IPEndPoint localEndPoint)
			{
				if (localEndPoint != null)
				{
					// The stream socket picks its own local address on Connect, so a requested
					// local end point is rejected rather than ignored.
					throw new NotImplementedException("Indicating a local end point is not implemented for reliable network channels.");
				}

				_socket = new Socket(RemoteEndPoint.AddressFamily, SocketType.Stream, ProtocolType.Tcp);
				try
				{
					_socket.Connect(RemoteEndPoint);
				}
				catch (SocketException)
				{
					// Clearing the field keeps the channel in the not-started state, so the next
					// EnsureStarted tries again.
					_socket = null;
					throw;
				}
				_localEndPoint = _socket.LocalEndPoint as IPEndPoint;

				// Wake the device.
				Send(Array.Empty<byte>());
			}

			public override void ReceiveAsync(byte[] buffer, ReceivedCallback callback)
			{
				// When the channel is closed the receive is silently not posted.
				_socket?.BeginReceive(buffer, 0, buffer.Length, SocketFlags.None, OnSocketReceived, callback);
			}

			public override void Send(byte[] data, int size)
			{
				AssertedSocket.Send(data, size, SocketFlags.None);
			}

			internal override IPEndPoint GetLocalEndPoint()
			{
				EnsureStarted();
				return _localEndPoint;
			}
		}

		private sealed class FastNetworkChannel : NetworkChannel
		{
			private readonly bool _broadcast;
			private IPEndPoint _localEndPoint;
			private IPEndPoint _remoteEndPoint;

			public FastNetworkChannel(IPEndPoint remoteEndPoint, IPEndPoint localEndPoint, int roundTripTimeMs)
				: base(roundTripTimeMs)
			{
				if (remoteEndPoint == null)
					throw new ArgumentNullException(nameof(remoteEndPoint));

				_broadcast = remoteEndPoint.Address == IPAddress.Broadcast;
				_localEndPoint = localEndPoint ?? AnyIpEndPoint;
				_remoteEndPoint = remoteEndPoint;
			}

			/// <summary>
			/// State carries the socket the receive was posted on, the callback, and whether
			/// PKTINFO was requested.
			/// </summary>
			private void OnSocketReceived(IAsyncResult ar)
			{
				var packet = (Tuple<Socket, ReceivedCallback, bool>)ar.AsyncState;

				// Ignore outdated receipts.
				var socket = packet.Item1;
				// After a restart, completions from the old socket are dropped so they reach
				// neither the new buffers nor the callback.
				if (socket != _socket)
					return;

				int byteCount;
				EndPoint remote;

				try
				{
					if (packet.Item3)
					{
						SocketFlags socketFlags = SocketFlags.None;
						remote = RemoteEndPoint;
						byteCount = socket.EndReceiveMessageFrom(ar, ref socketFlags, ref remote, out IPPacketInformation ipPacketInformation);

						// NIC unknown: Determine it from packet receipt.
						if (AnyIpEndPoint.Address.Equals(_localEndPoint.Address))
						{
							// If we don't know the NIC yet, we use the associated IP.
							// Next time, we can issue a unicast message and use a specific NIC.
							if (!IPAddress.Broadcast.Equals(ipPacketInformation.Address))
							{
								_localEndPoint = new IPEndPoint(ipPacketInformation.Address, ((IPEndPoint)socket.LocalEndPoint).Port);
								_socket.SetSocketOption(
									SocketOptionLevel.IP,
									SocketOptionName.PacketInformation,
									false);   // PKTINFO socket option not needed anymore.
							}
							else
							{
								Melbenex.Diagnostics.Log.Warn("Discard message since NIC couldn't be determined.");
								return;
							}
						}
					}
					else
					{
						remote = AnyIpEndPoint;
						byteCount = socket.EndReceiveFrom(ar, ref remote);
					}
				}
				catch (SocketException se)
				{
					Melbenex.Diagnostics.Log.Complain("Could not receive a message from network.", se);
					byteCount = 0;
					remote = null;
				}
				catch (ObjectDisposedException ode)
				{
					Melbenex.Diagnostics.Log.Complain("Stopped receiving messages from network after failure.", ode);
					return;
				}

				// Restore connection if unavailable.
				if (remote != null)
				{
					// An unconnected unicast socket is connected to the first sender seen;
					// broadcast sockets stay unconnected so replies from any device arrive.
					if (!_broadcast && !socket.Connected)
						socket.Connect(remote);

					// Later Sends go to whoever answered last, which turns a broadcast discovery
					// into a reply to the responding device.
					_remoteEndPoint = (IPEndPoint)remote;
				}

				var callback = packet.Item2;
				callback(byteCount);
			}

			public override IPEndPoint RemoteEndPoint => _remoteEndPoint;

			public override bool OutOfOrderDelivery => true;

			/// <summary>
			/// PKTINFO must be enabled before Bind so the first receive already reports the
			/// destination address.
			/// </summary>
			protected override void EnsureStartedCore(IPEndPoint localEndPoint)
			{
				var socket = new Socket(RemoteEndPoint.AddressFamily, SocketType.Dgram, ProtocolType.Udp)
				{
					EnableBroadcast = _broadcast
				};
				_socket = socket;
				socket.SetSocketOption(
					SocketOptionLevel.IP,
					SocketOptionName.PacketInformation,
					true);       // Request PKTINFO, 
								 // - not used if local end point specified.
								 // - used initially to determine local end point.

				// try to use an additional given local IP end point (e.g. if there are more than one card).
				try
				{
					socket.Bind(localEndPoint ?? _localEndPoint);
				}
				catch (SocketException se) when (se.SocketErrorCode == SocketError.AddressNotAvailable)
				{
					// If the requested address is not on this machine, fall back to any address
					// and let PKTINFO find the card again.
					_localEndPoint = AnyIpEndPoint;
					socket.Bind(AnyIpEndPoint);
				}
			}

			internal override IPEndPoint GetLocalEndPoint()
			{
				// While bound to any address, the socket's actual end point (with its assigned
				// port) is returned instead.
				if (AnyIpEndPoint.Equals(_localEndPoint))
					return (IPEndPoint)_socket.LocalEndPoint;
				else
					return _localEndPoint;
			}

			public override void Send(byte[] data, int size)
			{
				AssertedSocket.SendTo(data, size, SocketFlags.None, RemoteEndPoint);
			}

			public override void ReceiveAsync(byte[] buffer, ReceivedCallback callback)
			{
				// Broadcast channels accept from any sender; others expect the known remote.
				var remote = _broadcast ? AnyIpEndPoint : RemoteEndPoint;
				EndPoint sender = remote;
				// Despite the name, true means the local address is still unknown.
				var determinedLocalEndPoint = AnyIpEndPoint.Equals(_localEndPoint);
				var packet = Tuple.Create(_socket, callback, determinedLocalEndPoint);

				// Use PKTINFO until the NIC is determined.
				if (determinedLocalEndPoint)
				{
					_socket?.BeginReceiveMessageFrom(
						buffer, 0, buffer.Length,
						SocketFlags.None,
						ref sender,
						OnSocketReceived,
						packet);
				}
				else
				{
					_socket?.BeginReceiveFrom(
						buffer, 0, buffer.Length,
						SocketFlags.None,
						ref sender,
						OnSocketReceived,
						packet);
				}
			}
		}

		/// <summary>
		/// The field is cleared before closing so concurrent receive callbacks and EnsureStarted
		/// see the channel as stopped; Close waits up to 100 ms to flush pending data.
		/// </summary>
		private void DisposeSocket()
		{
			var socket = _socket;
			if (socket != null)
			{
				_socket = null;
				OnBeforeCloseSocket(socket);
				socket.Close(100);
			}
		}

		protected virtual void OnBeforeCloseSocket(Socket socket) { }

		private static readonly IPEndPoint AnyIpEndPoint = new IPEndPoint(IPAddress.Any, 0);

		/// <summary>
		/// Twice the round trip, at least 100 ms; for example 30 ms gives 100 ms and 80 ms gives
		/// 160 ms.
		/// </summary>
		int PingTimeoutMilliseconds => Math.Max(2 * _roundTripTimeMs, 100);

		Socket AssertedSocket =>
			_socket ?? throw new FifoException("The socket has been closed.");

		/// <summary>
		/// Ensures that the underlying network channel is started.
		/// If it is not started yet, it is started and <see cref="Restarted"/> is raised.
		/// </summary>
		public void EnsureStarted(IPEndPoint localEndPoint)
		{
			// Restarted is raised only when a new socket is created, so subscribers post receive
			// buffers once per socket.
			if (_socket == null)
			{
				EnsureStartedCore(localEndPoint);
				Restarted?.Invoke(this, EventArgs.Empty);
			}
		}

		public void EnsureStarted() => EnsureStarted(null);

		internal async Task<bool> PingAsync()
		{
			using (var ping = new Ping())
			{
				PingReply reply;
				try
				{
					reply = await ping.SendPingAsync(RemoteEndPoint.Address, PingTimeoutMilliseconds)
						.ConfigureAwait(false);
				}
				catch (PingException)
				{
					return false;
				}
				return reply.Status == IPStatus.Success;
			}
		}

		/// <summary>
		/// When started, closes the socket, waits, then pings until the device answers or about
		/// 19.6 s pass; any status other than a timeout ends the loop and the channel starts again.
		/// </summary>
		internal void Restart(IPEndPoint localEndPoint = null)
		{
			if (_socket != null)
			{
				DisposeSocket();

				// give the device some rest
				Thread.Sleep(400);

				// determine if ethernet connection is up
				using (var ping = new Ping())
				{
					var timeoutMs = PingTimeoutMilliseconds;
					var clock = TimeSpan.FromSeconds(19.6);
					var start = DateTime.Now;
					IPStatus status;
					do
					{
						try
						{
							status = ping.Send(RemoteEndPoint.Address, timeoutMs).Status;
						}
						catch (PingException e)
						{
							// Only timeouts retry; a ping failure aborts the restart and leaves
							// the channel without a socket.
							throw new TriaLinkAdapterException("Failed to reach remote host.", e.InnerException);
						}
					} while (
						status == IPStatus.TimedOut
						&& (DateTime.Now - start) < clock
					);
					if (status == IPStatus.TimedOut)
						throw new TriaLinkAdapterException("Failed to reach remote host.");
				}
			}

			// Also starts a channel that was never started, without pinging.
			EnsureStarted(localEndPoint);
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// Socket errors during close are logged, not thrown, so Dispose always completes.
		/// </summary>
		protected virtual void Dispose(bool disposing)
		{
			if (disposing)
			{
				try
				{
					DisposeSocket();
				}
				catch (SocketException exception)
				{
					Melbenex.Diagnostics.Log.Complain("Failure while disposing network channel.", exception);
				}
			}
		}

		public void Send(byte[] data) => Send(data, data.Length);

		protected abstract void EnsureStartedCore(IPEndPoint localEndPoint);

		public abstract void ReceiveAsync(byte[] buffer, ReceivedCallback callback);

		public abstract void Send(byte[] data, int size);
		
		internal abstract IPEndPoint GetLocalEndPoint();
	}
}
