/*
 * Relays a local byte stream through the tunnel protocol in both directions. Outgoing chunks read
 * from the local stream get a minimal TCP header and checksum, are split into numbered 24-byte
 * fragments and are sent; the sender then waits for an END response and retries on timeouts or
 * error responses. Incoming fragments are reassembled per frame, checked by TCP checksum and
 * written back to the local stream. RedirectAsync runs the Sender and Receiver loops concurrently
 * and closes the connection when either ends. The two directions share _acknowledgmentNumber, and
 * the Receiver passes each received acknowledgment number to the Sender so a send whose END
 * response was lost can still finish.
 */
using System;
using System.Collections.Generic;
using Debug = System.Diagnostics.Debug;
using Debugger = System.Diagnostics.Debugger;
using TraceEventType = System.Diagnostics.TraceEventType;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Melbenex.Collections;
using Melbenex.Diagnostics;
using Melbenex.TriaLink.IPTunnel.Packets;
using Melbenex.TriaLink.Packets;
using static Melbenex.TriaLink.IPTunnel.IPTunneling;
using static System.FormattableString;

namespace Melbenex.TriaLink.IPTunnel {
    /// <summary>
    /// One tunneled connection keyed by the host's destination address and _id. The constructor
    /// registers it with the protocol under that key and CloseCore unregisters it; server and
    /// client instances differ in the nested Sender and Receiver variants they create.
    /// </summary>
    public class IPTunnelConnection {

        /// <summary>
        /// Positions in the 12-byte TCP pseudo header at the start of each data buffer. The
        /// reserved, protocol and length bytes (8–11) are written only while a checksum is
        /// computed; they share space with the 4-byte address that is sent in front of the TCP
        /// header.
        /// </summary>
        private sealed class TcpPseudoHeaderByteOffset {
            public const int SourceAddress = 0;
            public const int DestinationAddress = 4;
            public const int Reserved = 8;
            public const int Protocol = 9;
            public const int TcpLength = 10;
        }

        /// <summary>
        /// TCP header positions within the data buffer, i.e. header offsets shifted by the 12-byte
        /// pseudo header; the payload follows at DataStartIndex 32 because no options are used.
        /// </summary>
        private sealed class TcpHeaderByteOffset {
            public const int SourcePort = 12;
            public const int DestinationPort = 14;
            public const int SequenceNumber = 16;
            public const int AcknowledgmentNumber = 20;
            public const int DataOffset = 24;
            public const int ReservedAndControlBits = 25;
            public const int Window = 26;
            public const int Checksum = 28;
            public const int Urgent = 30;
        }

        /// <summary>
        /// Offset, relative to IPHeaderStartIndex, of the 4-byte address sent before the TCP
        /// header.
        /// </summary>
        private sealed class IPHeaderByteOffset {
            public const int RemoteAddress = 0;
        }

        /// <summary>
        /// Reassembles incoming fragments of one frame at a time into _buffer and answers MORE and
        /// END packets. It validates checksum and header of each complete frame and queues the
        /// payload in _pendingBuffers, and ReceiveAsync drains that queue into the local stream.
        /// </summary>
        private class Receiver: IDisposable {

            /// <summary>
            /// Server receivers intermittently close idle <see cref="IPTunnelConnection"/>s (they are not used by the client).
            /// After a few minutes, the <see cref="IPTunnelConnection"/> might accidentally be reused though.
            /// We hence periodically send messages in order to keep an <see cref="IPTunnelConnection"/> from being
            /// closed and reused by the client.
            /// </summary>
            private sealed class ServerReceiver : Receiver {
                /// <summary>
                /// The 41-second server limit is longer than the 20-second keep-alive period that
                /// ClientSender uses; with a debugger attached the limit is two hours.
                /// </summary>
                private static readonly TimeSpan IdleTimeoutDefault = TimeSpan.FromSeconds(41);
                private static readonly TimeSpan IdleTimeoutDebugging = TimeSpan.FromHours(2);

                private readonly Timer _idleTimer;

                public ServerReceiver(IPTunnelConnection connection) : base(connection) {
                    Debug.Assert(connection._isServer);
                    // One-shot timer: it fires once after IdleTimeout and is re-armed only by
                    // KeepAlive, so an idle period of a full IdleTimeout closes the connection.
                    _idleTimer = new Timer(OnIdle, connection, IdleTimeout, Timeout.InfiniteTimeSpan);
                }
                private static TimeSpan IdleTimeout =>
                    Debugger.IsAttached ? IdleTimeoutDebugging :
                    IdleTimeoutDefault;

                /// <summary>
                /// Runs on a timer thread. The IsDisposed check skips connections that are already
                /// closed, and Close also sends a close packet to the peer and disposes this
                /// receiver along with the timer.
                /// </summary>
                private void OnIdle(object connectionObject) {
                    var connection = (IPTunnelConnection)connectionObject;
                    if (!connection.IsDisposed) {
                        if (Trace) {
                            Talk(connection._host.Destination.Address, Invariant($"Close {connection.Format()} due to inactivity."), true, TraceEventType.Verbose);
                        }
                        connection.Close(CloseSource.server);
                    }
                }

                public override void Dispose() {
                    _idleTimer.Dispose();          // Pause activity caused by keep-alive requests.
                    base.Dispose();
                }

                /// <summary>
                /// Called for each keep-alive request; it pushes the idle deadline out by a full
                /// IdleTimeout and reports the request as accepted.
                /// </summary>
                internal override bool KeepAlive() {
                    try {
                        _idleTimer.Change(IdleTimeout, Timeout.InfiniteTimeSpan);
                    }
                    catch (ObjectDisposedException) {
                        // Nevermind. At the time of disposing the connection, in 
                        // the .NET framework, the idle timer might have already been disposed.
                    }
                    return true;
                }

            }

            private IPTunnelConnection _connection;
            /// <summary>
            /// Wakes ReceiveAsync when the first payload arrives in an empty queue, or on Dispose.
            /// Guarded by the _pendingBuffers lock and reset to null once consumed, so each wait
            /// gets a fresh source.
            /// </summary>
            private System.Threading.Tasks.TaskCompletionSource<object> _tcs;
            /// <summary>
            /// Arrays already written to the local stream, reused for later frames. Their
            /// pseudo-header address bytes 0–7 are never overwritten, so only newly created buffers
            /// need InitializePseudoHeader.
            /// </summary>
            private readonly Queue<byte[]> _bufferPool = new Queue<byte[]>();
            /// <summary>
            /// Verified payloads in arrival order, waiting for ReceiveAsync.
            /// </summary>
            private readonly Queue<Buffer> _pendingBuffers = new Queue<Buffer>();
            private const int MaxFragmentCount = 127;

