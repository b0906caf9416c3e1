using System;
using System.Diagnostics;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Tasks;
using Melbenex.Threading;

namespace Melbenex.Threading {
    /// <summary>
    /// Gate with two modes: one blocking scope at a time, and access scopes that wait while a block
    /// is held but never hold anything themselves.
    /// </summary>
    sealed class BlockLock : IDisposable {
        readonly object _syncRoot = new object();
        TaskCompletionSource<object> _unblocked;

        /// <summary>
        /// Completes any pending wait so that waiters loop around, see no block, and get a free
        /// access scope.
        /// </summary>
        public void Dispose() {
            lock (_syncRoot) {
                var unblocked = _unblocked;
                if (unblocked != null) {
                    unblocked.TrySetResult(null);
                    _unblocked = null;
                }
            }
        }

        /// <summary>
        /// Loops until no block is held, then installs its own completion source, so at most one
        /// block scope is active at a time.
        /// </summary>
        public async Task<IDisposable> CreateBlockScopeAsync() {
            TaskCompletionSource<object> tcs;
            while (true) {
                Task unblocked = null;
                lock (_syncRoot) {
                    if (_unblocked == null) {
                        tcs = new TaskCompletionSource<object>();
                        _unblocked = tcs;
                    } else
                        unblocked = _unblocked.Task;
                }
                // A null task means this caller installed the block; any other value means someone
                // else holds it and we wait, then retry.
                if (unblocked == null)
                    return new Scope(this);
                await unblocked.ConfigureAwait(false);
            }

        }

        /// <summary>
        /// Synchronous form; it blocks the calling thread on the holder's task and returns an
        /// access scope that does nothing on disposal.
        /// </summary>
        public IDisposable CreateAccessScope() {
            while (true) {
                Task unblocked = null;
                lock (_syncRoot) {
                    if (_unblocked == null)
                        return new Scope(null);
                    unblocked = _unblocked.Task;
                }
                // Re-checks after waking, because another block may have been installed between
                // the release and this retry.
                if (unblocked != null)
                    unblocked.GetAwaiter().GetResult();
            }
        }

        /// <summary>
        /// Asynchronous form of CreateAccessScope; it never installs a block itself.
        /// </summary>
        public async Task<IDisposable> CreateAccessScopeAsync() {
            while (true) {
                Task unblocked = null;
                lock (_syncRoot) {
                    if (_unblocked == null)
                        return new Scope(null);
                    unblocked = _unblocked.Task;
                }
                if (unblocked != null)
                    await unblocked.ConfigureAwait(false);
            }
        }

        /// <summary>
        /// A null owner marks an access scope, whose disposal does nothing; only a block scope
        /// releases the gate.
        /// </summary>
        sealed class Scope : IDisposable {
            BlockLock _owner;
            public Scope(BlockLock owner) { _owner = owner; }
            public void Dispose() {
                var owner = _owner;
                if (owner != null) {
                    // Clearing the owner first makes a second Dispose do nothing, so the gate is
                    // released only once.
                    _owner = null;
                    lock (owner._syncRoot) {
                        // A block scope's own source must still be installed; a null here means
                        // the gate was released elsewhere, for example by BlockLock.Dispose.
                        Trace.Assert(owner._unblocked != null);
                        owner._unblocked.TrySetResult(null);
                        owner._unblocked = null; // unblock
                    }
                }
            }
        }
    }
}

namespace Melbenex.TriaLink.Adapter.Net {
    /// <summary>
    /// Common base of channel implementations.
    /// </summary>
    public abstract partial class NetworkChannel : IDisposable {
        /// <summary>
        /// One lock is shared by every channel, so starts and restarts across all channels run one
        /// at a time.
        /// </summary>
        static readonly object SyncRoot = PlatformAbstractionLayer.Current.ThreadSafeLockObjectFactory();

        readonly bool _isForBroadcast;

        SocketAsyncEventArgs _localSocketSendArgs;

        /// <summary>Indicates whether this instance is disposed.</summary>
        bool _isDisposed;

