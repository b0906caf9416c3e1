/*
 * Simulates a packet ring as one queue of 32-bit words, eight per packet, serving both transmit
 * and receive sides. Enqueue appends words under a lock and then raises PacketsReceived, while
 * Dequeue and Flush remove eight words at a time through one reusable lazy query.
 */
using System.Diagnostics.CodeAnalysis;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Melbenex.TriaLink.Adapter.Simulation {
	sealed class SimulatedFifo : ITxFifo, IRxFifo {

		const int WORDS_PER_PACKET = 8;

		static readonly IEnumerable<int> WordIterator = Enumerable.Range(0, WORDS_PER_PACKET);

		readonly Queue<TamValue32> _memory;
		readonly IEnumerable<TamValue32> _packetIterator;

		public int Capacity { get; }

		public SimulatedFifo(int capacity) {
			Capacity = capacity;
			_memory = new Queue<TamValue32>(Capacity * WORDS_PER_PACKET);
			// The query is lazy, so each ToArray call dequeues the next eight words again, giving
			// a new packet per Dequeue call.
			_packetIterator = WordIterator.Select(_ => _memory.Dequeue());
		}

		#region Fifo Access

		private void EnqueueCore(TamValue32[] packet) {
			lock (FifoLock) {
				for (int i = 0; i < packet.Length; i++) {
					_memory.Enqueue(packet[i]);
				}
			}
		}

		#region TxFifo, RxFifo, Fifo

		private object FifoLock {
			get { return _packetIterator; }
		}

		public event EventHandler PacketsReceived;

		public bool NotificationSupported {
			get { return true; }
		}

		TriaLinkOrderingBias IRxFifo.OrderingBias {
			get { return TriaLinkOrderingBias.Monotonic; }
		}

		public TamValue32[] Dequeue() {
			lock (FifoLock) {
				// An empty queue yields null rather than an empty array.
				return (_memory.Count == 0) ? null : _packetIterator.ToArray();
			}
		}

		public TamValue32[][] Flush() {
			lock (FifoLock) {
				// Monitor locks are reentrant, so each nested Dequeue takes the same lock again;
				// 17 queued words flush as 2 packets and leave one word.
				return (
					from i in Enumerable.Range(0, _memory.Count / WORDS_PER_PACKET)
					select Dequeue()
				).ToArray();
			}
		}

		public void Clear() {
			lock (FifoLock) {
				_memory.Clear();
			}
		}

		public void Enqueue(TamValue32[] packet) {
			if (packet == null)
				throw new ArgumentNullException("packet");
			if (packet.Length != WORDS_PER_PACKET)
				throw new ArgumentException("Expected " + WORDS_PER_PACKET + " words in packet", "packet");

			EnqueueCore(packet);
			// The event is raised outside the lock, using a local copy of the delegate.
			var packetsReceived = PacketsReceived;
			if (packetsReceived != null)
				packetsReceived(this, EventArgs.Empty);
		}

		public void Enqueue(TamValue32[][] packets, int length) {
			if (packets == null)
				throw new ArgumentNullException("packets");
			if (length > packets.Length)
				throw new ArgumentOutOfRangeException("length");

			// One lock around the batch keeps its packets contiguous, and EnqueueCore re-enters
			// that lock for each packet.
			lock (FifoLock) {
				for (int i = 0; i < length; i++) {
					TamValue32[] packet = packets[i];
					EnqueueCore(packet);
				}
			}
			var packetsReceived = PacketsReceived;
			if (packetsReceived != null)
				packetsReceived(this, EventArgs.Empty);
		}

		public bool IsFull {
			get { return _memory.Count >= (Capacity * WORDS_PER_PACKET); }
		}

		/// <summary>
		/// This counts queued words, not packets.
		/// </summary>
		public int Count {
			get { return _memory.Count; }
		}

		#endregion

		#endregion
	}
}