            /// <summary>
            /// Marks which fragment indices of the current frame have arrived. Indices are checked
            /// against MaxFragmentCount before use, and comparing its Count with
            /// _expectedFragmentCount decides completeness.
            /// </summary>
            private readonly BitSet _fragments = new BitSet(MaxFragmentCount);
            /// <summary>
            /// Reassembly buffer of the current frame. It is null after the frame has been
            /// delivered, and that marks later fragments of the same frame as repeats.
            /// </summary>
            private byte[] _buffer;
            /// <summary>
            /// Current frame number; only its low three bits (FrameMask) are compared with incoming
            /// packets. It starts at -1, whose low bits are 7.
            /// </summary>
            private int _ipFrame = -1;
            /// <summary>
            /// Both are set from the first END fragment of a frame (END index + 1 fragments, END
            /// length + index × 24 bytes) and are -1 between frames.
            /// </summary>
            private int _expectedFragmentCount;
            private int _payloadLength;
            /// <summary>
            /// First END packet of the current frame that asked for a response. Non-null means the
            /// END has arrived, so completeness is checked on every further fragment.
            /// </summary>
            private DataIPTunnelPacket _endPacket;
            /// <summary>
            /// Cached END response, so that a repeated END gets the same response object as long as
            /// the error stays the same.
            /// </summary>
            private DataIPTunnelPacket _endResponse;
            /// <summary>
            /// 0 until the first END response of the frame goes out, then 1; -1 after Dispose.
            /// WaitForAllFragments claims it by compare-and-swap from 0, so it backs off once a
            /// response was sent or the receiver was disposed.
            /// </summary>
            private int _firstEndResponseSent;

            /// <summary>
            /// Allows intermediate fragments to land disordered up to at most this time interval. Select as long the set of configured network nodes are supposed to run.
            /// </summary>
            private static readonly TimeSpan DisorderTimeout = TimeSpan.FromMilliseconds(10);

            protected Receiver(IPTunnelConnection connection) {
                _connection = connection;
            }

            /// <summary>
            /// Servers get the idle-closing variant; clients get the base receiver, which rejects
            /// keep-alive requests.
            /// </summary>
            public static Receiver Create(IPTunnelConnection connection) {
                return connection._isServer
                        ? (Receiver)new ServerReceiver(connection) 
                        : new Receiver(connection);
            }

            /// <summary>
            /// Setting _firstEndResponseSent to -1 makes any pending WaitForAllFragments fail its
            /// compare-and-swap. Completing _tcs releases a ReceiveAsync that waits on an empty
            /// queue, so it can see the disposed connection and stop.
            /// </summary>
            public virtual void Dispose() {
                // Cancel any invalidated "Wait for disordered fragment" tasks
                _firstEndResponseSent = -1;
                Thread.MemoryBarrier();

                lock (_pendingBuffers)
                    if (_tcs != null && !_tcs.Task.IsCompleted)
                        _tcs.SetResult(null);                    // wake-up all waiters
            }

            /// <summary>
            /// Callers hold the _pendingBuffers lock; an existing source is kept, so the waiter and
            /// the producer share it.
            /// </summary>
            private void EnsureTcs() {
                if (_tcs == null)
                    _tcs = CreateTaskCompletionSource<object>();
            }

            /// <summary>
            /// Prepares the per-frame state for a new frame. _buffer is left alone, so a buffer
            /// from an unfinished frame is reused for the next one.
            /// </summary>
            private void ResetFrame() {
                _fragments.Clear();
                _endPacket = null;      // must be liberated before indicating a new, valid frame count
                Thread.MemoryBarrier();

                _expectedFragmentCount = -1;
                _payloadLength = -1;
                _firstEndResponseSent = 0;
                _endResponse = null;
                Thread.MemoryBarrier();   // release changes
            }

            /// <summary>
            /// Reuses the cached END response when its error matches and otherwise creates and
            /// caches a new one. A FIFO failure while sending is only logged.
            /// </summary>
            private void SendEndResponse(DataIPTunnelPacket endPacket, DataIPTunnelPacket endResponse, IPTunnelError error) {
                DataIPTunnelPacket response;
                if (endResponse == null || endResponse.Error != error) {
                    response = endPacket.CreateResponse(_connection._protocol.Source, error);
                    _endResponse = response;
                }
                else
                    response = endResponse;

                try {
                    _connection._protocol.Send(response);
                }
                catch (Adapter.FifoException exception) {
                    Talk(response.Destination, Invariant($"Failed to send an END response on {_connection.Format()}. {exception.FullMessage()}"), true, TraceEventType.Error);
                }
            }

            /// <summary>
            /// Counts the incomplete frame and answers END with FrameIncomplete. The Sender turns
            /// that error into a retransmission of the whole chunk under a new frame number.
            /// </summary>
            private void SendFrameIncomplete(DataIPTunnelPacket endPacket, DataIPTunnelPacket endResponse, int expectedFragmentCount) {
                _connection._host.IncrementReceiveIncompleteFrameErrorCount();
                if (Trace) { 
                    Talk(_connection._host.Destination.Address, Invariant($"needs to resend {IPTunnelPacket.FormatFrame(endPacket.Frame)} with {expectedFragmentCount} fragments on {_connection.Format()} since it was incomplete."), true, TraceEventType.Warning);
                }
                SendEndResponse(endPacket, endResponse, IPTunnelError.FrameIncomplete);
            }

            /// <summary>
            /// Started when the first END arrives before all MORE fragments. After the grace period
            /// it re-reads the shared state and reports FrameIncomplete only if the same frame is
            /// still current, an END is recorded and no END response was sent in the meantime.
            /// </summary>
            private async Task WaitForAllFragments(int currentFrame) {
                // The delay gives reordered MORE fragments time to land; if they complete the
                // frame, ProcessData sends the success response itself and sets the flag this task
                // checks.
                await Task.Delay(DisorderTimeout).ConfigureAwait(false);
                // Fetch updated status
                var endPacket = _endPacket;
                var endResponse = _endResponse;
                var expectedFragmentCount = _expectedFragmentCount;
                // It's a race for not receiving all disordered frames and us closing the gap.
                if (_ipFrame == currentFrame && endPacket != null && Interlocked.CompareExchange(ref _firstEndResponseSent, 1, 0) == 0) 
                    SendFrameIncomplete(endPacket, endResponse, expectedFragmentCount);
            }

