namespace Melbenex.TriaLink.Packets {
	using System;
	using System.Collections;
	using System.Collections.Generic;
	using System.Threading;
	using Melbenex.Diagnostics;
	using Melbenex.Threading;

	/// <summary>
	/// Buffers the packets of a subscription between the Tria-Link receive thread (the
	/// <see cref="IPacketReceiver"/> side) and the client (the <see cref="IPacketSender"/> side).
	/// </summary>
	/// <remarks>
	/// <para>The buffer holds at most <c>blocksCapacity</c> packets. When it is full, the oldest packet
	/// is dropped so that the buffer always holds the newest data.</para>
	/// <para>Packets that arrive out of order are put back in order by their timestamp, looking back
	/// over a limited number of packets (the out-of-order horizon).</para>
	/// <para><see cref="PacketsAvailable"/> is raised when <see cref="DequeueChunkSize"/> packets are
	/// available, or, with a timeout, when packets have been waiting for the timeout. A packet channel
	/// listener, if given, raises the event on its own thread.</para>
	/// </remarks>
	internal sealed class PacketBuffer : IPacketSender, IPacketReceiver {

		/// <summary>
		/// The default timeout: the longest time that available packets wait for notification.
		/// </summary>
		public static readonly TimeSpan DefaultTimeout = TimeSpan.FromMilliseconds(100);

		private readonly object _lock = new object();
		private readonly TamValue32[][] _ring;
		private readonly bool _isLossTolerant;
		private readonly int _maxReorder;
		private readonly int _horizon;
		private readonly SimpleSynchronizationContext _packetChannelListener;
		private Timer _timer;
		private int _head;
		private int _count;
		/// <summary>
		/// The number of packets that ever left the front of the buffer; enumerators use it to stay
		/// on the same packets while others are dequeued.
		/// </summary>
		private long _removed;
		private Timestamp? _lastRemovedTimestamp;
		private bool _enqueueEnabled = true;
		private bool _notificationPending;
		private bool _overflowReported;
		private bool _disposed;

		/// <summary>
		/// Creates a buffer for cyclic data.
		/// </summary>
		/// <param name="timeout">The longest time that available packets wait for notification; -1 ms for none.</param>
		/// <param name="framesPerPacket">How many packets are dequeued at once, and are available before notification.</param>
		/// <param name="blocksCapacity">The maximal number of buffered packets.</param>
		/// <param name="sortOne">Whether a packet may swap places with the one received before it.</param>
		/// <param name="packetTimeIncrement">The time between two packets in link ticks, or 0 if unknown.</param>
		/// <param name="horizon">How far back in link ticks a late packet is put in order, or 0.</param>
		public PacketBuffer(TimeSpan timeout, int framesPerPacket, int blocksCapacity, bool sortOne, int packetTimeIncrement, int horizon)
			: this(timeout, framesPerPacket, blocksCapacity, false, null) {
			if (sortOne) {
				_maxReorder = 1;
			} else if (horizon > 0) {
				_horizon = horizon;
				// Example: a horizon of 40 ticks and packets every 10 ticks reorder up to 4 packets.
				_maxReorder = packetTimeIncrement > 0 ? Math.Max(1, horizon / packetTimeIncrement) : horizon;
			}
		}

		/// <summary>
		/// Creates a buffer for sporadic data.
		/// </summary>
		/// <param name="timeout">The longest time that available packets wait for notification; -1 ms for none.</param>
		/// <param name="framesPerPacket">How many packets are dequeued at once, and are available before notification.</param>
		/// <param name="blocksCapacity">The maximal number of buffered packets.</param>
		/// <param name="isLossTolerant">Whether dropping packets on overflow is expected, so it is not reported.</param>
		/// <param name="packetChannelListener">The thread that raises <see cref="PacketsAvailable"/>, or <c>null</c> for the receiving thread.</param>
		public PacketBuffer(TimeSpan timeout, int framesPerPacket, int blocksCapacity, bool isLossTolerant, SimpleSynchronizationContext packetChannelListener) {
			Timeout = timeout;
			HasTimeout = timeout >= TimeSpan.Zero;
			TimeoutEnabled = HasTimeout;
			DequeueChunkSize = framesPerPacket > 0 ? framesPerPacket : int.MaxValue;
			_ring = new TamValue32[Math.Max(1, blocksCapacity)][];
			_isLossTolerant = isLossTolerant;
			_packetChannelListener = packetChannelListener;
			_packetChannelListener?.OperationStarted();
		}

		/// <inheritdoc/>
		public event EventHandler PacketsAvailable;

		/// <inheritdoc/>
		public int AvailableCount {
			get {
				lock (_lock)
					return _count;
			}
		}

		/// <summary>
		/// Gets the maximal number of buffered packets.
		/// </summary>
		public int Capacity => _ring.Length;

		/// <inheritdoc/>
		public int DequeueChunkSize { get; }

		/// <inheritdoc/>
		public bool EnqueueEnabled {
			get {
				lock (_lock)
					return _enqueueEnabled;
			}
			set {
				lock (_lock) {
					// Enabling again drops what was buffered before.
					if (value && !_enqueueEnabled) {
						RemoveFront(_count);
						_lastRemovedTimestamp = null;
					}
					_enqueueEnabled = value;
				}
			}
		}

		/// <inheritdoc/>
		public TimeSpan Timeout { get; }

		/// <inheritdoc/>
		public bool TimeoutEnabled { get; set; }

		/// <inheritdoc/>
		public bool HasTimeout { get; }

		/// <inheritdoc/>
		public TamValue32[] Peek {
			get {
				lock (_lock)
					return _count > 0 ? _ring[_head] : null;
			}
		}