        protected NetworkChannel(bool isForBroadcast = false) {
            Trace.WriteLine("NetworkChannel construction.");
            _isForBroadcast = isForBroadcast;
        }

        /// <summary>Occurs when the socket is restarted.</summary>
        public event EventHandler Restarted;

        public abstract IPEndPoint RemoteEndPoint { get; }

        public abstract bool OutOfOrderDelivery { get; }

        /// <summary>
        /// The local address hash becomes the station hash that tells apart channels sharing a
        /// provider.
        /// </summary>
        internal static NetworkChannel CreateFast(IPEndPoint remoteEndPoint, IPEndPoint localEndPoint, int roundtripTimeMs) {
            return new FastNetworkChannel(remoteEndPoint, localEndPoint.Address.GetHashCode(), roundtripTimeMs);
        }

        /// <summary>
        /// Creates one broadcast channel for each non-loopback IPv4 unicast address of the card; a
        /// card with none gives an empty array.
        /// </summary>
        internal static NetworkChannel[] CreateBroadcast(NetworkInterface nic, int remotePort) {
            return nic.GetIPProperties().UnicastAddresses
                .Select(ua => ua.Address)
                .Where(address => address.AddressFamily == AddressFamily.InterNetwork)
                .Where(address => !address.Equals(IPAddress.Loopback))
                .Select(a => (NetworkChannel)new FastNetworkChannel(new IPEndPoint(IPAddress.Broadcast, remotePort), a.GetHashCode(), 0))
                .ToArray();
        }

        /// <summary>
        /// Roundtrip time is passed through unchanged; broadcast channels use 0.
        /// </summary>
        internal static NetworkChannel CreateReliable(IPEndPoint remoteEndPoint, int roundtripTimeMs) {
            return new ReliableNetworkChannel(remoteEndPoint, roundtripTimeMs);
        }

        /// <summary>Determines if an interface supports TriaLink.</summary>
        /// <param name="nic">Interface.</param>
        /// <returns>True if TriaLink is supported.</returns>
        public static bool IsSupportedInterface(NetworkInterface nic) {
            // A card qualifies only when it passes the Ethernet criteria, has a non-loopback IPv4
            // address, and also has an IPv4 link-local address.
            var supported = EthernetCriteria(nic);
            if (supported) {
                var ipp = nic.GetIPProperties();
                supported = ipp.UnicastAddresses
                    .Select(ua => ua.Address)
                    .Where(address => address.AddressFamily == AddressFamily.InterNetwork)
                    .Any(address => !address.Equals(IPAddress.Loopback));
                // viable candidate if containing the unicast address of the testee 
                // and not the loopback address

                // check if link local address is also present
                // as zero-conf may take additional time 
                if (supported)
                    supported = ipp.UnicastAddresses
                        .Select(ua => ua.Address)
                        .Where(address => address.AddressFamily == AddressFamily.InterNetwork)
                        .Any(address => nic.Supports(NetworkInterfaceComponent.IPv4) && address.IsLinkLocal());
            }
            // A false result may be temporary while zero-conf is still assigning the link-local
            // address, so callers may need to check again later.
            return supported;
        }

        /// <summary>
        /// Releases unmanaged and - optionally - managed resources.
        /// </summary>
        /// <param name="disposing"><see langword="true"/> to release both managed and unmanaged resources; <see langword="false"/> to release only unmanaged resources.</param>
        protected virtual void Dispose(bool disposing) {
            Trace.WriteLine("NetworkChannel shutdown.");
            // Only the managed path is expected, because Dispose() always passes true.
            Debug.Assert(disposing);
            // The flag makes repeated disposal do nothing.
            if (!_isDisposed) {
                _isDisposed = true;

                if (LocalSocket != null)
                    CloseSocket();

                var localSocketSendArgs = _localSocketSendArgs;
                if (localSocketSendArgs != null) {
                    localSocketSendArgs.Dispose();
                    _localSocketSendArgs = null;
                }
            }
        }