            /// <summary>
            /// Checks the header of a checksum-valid frame against the values that SendAsync
            /// writes. Mismatches are only logged; the frame is rejected only when the return value
            /// is false, which happens when the frame repeats the previously accepted one.
            /// </summary>
            private bool AssertTcpHeader(DataIPTunnelPacket data, int frameSize) {
                var assertAcknowledgeNumber = true;

                // TCP frame contents:
                var sourcePort = DecodeShort(_buffer, TcpHeaderByteOffset.SourcePort);
                if (sourcePort != _connection._destination.Port)
                    Talk(data.Destination, Invariant($"sent unexpected source port {sourcePort} in TCP header on {_connection.Format()}. Expected {_connection._destination.Port}."), false, TraceEventType.Error);
                var destinationPort = DecodeShort(_buffer, TcpHeaderByteOffset.DestinationPort);
                if (destinationPort != _connection._localEndPoint.Port)
                    Talk(data.Destination, Invariant($"sent destination port {destinationPort} in TCP header on {_connection.Format()}. Expected {_connection._localEndPoint.Port}."), false, TraceEventType.Error);  // FINs sent from STARTER might actually target the TiaWebServer's listening socket
                var sequenceNumber = Decode(_buffer, TcpHeaderByteOffset.SequenceNumber);
                if (sequenceNumber != _connection._acknowledgmentNumber) {
                    // A sequence number exactly one frame behind means the previous frame arrived
                    // again. Example: after 40 bytes from 101 were accepted, _acknowledgmentNumber
                    // is 141; a repeat carries 101 = 141 − 40 and is not delivered twice.
                    if (sequenceNumber == _connection._acknowledgmentNumber - frameSize) {
                        // Ignore FINs of STARTER due to the fast running IPTunnelConnection communication,
                        // and those FINs being actually sent to the WebServer -- but handled by
                        // IPTunnelConnection.
                        assertAcknowledgeNumber = false;
                        Talk(data.Destination, Invariant($"sent TCP frame [{sequenceNumber},{_connection._acknowledgmentNumber}) again."), false, TraceEventType.Verbose);
                    }
                    else
                        Talk(data.Destination, Invariant($"sent unexpected sequence number {sequenceNumber} in TCP header on {_connection.Format()}. Expected {_connection._acknowledgmentNumber}."), false, TraceEventType.Error);
                }
                var acknowledgmentNumber = Decode(_buffer, TcpHeaderByteOffset.AcknowledgmentNumber);
                // Every valid incoming header carries the peer's acknowledgment number; the Sender
                // uses it to finish a send whose END response was lost.
                _connection._sender.Acknowledge(acknowledgmentNumber);
                // Compared as a whole byte, as SendAsync writes it; any other value is logged.
                var dataOffset = _buffer[TcpHeaderByteOffset.DataOffset];
                if (dataOffset != 5)
                    Talk(data.Destination, Invariant($"sent TCP header with unsupported size {dataOffset} on {_connection.Format()}."), false, TraceEventType.Error);
                // 0x08 is the exact byte SendAsync writes here; any other combination of bits is
                // logged.
                var controlBits = _buffer[TcpHeaderByteOffset.ReservedAndControlBits];
                if (controlBits != 0x08)
                    Talk(data.Destination, Invariant($"TCP header doesn't only have ACK set on {_connection.Format()}."), false, TraceEventType.Error);
                var window = DecodeShort(_buffer, TcpHeaderByteOffset.Window);
                if (window != TcpWindowSize)
                    Talk(data.Destination, Invariant($"Unexpected TCP window size {window} on {_connection.Format()}."), false, TraceEventType.Error);
                var zero = DecodeShort(_buffer, TcpHeaderByteOffset.Urgent);
                if (zero != 0)
                    Talk(data.Destination, Invariant($"Unexpected urgent pointer {zero} in TCP header on {_connection.Format()}."), false, TraceEventType.Error);
                return assertAcknowledgeNumber;
            }

            /// <summary>
            /// Handles one DATA fragment. A new frame number may advance the frame by one step, and
            /// anything else closes the connection. Fragments go into _buffer and are marked in
            /// _fragments, and the END fragment fixes the frame size. Once all fragments are
            /// present, the checksum decides between delivering the payload and answering Tampered.
            /// Repeated END packets are answered again from cached state.
            /// </summary>
            internal void ProcessData(DataIPTunnelPacket data) {

                var isEnd = data.IsEnd;
                var frame = data.Frame;
                // Only three bits of the frame number are compared, so frames match modulo 8.
                var isOutdated = frame != (_ipFrame & FrameMask);
                if (isOutdated) {

                    // After IncrementFrame the incoming frame must equal the new current frame; an
                    // older frame or a larger gap fails the comparison below and closes the
                    // connection.
                    IPTunnelPacket.IncrementFrame(ref _ipFrame);
                    ResetFrame();

                    if (frame != (_ipFrame & FrameMask)) {
                        _connection.Close(CloseSource.subsystem, new InvalidOperationException(Invariant($"{_connection} got fragment {data.Fragment} belonging to unexpected {IPTunnelPacket.FormatFrame(frame)} on {_connection.Format()}")));
                        return;
                    }

                    if (Verbose)
                        Talk(data, Invariant($"starts sending {IPTunnelPacket.FormatFrame(_ipFrame)} on {_connection.Format()}"), false, TraceEventType.Verbose);

                    // A buffer left over from an unfinished frame is reused as it is. Otherwise
                    // one comes from the pool, or a new one is created with the host address as
                    // pseudo-header source and the local address as destination, the reverse of
                    // the Sender.
                    if (_buffer == null) 
                        lock (_bufferPool)
                            if (_bufferPool.Count == 0) {
                                _buffer = _connection._host.CreateDataBuffer(PreSendByteSize);
                                InitializePseudoHeader(_buffer, _connection._host.Address, _connection._localEndPoint.Address);
                            }
                            else
                                _buffer = _bufferPool.Dequeue();
                }
                else if (_buffer == null && !isEnd) {
                    // Same frame, but already delivered (_buffer is null): only a repeated END is
                    // acceptable here, and a MORE closes the connection.
                    _connection.Close(CloseSource.subsystem, new InvalidOperationException(Invariant($"{_connection} got MORE with unexpected frame number.")));
                    return;
                }

                var fragmentIndex = (int)data.Fragment;
                // Bounds check before GetData places fragment data at 8 + index × 24. Example:
                // fragment 3 with 24 bytes needs 8 + 72 + 24 = 104 bytes. Without a buffer only
                // the index and the length sign are checked.
                if (fragmentIndex < 0 || fragmentIndex >= MaxFragmentCount
                    || data.Length < 0
                    || (_buffer != null && IPHeaderStartIndex + fragmentIndex * FragmentSize + data.Length > _buffer.Length)) {
                    _connection.Close(CloseSource.subsystem, new InvalidOperationException(Invariant($"{_connection} got fragment {data.Fragment} with length {data.Length} exceeding the frame on {_connection.Format()}")));
                    return;
                }

                // GetData receives the buffer and the base offset 8, and its result serves as the
                // fragment index; with no buffer the frame was already delivered, so only the
                // packet's index is used.
                var fragment = _buffer != null ? data.GetData(_buffer, IPHeaderStartIndex) : data.Fragment;

                var expectResponse = data.ExpectResponse;
                bool containsLastFragment;
                if (isEnd) {
                    // An END already on record makes this packet a repeat: either an END sent
                    // again after a lost response, or the END of a frame that was already
                    // delivered.
                    containsLastFragment = _endPacket != null;

                    if (expectResponse) {
                        if (!containsLastFragment)
                            _endPacket = data;
                    } else
                        Talk(data.Source, Invariant($"sent END fragment w/o requiring a response on {_connection.Format()}."), false, TraceEventType.Error);

                    if (!containsLastFragment) {
                        // Total bytes sent: the full fragments before the END plus the END's own
                        // length. Example: END fragment 5 with 4 bytes gives 124 bytes and 6
                        // fragments. Below 24 there is no room for the address and TCP header.
                        var payloadLength = data.Length + fragment * FragmentSize;
                        if (payloadLength < FragmentSize) {
                            _connection.Close(CloseSource.subsystem, new InvalidOperationException(Invariant($"{_connection} got END fragment {fragment} with too short payload on {_connection.Format()}")));
                            return;
                        }
                        _expectedFragmentCount = fragment + 1;
                        _payloadLength = payloadLength;
                    }
                    else if (_expectedFragmentCount != fragment + 1 || _payloadLength != data.Length + fragment * FragmentSize)
                        Talk(data.Source, Invariant($"sent END fragment again on {_connection.Format()}, but with different payload."), false, TraceEventType.Error);
                }
                else {
                    containsLastFragment = false;

                    // A MORE that asks for a response is answered at once, and that response never
                    // carries an error.
                    if (expectResponse) {
                        var response = data.CreateResponse(_connection._protocol.Source, IPTunnelError.None);
                        try {
                            _connection._protocol.Send(response);
                        }
                        catch (Adapter.FifoException exception) {
                            Talk(response.Destination, Invariant($"failed to send a MORE response on {_connection.Format()}. {exception.FullMessage()}"), true, TraceEventType.Error);
                        }
                    }
                }

                // A duplicate sets no new bit, so _fragments.Count counts distinct indices.
                var hadFragment = _fragments[fragment];
                if (!hadFragment)
                    _fragments[fragment] = true;
                else if (!containsLastFragment)
                    Talk(data.Source, Invariant($"sends fragment {fragment} again on {_connection.Format()}."), false, TraceEventType.Warning);

                if (_endPacket != null) {
                    var isFrameComplete = _fragments.Count == _expectedFragmentCount;
                    if (isFrameComplete) {
                        // Recording the first END response keeps the delayed WaitForAllFragments
                        // from also sending FrameIncomplete.
                        if (!containsLastFragment) {    // this END response is the first one
                            _firstEndResponseSent = 1;
                            Thread.MemoryBarrier();
                        }

                        // A null buffer means the frame was already delivered, so the cached
                        // response is sent again with its original error instead of checking the
                        // frame again.
                        if (_buffer != null) {

                            // Strips the 24 header bytes; in the example above, 124 − 24 gives a
                            // 100-byte TCP payload.
                            var length = _payloadLength - FragmentSize;

                            // ComputeTcpChecksum overwrites the received address bytes 8–11 with
                            // pseudo-header fields and sums the pseudo header, the TCP header
                            // including the sender's checksum, and the payload; an intact frame
                            // gives 0.
                            var sum = _connection.ComputeTcpChecksum(_buffer, length);
                            var checksumIsCorrect = sum == 0;
                            IPTunnelError result;

                            if (checksumIsCorrect) {

                                result = IPTunnelError.None;
                                if (AssertTcpHeader(data, length)) {
                                    // The next expected sequence number moves on by the payload
                                    // size, and the Sender puts it into the next outgoing header.
                                    _connection._acknowledgmentNumber += (uint)length;
                                    _connection._host.IncrementReceiveFrameCount();

                                    if (Verbose)
                                        Talk(data, Invariant($"sent {length} bytes on {_connection.Format()}: {GetFirstLine(_buffer, IPTunnelConnection.DataStartIndex, length)}"), false, TraceEventType.Verbose);
                                    // Ownership of _buffer moves to the queue; ReceiveAsync
                                    // returns the array to the pool after writing it.
                                    var receivedBuffer = new Buffer(_buffer, length);
                                    lock (_pendingBuffers) {
                                        _pendingBuffers.Enqueue(receivedBuffer);
                                        // Only the step from empty to one item signals, because
                                        // ReceiveAsync waits only on an empty queue and takes the
                                        // remaining items without waiting.
                                        if (_pendingBuffers.Count == 1) { // End waiting, because: there is now at least already one message to process.
                                            EnsureTcs();
                                            _tcs.SetResult(null);
                                        }
                                    }
                                }
                                _buffer = null;     // Relevant in case of receiving the same frame a second time. Yes, this happens sometimes, for lost responses.

                            }
                            else {

                                // Checksum failure: the buffer and the fragment bits stay,
                                // Tampered goes back, and the Sender's retry arrives under a new
                                // frame number, which resets this state.
                                result = IPTunnelError.Tampered;
                                _connection._host.IncrementReceiveErrorCount();
                                if (Trace)
                                    Talk(data.Source, Invariant($"sent corrupted data on {_connection.Format()}."), false, TraceEventType.Warning);
                            }
                            SendEndResponse(_endPacket, _endResponse, result);
                        }
                        else
                            SendEndResponse(_endPacket, _endResponse, _endResponse.Error);
                    }
                    else {
                        // A repeated END while fragments are still missing gets FrameIncomplete at
                        // once; a first END instead waits in the background for reordered MORE
                        // fragments.
                        if (containsLastFragment)
                            SendFrameIncomplete(_endPacket, _endResponse, _expectedFragmentCount);
                        else if (isEnd) {
                            if (Verbose)
                                Talk(data, Invariant($"doesn't immediately receive end response in order to wait for disordered MORE on {_connection.Format()}"), false, TraceEventType.Verbose);

                            Task.Run(() => WaitForAllFragments(_ipFrame));      // receive any potentially disordered data in parallel without blocking current control-flow
                        }
                    }
                }
            }