		/// <summary>
		/// Buffers a packet.
		/// </summary>
		public PacketRejections Receive(TamValue32[] packet) {
			if (packet == null)
				throw new ArgumentNullException(nameof(packet));
			bool notify;
			lock (_lock) {
				if (_disposed || !_enqueueEnabled)
					return PacketRejections.BufferDisabled;
				var timestamp = packet.Length > 2 ? packet.Timestamp() : (Timestamp?)null;
				// A packet older than one that already left the buffer, by no more than the horizon,
				// cannot be put in order any more. A larger step back is a restarted clock.
				if (_horizon > 0 && timestamp.HasValue && _lastRemovedTimestamp.HasValue && timestamp.Value < _lastRemovedTimestamp.Value
					&& _lastRemovedTimestamp.Value - timestamp.Value <= _horizon)
					return PacketRejections.TooLate;
				if (_count == _ring.Length) {
					if (!_isLossTolerant && !_overflowReported) {
						_overflowReported = true;
						Log.Warn("Tria-Link: subscription buffer overflow; the oldest packets are dropped.");
					}
					RemoveFront(1);
				}
				var index = Position(_count);
				_ring[index] = packet;
				_count++;
				if (_maxReorder > 0 && timestamp.HasValue) {
					// Moves the packet back past newer packets, at most the reorder horizon.
					for (var i = _count - 1; i > 0 && _count - 1 - i < _maxReorder; i--) {
						var current = Position(i);
						var previous = Position(i - 1);
						var previousPacket = _ring[previous];
						if (previousPacket.Length <= 2 || !(previousPacket.Timestamp() > timestamp.Value))
							break;
						_ring[previous] = _ring[current];
						_ring[current] = previousPacket;
					}
				}
				notify = _count >= DequeueChunkSize;
				if (!notify && TimeoutEnabled && HasTimeout && !_notificationPending) {
					// The first packet of a partial chunk starts the timeout.
					_notificationPending = true;
					StartTimer();
				}
			}
			if (notify)
				Notify();
			return PacketRejections.None;
		}

		/// <inheritdoc/>
		public TamValue32[] DequeueSingle() {
			lock (_lock) {
				if (_count == 0)
					return null;
				var packet = _ring[_head];
				RemoveFront(1);
				return packet;
			}
		}

		/// <inheritdoc/>
		public TamValue32[][] Dequeue() => Dequeue(DequeueChunkSize);

		/// <inheritdoc/>
		public TamValue32[][] Dequeue(int maxCount) {
			if (maxCount < 0)
				throw new ArgumentOutOfRangeException(nameof(maxCount), maxCount, "The count must not be negative.");
			lock (_lock) {
				var count = Math.Min(maxCount, _count);
				var result = new TamValue32[count][];
				for (var i = 0; i < count; i++)
					result[i] = _ring[Position(i)];
				RemoveFront(count);
				return result;
			}
		}

		/// <inheritdoc/>
		public int Skip(int count) {
			if (count < 0)
				throw new ArgumentOutOfRangeException(nameof(count), count, "The count must not be negative.");
			lock (_lock) {
				var skipped = Math.Min(count, _count);
				RemoveFront(skipped);
				return skipped;
			}
		}

		/// <summary>
		/// Enumerates the buffered packets from the oldest on, without dequeuing them. Packets that
		/// are dequeued meanwhile are passed over, packets received meanwhile are included.
		/// </summary>
		public IEnumerator<TamValue32[]> GetEnumerator() {
			long next;
			lock (_lock)
				next = _removed;
			for (;;) {
				TamValue32[] packet;
				lock (_lock) {
					if (next < _removed)
						next = _removed;
					var offset = next - _removed;
					if (offset >= _count)
						yield break;
					packet = _ring[Position((int)offset)];
				}
				next++;
				yield return packet;
			}
		}

		IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();

		/// <summary>
		/// Stops receiving and notification; the buffered packets stay readable (an ended acquisition reads them).
		/// </summary>
		public void Dispose() {
			Timer timer;
			lock (_lock) {
				if (_disposed)
					return;
				_disposed = true;
				_enqueueEnabled = false;
				timer = _timer;
				_timer = null;
			}
			timer?.Dispose();
			PacketsAvailable = null;
			_packetChannelListener?.OperationCompleted();
		}

		private int Position(int offset) {
			var index = _head + offset;
			return index >= _ring.Length ? index - _ring.Length : index;
		}

		/// <summary>Must be called under the lock.</summary>
		private void RemoveFront(int count) {
			for (var i = 0; i < count; i++) {
				var packet = _ring[_head];
				if (packet != null && packet.Length > 2)
					_lastRemovedTimestamp = packet.Timestamp();
				_ring[_head] = null;
				_head = _head + 1 == _ring.Length ? 0 : _head + 1;
			}
			_count -= count;
			_removed += count;
			if (_count == 0)
				_overflowReported = false;
		}

		/// <summary>Must be called under the lock.</summary>
		private void StartTimer() {
			var due = (long)Timeout.TotalMilliseconds;
			if (_timer == null)
				_timer = new Timer(OnTimeout, null, due, System.Threading.Timeout.Infinite);
			else
				_timer.Change(due, System.Threading.Timeout.Infinite);
		}

		private void OnTimeout(object state) {
			bool notify;
			lock (_lock)
				notify = !_disposed && _notificationPending && _count > 0;
			if (notify)
				Notify();
		}

		private void Notify() {
			lock (_lock)
				_notificationPending = false;
			if (_packetChannelListener != null)
				_packetChannelListener.Post(_ => RaisePacketsAvailable(), null);
			else
				RaisePacketsAvailable();
		}

		private void RaisePacketsAvailable() {
			if (!_disposed)
				PacketsAvailable?.Invoke(this, EventArgs.Empty);
		}
	}
}
