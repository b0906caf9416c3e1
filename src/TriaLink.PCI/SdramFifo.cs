using System;
using System.Globalization;
using System.Threading;
using Melbenex.Kithara.Memory;

namespace Melbenex.TriaLink.Adapter.Pci {
	/// <summary>
	/// Feeds packets into the SDRAM of a Tria-Link PCI card reached through the Kithara driver: each packet goes
	/// into the data ring, and its SDRAM address into the address ring at the same slot.
	/// </summary>
	internal sealed class SdramFifo : Fifo, ISdramTxFifo {

		private const int RetryCount = 2000;

		private readonly TxFifo _addressFifo;
		private readonly object _enqueueLock = new object();

		/// <param name="dataFifoMemory">The card memory.</param>
		/// <param name="dataFifoOffset">The byte address of the data ring.</param>
		/// <param name="addressFifo">The address ring; the data ring has its size.</param>
		public SdramFifo(PhysicalMemory dataFifoMemory, uint dataFifoOffset, TxFifo addressFifo)
			: base(dataFifoMemory, dataFifoOffset, (addressFifo ?? throw new ArgumentNullException(nameof(addressFifo))).Size) {
			_addressFifo = addressFifo;
		}

		private uint WaitForSlot(uint head, ref uint tail) {
			var nextHead = head == LastPacketAddress ? 0 : head + FifoIncrement;
			var retry = 0;
			// One slot always stays empty, so full and empty differ.
			while (nextHead == tail) {
				tail = Tail;
				Thread.Sleep(0);
				if (retry++ == RetryCount)
					throw new FifoException(this, FifoException.ErrorCode.FifoFull);
			}
			return nextHead;
		}

		private void Put(uint head, uint packetAddress, TamValue32[] packet) {
			if (packet == null)
				throw new ArgumentNullException(nameof(packet));
			if (packet.Length < WordsPerPacket)
				throw new ArgumentOutOfRangeException(nameof(packet), string.Format(CultureInfo.InvariantCulture, "Packet must have {0} words.", WordsPerPacket));
			// The address goes in before the data, so the card never sees a slot without its address.
			_addressFifo[head] = packetAddress;
			for (uint i = 0; i < WordsPerPacket; i++)
				this[head + (i << BytePerWordShift)] = packet[i].AsUInt32;
		}

		public void Enqueue(uint packetAddress, TamValue32[] packet) {
			lock (_enqueueLock) {
				var head = Head;
				var tail = Tail;
				var nextHead = WaitForSlot(head, ref tail);
				Put(head, packetAddress, packet);
				Head = nextHead;
			}
		}

		public void Enqueue(uint packetBaseAddress, TamValue32[][] packets) {
			if (packets == null)
				throw new ArgumentNullException(nameof(packets));
			lock (_enqueueLock) {
				var head = Head;
				var tail = Tail;
				for (uint j = 0; j < packets.Length; j++) {
					var nextHead = WaitForSlot(head, ref tail);
					Put(head, packetBaseAddress + j, packets[j]);
					head = nextHead;
				}
				Head = head;
			}
		}

		[Obsolete(Native.SdramFifo.PacketCapacityDeprecation, true)]
		uint ISdramTxFifo.PacketCapacity {
			get { throw new NotSupportedException(Deprecation.Prolog + Native.SdramFifo.PacketCapacityDeprecation); }
		}
	}
}