            /// <summary>
            /// Moves payloads from _pendingBuffers to the local stream until the connection is
            /// disposed, a non-positive length appears or the write throws. The lock guards the
            /// queue and _tcs, and the wait happens outside the lock.
            /// </summary>
            public async Task ReceiveAsync() {

                for (;;) {
                    Buffer buffer;
                    lock (_pendingBuffers) {
                        if (_connection.IsDisposed)
                            break;
                        // Taking the last item clears _tcs, so the next enqueue in ProcessData
                        // creates and completes a fresh source.
                        switch (_pendingBuffers.Count) {
                            case 0:
                                // Nothing to do? Wait!
                                EnsureTcs();
                                // Length -2 marks that nothing was dequeued and the loop must
                                // wait.
                                buffer = new Buffer(null, -2);
                                break;
                            case 1:
                                // The completion source must explicitly be reset to null before returning the last pending data.
                                _tcs = null;
                                buffer = _pendingBuffers.Dequeue();
                                break;
                            default:
                                buffer = _pendingBuffers.Dequeue();
                                break;
                        }
                    }
                    if (buffer.Length == -2) {
                        // Completed by ProcessData on the first enqueue or by Dispose; the
                        // disposed check after waking tells the two apart.
                        await _tcs.Task.ConfigureAwait(false);
                        lock (_pendingBuffers) {
                            _tcs = null;
                            Thread.MemoryBarrier();

                            // Maybe closed by us or other side.
                            if (_connection.IsDisposed)
                                break;

                            buffer = _pendingBuffers.Dequeue();
                        }
                    }

                    var length = buffer.Length;
                    // A header-only frame has payload length 0 and ends the loop here, just like
                    // the wait marker would.
                    if (length <= 0)
                        break;

                    var localBuffer = buffer.Data;
                    // The payload starts after the pseudo header and the TCP header, at offset 32.
                    await _connection._localStream.WriteAsync(localBuffer, IPTunnelConnection.DataStartIndex, length).ConfigureAwait(false);

                    // Returned to the pool for the reassembly of a later frame.
                    if (localBuffer != null) lock (_bufferPool)
                        _bufferPool.Enqueue(localBuffer);
                }
            }

            /// <summary>
            /// Client receivers do not accept keep-alive requests; one closes the connection, and
            /// the request is reported as rejected.
            /// </summary>
            internal virtual bool KeepAlive() {
                _connection.Close(CloseSource.subsystem, new InvalidOperationException("The server must not send keep alive requests."));
                return false;
            }

            /// <summary>
            /// Pairs a payload array with its length; Data null with Length -2 is the wait marker
            /// used by ReceiveAsync.
            /// </summary>
            private struct Buffer {

                public Buffer(byte[] data, int length) {
                    Data = data;
                    Length = length;
                }

                public byte[] Data { get; }

                public int Length { get; }
            }
        }

        /// <summary>
        /// Reads chunks from the local stream, frames each one as a single TCP segment, sends its
        /// fragments and waits for the END response, retrying on timeouts and on error responses.
        /// The sequence number advances only after a send succeeds.
        /// </summary>
        private class Sender: IDisposable {

            /// <summary>
            /// Client senders send keep alive messages periodically to prevent IPTunnelConnections from
            /// being closed and accidentally being reused afterwards.
            /// </summary>
            private sealed class ClientSender : Sender {
                private readonly Timer _keepAliveTimer;

