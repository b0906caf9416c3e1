using System;
using System.Threading;
using Melbenex.Diagnostics;
using Melbenex.TriaLink.Adapter;
using Melbenex.TriaLink.Adapter.Pipes;
using Melbenex.TriaLink.IPTunnel.Packets;
using Melbenex.TriaLink.Packets;
using Melbenex.TriaLink.Sessions;

namespace Melbenex.TriaLink {

	/// <summary>
	/// One endpoint (Tria-Link cable) of a <see cref="TriaLinkProtocol"/>: sends packets into the
	/// transmit FIFO of the link and dispatches the packets of the receive FIFO to their sessions,
	/// subscriptions and IP tunnels.
	/// </summary>
	internal sealed class Endpoint : IDisposable {

		/// <summary>
		/// Whether traffic to the devices is logged; read once, from the trace listeners set up.
		/// </summary>
		internal static readonly bool Verbose = Tam.TamTopology.VerboseOptionOn;

		/// <summary>
		/// How long the receive thread sleeps at most between two looks into the receive FIFO, in
		/// milliseconds. FIFOs that notify wake it earlier.
		/// </summary>
		private const int PollInterval = 5;

		/// <summary>
		/// How often sessions are checked for timeouts, in milliseconds.
		/// </summary>
		private const int TimeoutCheckInterval = 10;

		private readonly TriaLinkProtocol _protocol;
		private readonly TriaLinkEndpointType _type;
		private readonly AutoResetEvent _received = new AutoResetEvent(false);
		private readonly object _txLock = new object();
		private readonly Thread _thread;
		private volatile bool _attached;
		private volatile bool _disposed;
		private IRxFifo _rxFifo;

		private Endpoint(TriaLinkProtocol protocol, TriaLinkEndpointType type, IRxFifo rxFifo, ITxFifo txFifo) {
			_protocol = protocol;
			_type = type;
			_rxFifo = rxFifo;
			TxFifo = txFifo;
			_thread = new Thread(Receive) {
				IsBackground = true,
				Name = "Tria-Link: Receive " + (type == TriaLinkEndpointType.Two ? "2" : "1"),
				Priority = ThreadPriority.AboveNormal,
			};
			Attach();
			_thread.Start();
		}

		/// <summary>
		/// Creates the endpoint <paramref name="type"/> of <paramref name="protocol"/>'s link:
		/// endpoint one uses the asynchronous FIFOs, endpoint two the isochronous FIFOs.
		/// </summary>
		/// <exception cref="TriaLinkException">The link has no FIFOs for this endpoint.</exception>
		internal static Endpoint Create(TriaLinkProtocol protocol, TriaLinkEndpointType type) {
			if (protocol == null)
				throw new ArgumentNullException(nameof(protocol));
			var link = protocol.Link;
			var rxFifo = type == TriaLinkEndpointType.Two ? link.RxIsoFifo : link.RxAsyFifo;
			var txFifo = type == TriaLinkEndpointType.Two ? link.TxIsoFifo ?? link.TxAsyFifo : link.TxAsyFifo;
			if (rxFifo == null || txFifo == null)
				throw new TriaLinkException("The Tria-Link adapter does not support endpoint " + (type == TriaLinkEndpointType.Two ? "two." : "one."));
			return new Endpoint(protocol, type, rxFifo, txFifo);
		}

		/// <summary>
		/// Gets the receive FIFO.
		/// </summary>
		internal IRxFifo RxFifo => _rxFifo;

		/// <summary>
		/// Gets the transmit FIFO.
		/// </summary>
		internal ITxFifo TxFifo { get; }

		/// <summary>
		/// Gets or sets whether all received packets are logged, e.g. for an observer on a PalBus.
		/// </summary>
		internal bool SnifferTrace { get; set; }

		#region transmit

		/// <summary>
		/// Sends <paramref name="packet"/>.
		/// </summary>
		/// <exception cref="FifoException">The transmit FIFO failed.</exception>
		internal void Transmit(Packet packet) {
			if (packet == null)
				throw new ArgumentNullException(nameof(packet));
			Transmit(packet.GetRawData());
		}

		/// <summary>
		/// Sends the words of one packet.
		/// </summary>
		internal void Transmit(TamValue32[] packet) {
			if (_disposed)
				throw new ObjectDisposedException(nameof(Endpoint));
			Packet.LogTxIfVerbose(packet, _type);
			lock (_txLock)
				TxFifo.Enqueue(packet);
		}

		/// <summary>
		/// Sends the first <paramref name="length"/> packets of <paramref name="packets"/> at once.
		/// </summary>
		internal void Transmit(TamValue32[][] packets, int length) {
			if (_disposed)
				throw new ObjectDisposedException(nameof(Endpoint));
			if (Verbose) {
				for (var i = 0; i < length; i++)
					Packet.LogTxIfVerbose(packets[i], _type);
			}
			lock (_txLock)
				TxFifo.Enqueue(packets, length);
		}

		#endregion

		#region receive

