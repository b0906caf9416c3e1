using System;
using Melbenex.Kithara.Memory;
using Melbenex.TriaLink;
using Melbenex.TriaLink.Adapter.Pci.Native;

namespace Melbenex.TriaLink.Adapter.Pci {

	/// <summary>Represents the TX-FIFO of a Tria-Link card</summary>
	internal sealed class TxFifo : Fifo, ITxFifo {
		/// <summary>
		/// Number of extra rereads of the tail while the FIFO is full before FifoFull is thrown;
		/// there is no delay between them.
		/// </summary>
		const int RetryCount = 20;

		/// <summary>Lock to protect enqueue routines.</summary>
		private readonly object _enqueueLock = new object();

		/// <summary>Initializes a new instance of the <see cref="TxFifo"/> class.</summary>
		/// <param name="memory"></param>
		/// <param name="offset">The address in <paramref name="memory"/> at which the Fifo starts..</param>
		/// <param name="size">The size of the FIFO, in bytes. Note that this size is reduced by a small constant in order to obtain
		/// <see cref="Fifo.NetSize"/>.</param>
		public TxFifo(PhysicalMemory memory, uint offset, uint size) : base(memory, offset, size) { }

		/// <summary>
		/// Enqueues a packages for sending.
		/// </summary>
		/// <param name="packet">The Tria-Link packet.</param>
		/// <exception cref="ArgumentNullException">packet is a null reference.</exception>
		/// <exception cref="FifoException"><see cref="FifoException.ErrorCode.FifoFull"/> or <see cref="FifoException.ErrorCode.Software"/></exception>
		public void Enqueue(TamValue32[] packet) {
			// Serializes producers within this process; the hardware advances the tail on its own.
			lock (_enqueueLock) {
				var newHead = Head;
				var tail = Tail;
				uint nextAddress;
				// The head wraps to zero after the last packet slot. The queue counts as full when
				// the next head would equal the tail, so one slot always stays empty.
				if (newHead == LastPacketAddress)
					nextAddress = 0;
				else
					nextAddress = newHead + FifoIncrement;

				var i = 0;
				while (nextAddress == tail) {
					tail = Tail;
					if (i++ == RetryCount)
						throw new FifoException(this, FifoException.ErrorCode.FifoFull);
				}
				// The packet must hold at least 8 words, and only the first 8 are written.
				for (var j = 0; j < WordsPerPacket; ++j) {
					this[newHead] = packet[j].AsUInt32;
					newHead += 4;
				}
				// The head is published only after the whole packet has been written, so the card
				// never reads a partly written packet.
				Head = nextAddress;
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
	}
}