                public ClientSender(IPTunnelConnection connection): base(connection) {
                    Debug.Assert(!connection._isServer);
                    // Periodic timer with a 20-second period; every data send re-arms it, so
                    // keep-alives go out only after 20 seconds without data.
                    _keepAliveTimer = new Timer(OnIdle, connection, IdleTimeout, IdleTimeout);
                }

                /// <summary>
                /// Runs on a timer thread; a failed send is only logged and the timer keeps
                /// running.
                /// </summary>
                private void OnIdle(object connectionObject) {
                    var connection = (IPTunnelConnection)connectionObject;
                    if (!connection.IsDisposed) {
                        // Send a keep-alive message when connection is still good.
                        var keepAlive = new KeepAliveIPTunnelPacket(connection._protocol.Source, connection._host.Destination, connection._id);
                        try {
                            connection._protocol.Send(keepAlive);
                        }
                        catch (Adapter.FifoException exception) {
                            Talk(connection._host.Destination.Address, Invariant($"Failed to send a KEEP_ALIVE request on {_connection.Format()}. {exception.FullMessage()}"), true, TraceEventType.Error);
                        }
                    }
                }

                protected override Task SendAsync(int dataLength) {
                    _keepAliveTimer.Change(IdleTimeout, IdleTimeout);
                    return base.SendAsync(dataLength);
                }

                public override void Dispose() {
                    _keepAliveTimer.Dispose();
                    base.Dispose();
                }

                static readonly TimeSpan IdleTimeout = TimeSpan.FromSeconds(20);
            }

            private readonly IPTunnelConnection _connection;
            /// <summary>
            /// A single array both receives data from the local stream and is the source of every
            /// fragment. SendAsync() reads the next chunk only after the previous one was sent, so
            /// the data of a frame in flight stays in place for its retransmissions.
            /// </summary>
            private readonly byte[] _buffer;
            /// <summary>
            /// The packets of one frame indexed by fragment number, sent in one batch.
            /// </summary>
            private readonly DataIPTunnelPacket[] _packetBuffer;
            /// <summary>
            /// Completed by ProcessDataResponse or Acknowledge with the END outcome of the frame in
            /// flight; it is null between sends.
            /// </summary>
            private System.Threading.Tasks.TaskCompletionSource<object> _tcs;
            /// <summary>
            /// Incremented before every attempt, retries included, so a retransmitted frame carries
            /// a new number.
            /// </summary>
            private int _ipFrame = -1;
            /// <summary>
            /// Sequence number of the next segment. During a send _pendingSequenceNumber holds the
            /// number after it, and the two differ only while a frame waits for its END response.
            /// </summary>
            private uint _processedSequenceNumber = 1;
            private uint _pendingSequenceNumber = 1;

            protected Sender(IPTunnelConnection connection) {
                _connection = connection;
                var host = connection._host;
                _buffer = host.CreateDataBuffer(PreSendByteSize);
                _packetBuffer = host.CreatePacketBuffer();
                // The local endpoint is the pseudo-header source and the host address the
                // destination, mirroring the Receiver.
                InitializePseudoHeader(_buffer, _connection._localEndPoint.Address, host.Address);
            }

            public static Sender Create(IPTunnelConnection connection) {
                return connection._isServer ? new Sender(connection) : new ClientSender(connection);
            }
            /// <summary>
            /// Cancelling the pending wait makes SendAsyncCore return without advancing the
            /// sequence number.
            /// </summary>
            public virtual void Dispose() {
                _tcs?.TrySetCanceled();
            }

            /// <summary>
            /// Splits the headers and payload into 24-byte fragments, sends them in one batch
            /// within the host's send-frame scope, then waits for the END response and resends only
            /// the END packet on each timeout.
            /// </summary>
            private async Task SendAsyncCore(int dataLength) {

                // The 4-byte address and the 20-byte TCP header come before the payload, so
                // dataLength + 24 bytes are sent.
                var dataLengthWithTcp = dataLength + IPTunnelConnection.IPHeaderByteSize + IPTunnelConnection.TcpHeaderByteSize;  // For STARTER, TcpLength assumes no options. This makes TcpLengthWithTCP straight-forward.
                // Fragmentation and packaging.
                var fragment = (byte)0;
                // A fresh completion source for each attempt, created before any packet goes out,
                // so an early response finds it.
                _tcs = CreateTaskCompletionSource<object>();
                Melbenex.TriaLink.IPTunnel.Packets.DataIPTunnelPacket packet = null;
                for (var index = 0; index < dataLengthWithTcp && !_connection.IsDisposed; index += FragmentSize) {

                    var fragmentLength = (byte)FragmentSize;
                    // The fragment that reaches the end is marked END. Example: 100 bytes of data
                    // give 124 bytes, fragments start at offsets 0, 24, …, 120, and the last one
                    // is 4 bytes; 48 bytes give two full fragments, the second one being END.
                    var isEnd = fragmentLength >= dataLengthWithTcp - index;
                    if (isEnd) {

                        // Final fragment.
                        fragmentLength = (byte)(dataLengthWithTcp - index);

                        // Padding up to next word in network byte-order.
                        var paddingSize = -fragmentLength & 0x3;
                        // Zeroes the bytes after the last fragment up to the next multiple of
                        // four; -fragmentLength & 3 is 2 for a 10-byte END fragment and 0 for a
                        // 4-byte one.
                        var endIndex = IPTunnelConnection.IPHeaderStartIndex + index + fragmentLength;
                        for (var padding = 0; padding < paddingSize; padding++)
                            _buffer[endIndex + padding] = 0;
                    }

                    // Each packet refers to _buffer at 8 + index, so fragment 0 starts with the
                    // address bytes.
                    packet = new Melbenex.TriaLink.IPTunnel.Packets.DataIPTunnelPacket(_connection._protocol.Source, _connection._host.Destination, _connection._id, _ipFrame, fragment, isEnd, _buffer, IPTunnelConnection.IPHeaderStartIndex + index, fragmentLength);

                    // Fragment numbers are bytes, so they wrap after 255; the Receiver accepts
                    // indices only below 127.
                    _packetBuffer[fragment] = packet;
                    ++fragment;
                }
                // Set before sending, so Acknowledge can recognise this end-of-segment number if
                // the END response is lost.
                _pendingSequenceNumber = _processedSequenceNumber + (uint)dataLength;
                Thread.MemoryBarrier();       // release changes

                // The scope is held across both the batch send and the whole wait for the END
                // response, including retries.
                using (await _connection._host.EnterSendFrameScopeAsync().ConfigureAwait(false)) {

                    if (!_connection.IsDisposed)
                        _connection._protocol.Send(_packetBuffer, fragment);

                    const int maximumRetryCount = IPTunnelConnection.MaxRetries;
                    var retry = 0;
                    try {
                        while (!_connection.IsDisposed) {
                            try {
                                // A TimeoutException here leads to resending the END packet. With
                                // MaxRetries 2 the END goes out at most three times before the
                                // timeout reaches Redirect; an error response leaves this method
                                // as IPTunnelException.
                                await _connection._protocol.Wait(_tcs.Task).ConfigureAwait(false);
                                break;
                            }
                            catch (TimeoutException) {
                                // Server is allowed to lose END responses, but still indirectly acknowledges those END responses via their TCP counter part.
                                _connection._host.IncrementSendTimeoutCount();
                                if (!_connection.IsDisposed) {
                                    if (retry++ == maximumRetryCount) {
                                        throw;
                                    }
                                    if (Trace)
                                        Talk(packet, Invariant($"receives END retry {retry} for {IPTunnelPacket.FormatFrame(packet.Frame)} on {_connection.Format()}"), true, TraceEventType.Warning);
                                    _connection._protocol.Send(packet);
                                }
                            }
                            catch (TaskCanceledException) {
                                // Dispose cancelled the wait; the sequence number is not advanced.
                                return;
                            }
                        }
                    }
                    finally {
                        _tcs = null;
                    }
                } // giving up the semaphore

                // Success: the next segment starts right after this payload.
                _processedSequenceNumber = _pendingSequenceNumber;
                Thread.MemoryBarrier();       // release changes

                if (Verbose)
                    Talk(_connection._host.Destination.Address, Invariant($"received {dataLength} bytes on {_connection.Format()}"), true, TraceEventType.Verbose);
            }

