using System;
using Melbenex.TriaLink;

namespace Melbenex.TriaLink.Adapter.Pci.Native {
	/// <summary>
	/// Transmit packet ring in DPRAM; one slot stays free to tell full from empty.
	/// </summary>
	internal class TxFifo : Fifo, ITxFifo {
		public TxFifo(NativeMemory memory, uint offset, uint size)
			: base(memory, offset, size) {
		}
		#region SDRAM FIFO

		private const int RetryCount = 20;

		#endregion

		#region private

		/// <summary>Prevent concurrent accesses to the fifo.</summary>
		private readonly object _enqueueLock = new object();

		#endregion private

		#region public

		/// <summary>Enqueue a packet to the IO FIFO.</summary>
		/// <param name="packet">
		/// IO-packet. One or more writes or a single command.
		/// </param>
		public void Enqueue(TamValue32[] packet) {
			// Packet length is not checked; fewer than 8 words throws IndexOutOfRangeException
			// after the ring was partly written.
			if (packet == null) {
				throw new ArgumentNullException("packet");
			}
			lock (_enqueueLock) {
				uint head = Head;
				uint tail = Tail;
				uint nextHead;
				if (head == LastPacketAddress) {
					nextHead = 0;
				} else {
					nextHead = head + 32;
				}
				int retry = 0;
				// Only 20 polls without yielding before FifoFull is thrown.
				while (nextHead == tail) {
					tail = Tail;
					if (retry++ == RetryCount) {
						throw new FifoException(this, FifoException.ErrorCode.FifoFull);
					}
				}
				int i = 0;
				for (; i < 8; i++) {
					this[head] = packet[i].AsUInt32;
					head += 4;
				}
				// Head is published after all 8 words are written, so the consumer never reads a
				// half-written packet.
				Head = nextHead;
			}
		}

		/// <summary>Enqueues the first <paramref name="length"/> packets one after the other.</summary>
		public void Enqueue(TamValue32[][] packets, int length) {
			if (packets == null) {
				throw new ArgumentNullException("packets");
			}
			for (var i = 0; i < length; i++) {
				Enqueue(packets[i]);
			}
		}
		#endregion public
	}
}