        /// <summary>Releases all resources used by this <see cref="NetworkChannel"/>.</summary>
        public void Dispose() {
            Trace.WriteLine("NetworkChannel IDisposable shutdown.");
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void OnBeforeCloseSocket(Socket socket) {
        }

        /// <summary>
        /// Starts the socket only if none exists; an existing socket is kept even when a different
        /// endpoint is given.
        /// </summary>
        public void EnsureStarted(IPEndPoint localEndPoint) {
            lock (SyncRoot) {
                Trace.Assert(localEndPoint != null);
                var reinitialize = LocalSocket == null;
                if (reinitialize)
                    Restart(localEndPoint);
            }
        }

        public void EnsureStarted() {
            EnsureStarted(LocalEndPointProvider.Current);
        }

        /// <summary>Tests if the the remote endpoint can be reached.</summary>
        internal async Task<bool> PingAsync() {
            EnsureStarted();
            var remoteAddress = RemoteEndPoint.Address;
            // Broadcast targets cannot be pinged, so they report unreachable without sending
            // anything.
            if (remoteAddress.Equals(IPAddress.Broadcast))
                return false;
            try {
                using (var ping = new Ping()) {
                    var reply = await ping.SendPingAsync(remoteAddress).ConfigureAwait(false);
                    return reply.Status == IPStatus.Success;
                }
            } catch (PingException) {
                // A ping failure is treated as unreachable instead of being passed to the caller.
                return false;
            }
        }

        /// <summary>
        /// Restarted is raised while still holding the shared lock, so handlers must not wait for
        /// another thread that needs it.
        /// </summary>
        internal void Restart(IPEndPoint localEndPoint = null) {
            lock (SyncRoot) {
                EnsureStartedCore(localEndPoint);
                Restarted?.Invoke(this, EventArgs.Empty);
            }
        }

        protected abstract void EnsureStartedCore(IPEndPoint localEndPoint);

        /// <summary>
        /// Receives a telegram.
        /// </summary>
        /// <param name="buffer">The buffer.</param>
        /// <exception cref="SocketException">Multiple receive requests.</exception>
        /// <exception cref="ArgumentOutOfRangeException">Request to receive more bytes than buffer available.</exception>
        public abstract void ReceiveAsync(byte[] buffer, ReceivedCallback callback);

        /// <summary>
        /// Sends a telegram.
        /// </summary>
        /// <param name="data">The data to send.</param>
        /// <exception cref="SocketException">Device currently sending; no more than one send request per IP-Address possible.</exception>
        public void Send(byte[] data) {
            Send(data, data.Length);
        }

        /// <summary>
        /// Sends a telegram.
        /// </summary>
        /// <param name="data">The data to send.</param>
        /// <param name="size">The number of bytes in the <paramref name="data"/> to send.</param>
        /// <exception cref="SocketException">
        /// An error occurred while sending to the socket.
        /// </exception>
        public abstract void Send(byte[] data, int size);

        internal abstract IPEndPoint GetLocalEndPoint();

        sealed partial class ReliableNetworkChannel : NetworkChannel {
            public override IPEndPoint RemoteEndPoint => _remoteEndPoint;
            public override bool OutOfOrderDelivery => false;

            /// <summary>
            /// Left empty on purpose so that the reliable channel's socket is not closed through
            /// this hook.
            /// </summary>
            protected sealed override void OnBeforeCloseSocket(Socket socket) {
                // do nothing as we don't want to close a reliable channel.
            }

            /// <summary>
            /// Rebuilds the socket when none exists, or when an endpoint is given and either the
            /// last connect failed or the local endpoint changed.
            /// </summary>
            protected override sealed void EnsureStartedCore(IPEndPoint localEndPoint) {
                if (LocalSocket == null || localEndPoint != null
                 && (_connectionFailure != null || !_localEndPoint.Equals(localEndPoint))) {
                    Trace.Assert(localEndPoint != null);
                    CloseSocket();
                    CreateReliable(localEndPoint);
                }
            }

            /// <summary>
            /// Without a cancellation source nothing is received and the callback is never called.
            /// </summary>
            public override void ReceiveAsync(byte[] buffer, ReceivedCallback callback) {
                Trace.TraceInformation("Launched receive {0}.", cancelTokenSource != null ? "" : "did not open unknown port");
                if (cancelTokenSource != null) {
                    try {
                        // Waits for the pending connect first, so receiving cannot begin before
                        // the handshake datagram is out.
                        if (!connectTask.IsCompleted && !connectTask.Wait(ReceiveTimeout, cancelTokenSource.Token)) //connectTask == null as soon as socket has been closed
                            ThrowReceiveTimeout();
                    } catch (AggregateException ex) {
                        var innerEx = ex.InnerException;
                        // Unwraps a single inner exception so callers see the real cause rather
                        // than an AggregateException.
                        if (ex.InnerExceptions.Count == 1 && innerEx != null) throw innerEx;
                        else throw;
                    }
                    var s = LocalSocket;
                    s.ReceiveTimeout = ReceiveTimeout;
                    s.BeginReceive(buffer, 0, buffer.Length, SocketFlags.None, ar => {
                        try {
                            callback(s.EndReceive(ar));
                        } catch (ObjectDisposedException) {
                            Trace.TraceInformation("Timeout receiving data ({0}).", RemoteEndPoint);
                        } catch (SocketException ex) {
                            Trace.TraceError(Resources.NetworkReceivingFailedTemplate.Format(RemoteEndPoint.Address, RemoteEndPoint.Port) + " " + ex.Message);
                        }
                    }, null);
                }
            }

            /// <param name="localEndPoint">May be <see langword="null"/> or <see cref="IPAddress.Any"/> to find out the local end point by sending a datagram.</param>
            void CreateReliable(IPEndPoint localEndPoint) {
                // The connect task is stored before waiting so ReceiveAsync can wait on the same
                // handshake.
                var connect = MakeConnectAsync(localEndPoint, _remoteEndPoint, cancelTokenSource);
                connectTask = connect;
                try {
                    if (!connect.Wait(ReceiveTimeout))
                        ThrowReceiveTimeout();
                    _localEndPoint = (IPEndPoint)connect.Result;
                } catch (AggregateException ex) {
                    // Cancellation ends quietly; any other failure is recorded so the next
                    // EnsureStartedCore rebuilds the socket.
                    if (ex.InnerExceptions.Count == 1 && ex.InnerException is AbortedException) {
                        // connectTask was canceled externally, nothing to handle here
                    } else {
                        _connectionFailure = ex.InnerException ?? ex;
                        throw;
                    }
                }
            }

            // launch the connect before the caller makes a receive request to make sure
            // the datagram arrives before any data.
            async Task<IPEndPoint> MakeConnectAsync(IPEndPoint localEndPoint, IPEndPoint remoteEndPoint, CancellationTokenSource cancelTokenSource) {
                var localSocket = LocalSocket = CreateConnectionlessSocket(localEndPoint);
                var args = new SocketAsyncEventArgs() {
                    RemoteEndPoint = remoteEndPoint
                };
                var callback = new AsyncCallback(ar => {
                    var e = (SocketAsyncEventArgs)ar.AsyncState;
                    Wave(e);
                });
                args.RemoteEndPoint = remoteEndPoint;
                args.UserToken = false;
                var wave = LocalEndPointProvider.CreateWave(args);
                localSocket.SendTimeout = ReceiveTimeout;
                IPEndPoint result;
                try {
                    // Reading LocalEndPoint can fail with WouldBlock or InProgress while binding
                    // is unfinished; in that case a one-byte wave is sent to resolve it.
                    result = (IPEndPoint)localSocket.LocalEndPoint;
                } catch (SocketException x) {
                    if (x.SocketErrorCode == SocketError.WouldBlock || x.SocketErrorCode == SocketError.InProgress) {
                        // Only the first byte of the wave is sent.
                        var asyncResult = localSocket.BeginSend(wave, 0, 1, SocketFlags.None, callback, args);
                        bool rcv;
                        try {
                            rcv = await Task.Run(() => {
                                var signalled = asyncResult.AsyncWaitHandle.WaitOne(ReceiveTimeout);
                                if (signalled)
                                    return false; //not endOfSend and unconnected
                                if (telegramReceived)
                                    return true; //no answer -endOfSend && receivedTel
                                else
                                    return false; //no answer +endOfSend && receivedTel
                            });
                        } catch (ObjectDisposedException) {
                            rcv = false;
                        }
                        // Detaches the handler so later completions on these args do not reach
                        // this handshake.
                        args.Completed -= OnSend;
                        if (rcv)
                            result = (IPEndPoint)localSocket.LocalEndPoint;
                        else if (telegramSent)
                            throw new AbortedException(string.Empty);
                        else throw;
                    } else
                        throw;
                }

                var connectTask = Task.Run(() => {
                    try {
                        localSocket.Connect(remoteEndPoint);
                    } catch (InvalidOperationException) {
                        throw new AbortedException(string.Empty);
                    }
                });

                try {
                    await connectTask.ConfigureAwait(false);
                } catch (AggregateException ex) {
                    if (ex.InnerExceptions.Count == 1 && ex.InnerException is AbortedException) {
                        // connectTask was canceled externally, nothing to handle here
                    } else {
                        Debugger.Break(); //should not happen...
                    }
                }
                // Cancellation is done under the write lock, so it cannot interleave with Send,
                // which reads the telegram state under the read lock.
                tel_lock.EnterWriteLock();
                if (cancelTokenSource != null) {
                    // Unblock thread waiting for localSocket.Connect to raise aborted.
                    // Do not cancel if cancelTokenSource is null to still accept data after the connection has been closed.
                    cancelTokenSource.Cancel();
                }
                tel_lock.ExitWriteLock();
                return result;
            }

            /// <summary>
            /// A short send only trips a debug assert; release builds do not check it.
            /// </summary>
            public override void Send(byte[] data, int size) {
                var s = LocalSocket;
                Debug.Assert(s != null);
                var i = s.Send(data, size, SocketFlags.None);
                Debug.Assert(i == size);
            }

            internal override IPEndPoint GetLocalEndPoint() {
                return _localEndPoint;
            }
        }

        sealed partial class FastNetworkChannel : NetworkChannel {
            ManualResetEvent _receiveFinished;
            internal readonly int StationHash;

            public override IPEndPoint RemoteEndPoint => _remoteEndPoint;
            public override bool OutOfOrderDelivery => true;

            protected override sealed void EnsureStartedCore(IPEndPoint localEndPoint) {
                var localSocket = LocalSocket;
                Trace.TraceInformation("Ensuring channel started with station hash: {0}.", StationHash);
                // Rebuilds only when there is no socket, or when the remote endpoint drifted from
                // the fixed one and the provider changed. Both must hold.
                var createSocket = localSocket == null  
                    || !_remoteEndPoint.Equals(_fixedRemoteEndPoint) 
                        && _localEndPointProvider != LocalEndPointProvider.Current;
                if (createSocket) {
                    if (localSocket != null)
                        CloseSocket();
                    _localEndPointProvider = LocalEndPointProvider.Current;
                    LocalSocket = localSocket = CreateConnectionlessSocket(localEndPoint);
                    // Resets the remote endpoint because BeginReceiveFrom overwrites it with each
                    // sender.
                    _remoteEndPoint = _fixedRemoteEndPoint;
                }
            }

            /// <summary>
            /// Reads the provider under the shared lock because EnsureStartedCore replaces it.
            /// </summary>
            internal override IPEndPoint GetLocalEndPoint() {
                LocalEndPointProvider localEndPointProvider;
                lock (SyncRoot) {
                    localEndPointProvider = _localEndPointProvider;
                }
                return localEndPointProvider.AddressEndPoint(StationHash);
            }

            public override void Send(byte[] data, int size) {
                Debug.Assert(LocalSocket != null); //EnsureStarted should have checked that
                int sent;
                bool isDeparted, isPrepared;
                bool telegramHasArrived;

                // local telegram status variables have to be maintained thread insensitive together.
                tel_lock.EnterReadLock();
                try {
                    var e = _localSocketSendArgs;
                    // The send args are created once and reused by later sends until the channel
                    // is disposed.
                    if (e == null) {
                        // create a new args object for each send; there may be reapings in case the telegram is scheduled
                        e = new SocketAsyncEventArgs();
                        e.Completed += OnSend;
                        _localSocketSendArgs = e;
                    }
                    // back-to-back telegram timing can only be maintained on sockets that sends concurrently.
                    // concurrency occurs if the local endpoints differ for each remote endpoint.
                    Debug.Assert(_fixedRemoteEndPoint != null);
                    var endpoint = LocalEndPointProvider.AddressEndPoint(StationHash);
                    // The receive callback compares this eight-digit hex hash with the receiving
                    // address to detect packets meant for another station.
                    localEndPointNumberString = $"{endpoint.Address.GetHashCode():X8}";
                    e.RemoteEndPoint = _fixedRemoteEndPoint;
                    e.SetBuffer(data, 0, size);
                    var wave = LocalEndPointProvider.CreateWave(e).ToArray();

                    Trace.TraceInformation("TX {0}#{1} to {2} tel {3} at {4}.", endpoint, StationHash, _fixedRemoteEndPoint, BufferString(e), DateTime.Now.ToLongTimeString());
                    Trace.WriteLine($"SEND ON {endpoint} remote {_fixedRemoteEndPoint}.");
                    sent = LocalSocket.SendTo(wave, SocketFlags.None, _fixedRemoteEndPoint);
                    isDeparted = telegramHasDeparted; //telegram has left the NIC
                    isPrepared = waveStopsAtPreviousSocket; //telegram has been exchanged on a previous socket
                    telegramHasArrived = telegramReceived; //telegram has been exchanged on this socket
                    // back-to-back telegrams might have been sent from different sockets.
                } finally {
                    tel_lock.ExitReadLock();
                }
                // Checks the byte count before waiting for the answer, so a partial send fails at
                // once.
                if (sent != size) throw new SendTelegramException("Local adapter could not send data up to the Remote adapter.");

                //the result variables can only be evaluated outside of the lock;
                //they are inside of an async procedure that check the thread at every call
                bool received;
                // An answer already recorded skips the wait; otherwise it waits up to
                // ReceiveTimeout for ReceiveAsync to signal.
                if (!telegramHasArrived)
                    received = _receiveFinished.WaitOne(ReceiveTimeout);
                else 
                    received = true;
                Trace.TraceInformation("RX {0}#{1} received {2} to {3} tel at {4}.", LocalEndPoint, StationHash,  received, _remoteEndPoint, DateTime.Now.ToLongTimeString());

                if (received) {
                    // in this instant a back-to-back telegram should make telegramReceived false
                    // eventually causing a retry if the back-to-back runs on a different socket..
                    Thread.Sleep(0); //without this, two-sockets case fails in XP...why??
                } else {
                    Trace.TraceError("Packet lost on '{0}<-{1}'.", _remoteEndPoint, LocalEndPoint);
                    throw new SendTelegramException("Send telegram lost in transit.");
                }

                // Cleared after each completed exchange, so the flag never carries over to the
                // next send.
                waveStopsAtPreviousSocket = false;
                //the network interface card may still report an error on send if the telegram has not left the network card
                if (isDeparted)
                    return;
                // Even when the answer arrived, the send fails unless the telegram was seen
                // leaving the card.
                throw new SendTelegramException("Send telegram send status unknown.");
            }

            public override void ReceiveAsync(byte[] buffer, ReceivedCallback callback) {
                Trace.TraceInformation("Opened receive port on socket hash {0}, port {1}.", LocalEndPoint.Address.GetHashCode(), LocalEndPoint.Port);
                var localSocket = LocalSocket;
                // Each receive gets a fresh event, so a signal from an earlier receive cannot
                // satisfy a later Send.
                _receiveFinished?.Close();
                _receiveFinished = new ManualResetEvent(false);
                if (localSocket != null) {
                    localSocket.ReceiveTimeout = ReceiveTimeout;
                    IAsyncResult receiveResult;
                    try {
                        Trace.TraceInformation("Opening receive port.");
                        receiveResult = localSocket.BeginReceiveFrom(buffer, 0, buffer.Length, SocketFlags.None, ref _remoteEndPoint, callbackEvent => {
                            var localsocket = (Socket)callbackEvent.AsyncState;
                            var sender = (IPEndPoint)localsocket.LocalEndPoint;
                            var localEndPointHash = sender.Address.GetHashCode();
                            Trace.TraceInformation("RX port opened.");
                            try {
                                var receivedBytes = localsocket.EndReceiveFrom(callbackEvent, ref _remoteEndPoint);
                                // Signals before any checks so that a waiting Send wakes as early
                                // as possible.
                                _receiveFinished.Set();

                                // waveStopsAtPreviousAdapter does not indicate the arrival of the telegram back to this thread but the previous adapter
                                // it is set to true only on the thread sending the TX packed and not the RX thread!
                                // If true, TX threads already interrupted because WaitOne returned false might never know that the back-to-back has happenened.
                                // The waveStopsAtPreviousAdapter has a transactional meaning and has to be diagnosed for complete correctness.
                                if (receivedBytes != buffer.Length) {
                                    Trace.TraceInformation($"RX {LocalEndPoint} {localEndPointHash} received different size than allocated.");
                                }
                                Trace.TraceInformation("RX received {0} {1} at {2}.", LocalEndPoint, remoteEndPointNumberString, DateTime.Now.ToLongTimeString());
                                Trace.TraceInformation("RX wait ended {0}-{1}", localEndPointHash, localEndPointNumberString);

                                if (localEndPointNumberString == "7F000001")
                                    Trace.Assert(localEndPointHash == 16777343);

                                Trace.TraceInformation("{0}->{1}", _remoteEndPoint.Address.GetHashCode(), localEndPointHash);
                                // A packet for another station clears telegramReceived, but the
                                // callback still runs.
                                if (localEndPointNumberString != localEndPointHash.ToString("X8")) {
                                    Trace.TraceInformation($"RX station #{localEndPointHash} received packet pertaining to #{localEndPointNumberString}.");
                                    telegramReceived = false;
                                }
                                Trace.TraceInformation("RX {0}#{1} port closed.", LocalEndPoint, localEndPointHash);
                                callback(receivedBytes); // ..only if the telegram is for this host it must be released from async...
                            } catch (ObjectDisposedException) {
                                Trace.TraceInformation("RX socket disposed.");
                                throw new TimeoutException(string.Format("Timeout receiving data ({0}).", _remoteEndPoint));
                            } catch (SocketException ex) {
                                Trace.TraceInformation("RX socket exception {0}.", ex.Message);
                                throw new TriaLinkAdapterException(Resources.NetworkReceivingFailedTemplate.Format(_remoteEndPoint.Address, _remoteEndPoint.Port), ex);
                            }
                        }, localSocket);

                        // Waits synchronously for the receive to complete, so this method blocks
                        // for up to ReceiveTimeout despite its name.
                        if (!receiveResult.AsyncWaitHandle.WaitOne(ReceiveTimeout))
                            ThrowReceiveTimeout();
                    } catch (ObjectDisposedException) {
                        Debug.WriteLine("RX socket disposed.");
                        throw new TimeoutException(string.Format("Timeout receiving data ({0}).", _remoteEndPoint));
                    } catch (SocketException ex) {
                        throw new TriaLinkAdapterException(Resources.NetworkReceivingFailedTemplate.Format(RemoteEndPoint.Address, RemoteEndPoint.Port), ex);
                    }
                }
            }
        }

        /// <summary>Handles the completion of a receive request.</summary>
        /// <param name="byteCount">The number of bytes received.</param>
        public delegate void ReceivedCallback(int byteCount);
    }
}