            /// <summary>
            /// Completes the waiting send with success or with an IPTunnelException carrying the
            /// error. A response with no send in flight, a second response, and any MORE response
            /// are only logged.
            /// </summary>
            internal void ProcessDataResponse(IPTunnelError result, bool isEnd) {
                if (isEnd) {
                    if (_tcs is TaskCompletionSource<object> tcs) {
                        bool wasSet;
                        if (result == IPTunnelError.None)
                            wasSet = tcs.TrySetResult(null);
                        else {
                            wasSet = tcs.TrySetException(new IPTunnelException(result));
                        }
                        if (!wasSet)
                            Talk(_connection._host.Destination.Address, Invariant($"sent another, unexpected response on {_connection.Format()}"), false, TraceEventType.Warning);
                    }
                    else
                        Talk(_connection._host.Destination.Address, Invariant($"sent unexpected response (error: {result}) on {_connection.Format()}"), false, TraceEventType.Warning);
                }
                else
                    Talk(_connection._host.Destination.Address, Invariant($"sent unexpected MORE response on {_connection.Format()}"), false, TraceEventType.Error);
            }

            /// <summary>
            /// Called by the Receiver with the acknowledgment number of each valid incoming header.
            /// While a frame is in flight, an acknowledgment equal to its end sequence number shows
            /// it arrived even if the END response was lost. Example: sending 100 bytes from 1 sets
            /// pending to 101, and an incoming 101 finishes the wait.
            /// </summary>
            internal void Acknowledge(uint acknowledgmentNumber) {
                Thread.MemoryBarrier();
                var processedSequenceNumber = _processedSequenceNumber;
                var pendingSequenceNumber = _pendingSequenceNumber;
                if (processedSequenceNumber != pendingSequenceNumber) {
                    if (acknowledgmentNumber == pendingSequenceNumber) {
                        if (Trace)
                            Talk(_connection._host.Destination.Address, "recovers lost END response by sending expected TCP acknowledgment number.", false, TraceEventType.Verbose);
                        _tcs?.TrySetResult(null);
                    } else if (acknowledgmentNumber != processedSequenceNumber)
                        Talk(_connection._host.Destination.Address, Invariant($"sent unexpected acknowledgment number {acknowledgmentNumber} in TCP header on {_connection.Format()}. Expected {processedSequenceNumber}."), false, TraceEventType.Error);
                }
            }

            /// <summary>
            /// Builds the TCP header once per chunk and then retries the whole frame on error
            /// responses, so all attempts carry the same sequence and acknowledgment numbers.
            /// </summary>
            protected virtual async Task SendAsync(int dataLength) {

                // TCP frame contents:
                Encode((ushort)_connection._localEndPoint.Port, _buffer, TcpHeaderByteOffset.SourcePort);
                Encode((ushort)(_connection._destination.Port), _buffer, TcpHeaderByteOffset.DestinationPort);
                Encode(_processedSequenceNumber, _buffer, TcpHeaderByteOffset.SequenceNumber);
                // Every outgoing segment carries the Receiver's current acknowledgment number.
                Encode(_connection._acknowledgmentNumber, _buffer, TcpHeaderByteOffset.AcknowledgmentNumber);
                _buffer[TcpHeaderByteOffset.DataOffset] = 5;                // No options.
                _buffer[TcpHeaderByteOffset.ReservedAndControlBits] = 0x08; // Just ACK flag.
                Encode(TcpWindowSize, _buffer, TcpHeaderByteOffset.Window);
                Encode((ushort)0, _buffer, TcpHeaderByteOffset.Urgent);     // No urgent data. Not a TCP feature of STARTER.
                // The checksum field must be zero while summing. ComputeTcpChecksum writes
                // pseudo-header fields into bytes 8–11, and after the checksum is stored those
                // bytes are overwritten with the local address for sending, so this order matters.
                Encode((ushort)0, _buffer, TcpHeaderByteOffset.Checksum);
                var checksum = _connection.ComputeTcpChecksum(_buffer, dataLength, true);
                Encode(checksum, _buffer, TcpHeaderByteOffset.Checksum);

                // IP frame contents:
                _connection._localEndPoint.Address.GetAddressBytes().CopyTo(_buffer, IPHeaderStartIndex + IPHeaderByteOffset.RemoteAddress);

                // Frame sending with retries.
                var maximumRetryCount = IPTunnelConnection.MaxRetries;
                // With MaxRetries 2 a rejected frame is sent up to three times, and the third
                // rejection is rethrown.
                var retry = 0;
                while (!_connection.IsDisposed) {

                    _connection._host.IncrementSendFrameCount();

                    // Each attempt uses a new frame number, which makes the Receiver reset its
                    // reassembly state.
                    IPTunnelPacket.IncrementFrame(ref _ipFrame);

                    if (Verbose) {
                        var message = Invariant($"receives {dataLength} bytes on {_connection.Format()}: {GetFirstLine(_buffer, DataStartIndex, dataLength)}");
                        if (retry > 0) {
                            message = Invariant($"{message} (retry {retry})");
                        }
                        Talk(_connection._host.Destination.Address, message, true, TraceEventType.Verbose);
                    }

                    try {
                        await SendAsyncCore(dataLength).ConfigureAwait(false);
                    }
                    catch (Adapter.FifoException exception) {
                        // FIFO failures end sending at once, without a retry.
                        throw new TriaLinkException(Invariant($"Failed to send data on {_connection}."), exception);
                    }
                    catch (IPTunnelException exception) {
                        // Count and diagnose cases.
                        switch (exception.Error) {
                            case IPTunnelError.FrameIncomplete:
                                _connection._host.IncrementSendIncompleteFrameErrorCount();
                                break;
                            case IPTunnelError.Tampered:
                                _connection._host.IncrementSendChecksumErrorCount();
                                break;
                            default:
                                _connection._host.IncrementSendErrorCount();
                                break;
                        }
                        if (Trace)
                            Talk(_connection._host.Destination.Address, Invariant($"rejects {IPTunnelPacket.FormatFrame(_ipFrame)} with error {exception.Error} on {_connection.Format()}."), false, TraceEventType.Warning);

                        // Commence retry.
                        if (retry++ != maximumRetryCount)
                            continue;

                        throw;  // Communication failed for good.
                    }

                    break;  // Finish regularly for maximumRetryCount == 0.
                }
            }

            /// <summary>
            /// Polls for new messages and sends them to the server.
            /// </summary>
            public async Task SendAsync() {
                // Reads into the send buffer at offset 32, behind room for the pseudo header and
                // TCP header, so the chunk is framed in place. A read of 0 bytes means the local
                // stream ended.
                while (!_connection.IsDisposed) {
                    var data = _buffer;
                    var index = IPTunnelConnection.DataStartIndex;
                    var length = data.Length - index;
                    var dataLength = await _connection._localStream.ReadAsync(data, index, length).ConfigureAwait(false);
                    if (dataLength == 0)
                        break;

                    await SendAsync(dataLength).ConfigureAwait(false);
                }
            }

        }