		/// <summary>
		/// Starts taking packets from the receive FIFO.
		/// </summary>
		internal void Attach() {
			if (_disposed)
				return;
			if (!_attached) {
				var link = _protocol.Link;
				// The adapter may hand out new FIFOs after a reset.
				var rxFifo = (_type == TriaLinkEndpointType.Two ? link.RxIsoFifo : link.RxAsyFifo) ?? _rxFifo;
				_rxFifo = rxFifo;
				if (rxFifo.NotificationSupported)
					rxFifo.PacketsReceived += OnPacketsReceived;
				_attached = true;
				_received.Set();
			}
		}

		/// <summary>
		/// Stops taking packets from the receive FIFO, e.g. while the adapter is reset.
		/// </summary>
		internal void Detach() {
			if (_attached) {
				_attached = false;
				var rxFifo = _rxFifo;
				if (rxFifo.NotificationSupported)
					rxFifo.PacketsReceived -= OnPacketsReceived;
			}
		}

		private void OnPacketsReceived(object sender, EventArgs e) {
			if (!_disposed)
				_received.Set();
		}

		private void Receive() {
			var lastTimeoutCheck = Environment.TickCount;
			while (!_disposed) {
				_received.WaitOne(PollInterval);
				if (_disposed)
					break;
				if (_attached) {
					try {
						// A FIFO may return only part of its packets per flush, so it is flushed until
						// it is empty.
						TamValue32[][] packets;
						while (_attached && (packets = _rxFifo.Flush()) != null && packets.Length > 0) {
							foreach (var packet in packets) {
								if (packet != null)
									Dispatch(packet);
							}
						}
					}
					catch (Exception x) when (!(x is ThreadAbortException)) {
						if (!_disposed)
							Log.Complain("Tria-Link: Failed to receive packets.", x);
					}
				}
				// Endpoint one looks after the session timeouts of the protocol.
				if (_type == TriaLinkEndpointType.One && unchecked(Environment.TickCount - lastTimeoutCheck) >= TimeoutCheckInterval) {
					lastTimeoutCheck = Environment.TickCount;
					_protocol.SessionManager?.CheckTimeouts();
				}
			}
		}

		/// <summary>
		/// Hands one received packet to the session, subscription or IP tunnel it belongs to.
		/// </summary>
		private void Dispatch(TamValue32[] data) {
			if (data.Length < Packet.WordCount)
				return;
			if (Verbose || SnifferTrace)
				Log.Talk(System.Diagnostics.TraceEventType.Verbose, Packet.Format(data, _type, false));
			var header = new ConnectionHeader(data);
			if (header.SourcePort != Port.StatusControl && IsochronousPacket.IsEventPacket(data)) {
				DispatchEvent(data);
				return;
			}
			if (header.SourcePort != Port.StatusControl && ServicePacket.IsIPTunnelPacket(data)) {
				var tunneling = _protocol.IPTunnelingProtocol;
				if (tunneling != null)
					IPTunnelPacket.Create(data).Process(tunneling);
				return;
			}
			var sessionId = (data[1].AsUInt32 & SessionPacket.SessionHeaderMask.SessionId) >> SessionPacket.SessionHeaderOffset.SessionId;
			var sessionManager = _protocol.SessionManager;
			var session = sessionManager?.FindSession(sessionId);
			switch (session) {
				case StatusSession statusSession:
					// A status response comes from the status port; a packet that comes back
					// unchanged around the ring only counts for a session that expects no response.
					if (header.SourcePort == Port.StatusControl || !header.ExpectResponse)
						statusSession.ReportResponseOrFurther(new StatusPacket(data));
					break;
				case ServiceSession serviceSession:
					// Responses have odd command codes; a request of our own that comes back around the
					// ring is not a response.
					if ((data[1].AsUInt32 & 1) != 0)
						serviceSession.ReportResponseOrFurther(new ServicePacket(data));
					break;
				default:
					// Responses to the sessions of a pipe client go on to it.
					if (PipeProtocol.IsPipeRelated(data))
						_protocol.TxPipe(data);
					break;
			}
		}

		private void DispatchEvent(TamValue32[] data) {
			var subscriptionId = (byte)((data[1].AsUInt32 & 0x0000ff00) >> 8);
			if (PipeProtocol.IsPipeRelated(subscriptionId)) {
				_protocol.TxPipe(data);
				return;
			}
			var subscriptions = _protocol.SubscriptionManager;
			var subscription = subscriptions?[subscriptionId];
			var callback = subscription?.SubscriptionChunkCallback;
			if (callback != null) {
				try {
					callback(data);
				}
				catch (Exception x) {
					Log.Complain("Tria-Link: A subscription handler failed.", x);
				}
			}
		}

		#endregion

		/// <summary>
		/// Stops the receive thread.
		/// </summary>
		public void Dispose() {
			if (_disposed)
				return;
			Detach();
			_disposed = true;
			_received.Set();
			if (Thread.CurrentThread != _thread)
				_thread.Join(1000);
		}
	}
}