        // [Order of Packets] https://en.wikipedia.org/wiki/Transmission_Control_Protocol#Protocol_operation
        // [RFC 793] https://tools.ietf.org/html/rfc793

        internal const int MaxRetries = 2;
        /// <summary>
        /// Buffer layout used by both directions: bytes 0–7 hold pseudo-header addresses, bytes
        /// 8–11 hold either pseudo-header fields (while summing) or the sent address, bytes 12–31
        /// the TCP header, and the payload starts at 32. Sending starts at offset 8.
        /// </summary>
        private const int IPHeaderByteSize = 4;
        private const int TcpPseudoHeaderByteSize = 12;
        private const int PreSendByteSize = TcpPseudoHeaderByteSize - IPHeaderByteSize;
        private const int TcpHeaderByteSize = 20;
        /// <summary>
        /// Written into every outgoing header and expected in every incoming one.
        /// </summary>
        private const ushort TcpWindowSize = 1460;
        private const int IPHeaderStartIndex = TcpPseudoHeaderByteSize - IPHeaderByteSize;
        private const int DataStartIndex = TcpPseudoHeaderByteSize + TcpHeaderByteSize;
        /// <summary>
        /// Equals the 4-byte address plus the 20-byte TCP header, so fragment 0 carries exactly the
        /// headers and the payload begins with fragment 1.
        /// </summary>
        private const int FragmentSize = 24;
        /// <summary>
        /// Frame numbers are compared through their low three bits only.
        /// </summary>
        private const int FrameMask = 7;

        /// <summary>
        /// Names the party that closed the connection, for logging; Close reports unknown and
        /// subsequent sources as errors.
        /// </summary>
        private enum CloseSource {
            application,
            client,
            server,
            subsystem,
            unknown,
            subsequent,
        }

        private readonly IPTunneling _protocol;
        private readonly IPTunnelEndPoint _destination;
        private readonly IPTunnelHost _host;
        private readonly byte _id;
        private readonly Stream _localStream;
        private readonly bool _isServer;
        private readonly Sender _sender;
        private readonly Receiver _receiver;
        private readonly IPEndPoint _localEndPoint;

        /// <summary>
        /// Set by RemoteAbort; on a client, Redirect turns it into an exception after its worker
        /// ends.
        /// </summary>
        private bool _remoteAbort;
        /// <summary>
        /// 0 while open and 1 once CloseCore has run; it changes only through compare-and-swap.
        /// </summary>
        private int _disposed;


        /// <summary>
        /// Send data to server as acknowledging previously received messages.
        /// </summary>
        private uint _acknowledgmentNumber = 1;

        /// <summary>
        /// Creating the sender and the receiver starts the client keep-alive timer or the server
        /// idle timer.
        /// </summary>
        internal IPTunnelConnection(IPEndPoint localEndPoint, IPTunnelEndPoint destination, byte connection, Stream localStream, bool isServer) {
            _localEndPoint = localEndPoint;
            _destination = destination;
            _host = destination.Host;
            _protocol = _host.Protocol;
            _id = connection;
            _localStream = localStream;
            _isServer = isServer;
            _protocol.RegisterConnection(new ConnectionKey(_host.Destination.Address, connection), this);
            _sender = Sender.Create(this);
            _receiver = Receiver.Create(this);
        }

        /// <summary>
        /// The barrier before the read lets a close made on another thread be seen here.
        /// </summary>
        private bool IsDisposed {
            get {
                Thread.MemoryBarrier();
                return _disposed > 0;
            }
        }

        /// <summary>
        /// Big-endian (network order) writes.
        /// </summary>
        private static void Encode(ushort value, byte[] stream, int offset) {
            stream[offset] = (byte)(value >> 8);
            stream[offset + 1] = (byte)value;
        }

        private static void Encode(uint value, byte[] stream, int offset) {
            stream[offset] = (byte)(value >> 24);
            stream[offset + 1] = (byte)(value >> 16);
            stream[offset + 2] = (byte)(value >> 8);
            stream[offset + 3] = (byte)value;
        }

        /// <summary>
        /// Reads a big-endian 16-bit value; Decode joins two of them into 32 bits.
        /// </summary>
        private static ushort DecodeShort(byte[] stream, int offset) {
            return (ushort)((stream[offset] << 8) | (stream[offset + 1]));
        }

        private static uint Decode(byte[] stream, int offset) {
            return ((uint)DecodeShort(stream, offset) << 16) + DecodeShort(stream, offset + 2);
        }

        /// <summary>
        /// Writes bytes 0–7 only; the rest of the pseudo header is filled for each checksum.
        /// </summary>
        private static void InitializePseudoHeader(byte[] buffer, IPAddress source, IPAddress destination) {
            var sourceBytes = source.GetAddressBytes();
            sourceBytes.CopyTo(buffer, TcpPseudoHeaderByteOffset.SourceAddress);
            var headerBytes = destination.GetAddressBytes();
            headerBytes.CopyTo(buffer, TcpPseudoHeaderByteOffset.DestinationAddress);
        }

        /// <summary>
        /// From RFC 1071, with added conversion from network to platform order.
        /// </summary>
        private static ushort ComputeChecksum(byte[] stream, int length) {
            // One's-complement sum of big-endian 16-bit words over the first length bytes from
            // index 0; an odd last byte counts as the high half of a word.
            var index = 0;
            uint sum = 0;
            while (length > 1) {
                sum += DecodeShort(stream, index);
                index += 2;
                length -= 2;
            }
            if (length > 0) {
                sum += (uint)stream[index] << 8;
            }
            // Folds carries back in; for example 0x12345 becomes 0x2345 + 0x1 = 0x2346.
            while (sum >> 16 > 0)
                sum = (sum & 0xffff) + (sum >> 16);
            // The complement is 0 when the summed data already contains a matching checksum, and
            // the Receiver relies on that.
            var result = (ushort)~sum;
            return result;
        }

        /// <summary>
        /// Fills reserved, protocol and TCP length (header + payload) into bytes 8–11 and sums
        /// bytes 0 up to 32 + dataLength. The Sender zeroes the checksum field first; the Receiver
        /// includes the sent checksum and expects 0. tx is only passed on to the log call.
        /// </summary>
        private ushort ComputeTcpChecksum(byte[] buffer, int dataLength, bool tx = false) {
            buffer[TcpPseudoHeaderByteOffset.Reserved] = 0;
            buffer[TcpPseudoHeaderByteOffset.Protocol] = (byte)_destination.Protocol;
            var tcpLength = (ushort)(dataLength + TcpHeaderByteSize);
            Encode(tcpLength, buffer, TcpPseudoHeaderByteOffset.TcpLength);
            var count = DataStartIndex + dataLength;
            var checksum = ComputeChecksum(buffer, count);
            if (IPTunneling.Verbose) {
                Talk(_host.Destination.Address, Invariant($"TCP Pseudo header: 0x{BitConverter.ToUInt32(buffer, 0):X8} 0x{BitConverter.ToUInt32(buffer, 4):X8} 0x{BitConverter.ToUInt32(buffer, 8):X8}, Checksum: 0x{checksum:X4}"), tx, TraceEventType.Verbose);
            }
            return checksum;
        }

        /// <summary>
        /// Returns the text before the first CRLF within the first 255 bytes, for logging, or
        /// "&lt;binary data&gt;" if a control byte comes first or no CRLF is found. Bytes 0x80–0x9F
        /// count as control characters after the char cast.
        /// </summary>
        private static string GetFirstLine(byte[] buffer, int offset, int length) {
            const string terminator = "\r\n";
            var terminatorLength = terminator.Length;
            var terminatorMatchCount = 0;
            var end = offset + Math.Min(length, 255);
            int index;
            for (index = offset; index < end; index++) {
                var value = buffer[index];
                if (value == terminator[terminatorMatchCount]) {
                    if (++terminatorMatchCount != terminatorLength)
                        continue;
                    // Stepping back to the CR makes the substring end before both terminator
                    // bytes.
                    --index;
                    break;
                }
                if (char.IsControl((char)value))
                    break;            
                terminatorMatchCount = 0;
            }
            return terminatorMatchCount == terminatorLength ? Encoding.UTF8.GetString(buffer, offset, index - offset) : "<binary data>";
        }

        private string Format() {
            return Format(_id);
        }

        /// <returns>
        /// <c>true</c> if the connection was terminated by this call; <c>false</c> when it was terminated before
        /// initiating this call.
        /// </returns>
        private bool CloseCore(CloseSource source, Exception cause = null) {
            // Only the first caller passes the compare-and-swap, so teardown and the Disposed
            // event happen once.
            if (Interlocked.CompareExchange(ref _disposed, 1, 0) == 0) {
                if (Trace) {
                    Log.Talk(cause != null ? TraceEventType.Error : TraceEventType.Verbose, Invariant($"EoT: The {source} closes {this}. {cause?.FullMessage()}"));
                }
                // Disposing the receiver wakes ReceiveAsync, and disposing the sender cancels a
                // pending END wait, so both Redirect workers can finish.
                _receiver.Dispose();
                _sender.Dispose();
                _protocol.UnregisterConnection(new ConnectionKey(_host.Destination.Address, _id));
                // Disposing _localStream would interrupt reading from an NetworkStream which may
                // occur. The following await destroys the NetworkStream if need be.
                _localStream.Close();
                // Raised after the connection is unregistered and the stream is closed.
                Disposed?.Invoke(this, EventArgs.Empty);
                return true;
            }
            return false;
        }

        /// <summary>
        /// On the first close this also sends a close packet to the peer, which CloseCore alone
        /// does not; later calls do nothing.
        /// </summary>
        private void Close(CloseSource closeSource, Exception cause = null) {
            if (CloseCore(closeSource, cause)) {
                switch (closeSource) {
                    case CloseSource.subsequent:
                        // Should not happen, no known test-cases.
                        Talk(_host.Destination.Address, $"Initial close advertised as subsequent one.", false, TraceEventType.Error);
                        break;
                    case CloseSource.unknown:
                        Talk(_host.Destination.Address, $"Experienced unknown close source.", false, TraceEventType.Error);
                        break;
                }
                if (Trace) {
                    Talk(_host.Destination.Address, Invariant($"gets {Format(_id)} closed"), true, TraceEventType.Verbose);
                }
                var packet = new CloseIPTunnelPacket(_protocol.Source, _host.Destination, _id);
                try {
                    _protocol.Send(packet);
                }
                catch (Adapter.FifoException exception) {
                    Talk(_host.Destination.Address, Invariant($"didn't receive the request to close {Format(_id)}. {exception.FullMessage()}"), true, TraceEventType.Error);
                }
            }
        }

        /// <summary>
        /// Runs one direction's loop and always closes the connection afterwards. Timeouts, error
        /// responses and TriaLinkExceptions are rethrown wrapped in a TriaLinkException that names
        /// the direction; IOException is rethrown as it is, and ObjectDisposedException is
        /// swallowed as a subsequent close.
        /// </summary>
        private async Task Redirect(Func<Task> worker, string toVerb, bool serverIsSender) {

            Exception failure = null;

            CloseSource destination, closeSource;
            // serverIsSender tells whether data in this loop flows from server to client; it names
            // the target in error messages and the side recorded as closing.
            if (serverIsSender) {
                destination = CloseSource.client;
                closeSource = CloseSource.server;
            }
            else {
                destination = CloseSource.server;
                closeSource = CloseSource.client;
            }

            try {

                await worker().ConfigureAwait(false);

            }
            catch (Exception exception) when (
                   // Retryable communication problem
                   // suggests network to be faulty, e.g. slow speed or packet loss.
                   // Try again by restarting the process. 
                   exception is TimeoutException
                   || exception is IPTunnelException
                    ) {
                failure = exception;
                throw new TriaLinkException(Invariant($"Failed to {toVerb} data to {destination}."), exception);
            }
            catch (ObjectDisposedException) {
                closeSource = CloseSource.subsequent;
            }
            catch (TriaLinkException exception) {

                // Wrapped again to add the direction, with subsystem as the recorded source.
                closeSource = CloseSource.subsystem;
                failure = exception;
                throw new TriaLinkException(Invariant($"Failed to {toVerb} data to {destination}."), exception);
            }
            catch (IOException exception) {
                failure = exception;
                throw;
            }
            finally {
                // Runs on every exit, including exceptions not caught above, which close with the
                // default source and no cause; a close that already happened elsewhere makes this
                // call a no-op.
                Close(closeSource, failure);
            }

            // Apply any remotely aborted connection which happens through setting an
            // ECONNOBT error on the next ProcessData.
            if (!_isServer) {
                // Reached only when the worker ended normally or hit a disposed object; a client
                // then reports a server abort as a failure.
                Thread.MemoryBarrier();
                if (_remoteAbort) {
                    throw new TriaLinkException(Invariant($"The server aborted {this}."));
                }
            }
        }

        /// <summary>
        /// Formats the id in hex, e.g. id 10 gives "connection 0xA".
        /// </summary>
        private static string Format(byte connection) {
            return Invariant($"connection 0x{connection:X}");
        }

        internal static string FormatConnection(byte connection) {
            return Format(connection);
        }

        internal void ProcessData(DataIPTunnelPacket data) {
            _receiver.ProcessData(data);
        }

        internal bool KeepAlive() {
            return _receiver.KeepAlive();
        }

        internal void ProcessDataResponse(IPTunnelError result, bool isEnd) {
            _sender.ProcessDataResponse(result, isEnd);
        }

        /// <summary>
        /// The flag is set before closing so the check in Redirect sees it; CloseCore is called
        /// directly, so no close packet goes back.
        /// </summary>
        internal void RemoteAbort() {
            _remoteAbort = true;
            Thread.MemoryBarrier();
            CloseCore(_isServer ? CloseSource.client : CloseSource.server);
        }

        /// <summary>
        /// Both directions run concurrently, and the task completes when both loops have ended.
        /// </summary>
        public Task RedirectAsync() {
            return Task.WhenAll(Redirect(_sender.SendAsync, "send", _isServer), Redirect(_receiver.ReceiveAsync, "return", !_isServer));
        }

        /// <summary>
        /// Closes at the application's request and sends a close packet to the peer.
        /// </summary>
        public void Abort() {
            Close(CloseSource.application);
        }

        /// <summary>
        /// Raised once, from CloseCore, on whichever thread closes the connection first.
        /// </summary>
        public event EventHandler Disposed;

        public override string ToString() {
            return $"{Format()} with {_host}";
        }
    }
}
