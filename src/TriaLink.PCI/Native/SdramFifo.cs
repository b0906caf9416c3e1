using System;
using System.Globalization;
using System.Threading;
using Melbenex.TriaLink;

namespace Melbenex.TriaLink.Adapter.Pci.Native {

	/// <summary>
	/// Transmit ring whose data words live in one memory area and whose per-packet target addresses
	/// go into a companion TxFifo of the same size at the same head offset.
	/// </summary>
	internal class SdramFifo : Fifo, ISdramTxFifo {
		#region constructors

		public SdramFifo(NativeMemory dataFifoMemory, uint dataFifoOffset, TxFifo addressFifo)
			: base(dataFifoMemory, dataFifoOffset, addressFifo.Size) {
			// Dereferenced already in the base call to read Size, so a null argument fails there
			// before this check.
			if (addressFifo == null) {
				throw new ArgumentNullException("addressFifo");
			}
			_addressFifo = addressFifo;
		}
		#endregion constructors


		#region SDRAM FIFO

		private const int RetryCount = 2000;
		internal const string PacketCapacityDeprecation = "Use the PacketCapacity property of the TableFeedersDevice.";
		internal ITxFifo AddressFifo { get { return _addressFifo; } }
		private readonly TxFifo _addressFifo;

		#endregion


		#region private

		/// <summary>Prevent concurrent accesses to the fifo.</summary>
		private readonly object _enqueueLock = new object();

		#endregion private


		#region public

		/// <summary>Enqueue a packet to the IO FIFO.</summary>
		/// <param name="packetAddress">
		/// SDRAM packet will be copied to TAM at this packet address.
		/// The packet address has lower priority than the values coming
		/// from an axis encoder.
		/// </param>
		/// <param name="packet">
		/// IO-packet. One or more writes or a single command.
		/// </param>
		public void Enqueue(uint packetAddress, TamValue32[] packet) {
			if (packet == null) {
				throw new ArgumentNullException("packet");
			}
			if (packet.Length < 8) {
				throw new ArgumentOutOfRangeException("packet", String.Format(CultureInfo.InvariantCulture, "Packet must have {0} words.", 8u));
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
				// Full when advancing would make head equal tail; one slot always stays empty so
				// full and empty differ. Gives up after 2000 polls.
				while (nextHead == tail) {
					tail = Tail;
					// Yields the time slice so the consumer side can move Tail.
					Thread.Sleep(0);
					if (retry++ == RetryCount) {
						throw new FifoException(this, FifoException.ErrorCode.FifoFull);
					}
				}
				// The address goes in before the data and Head is published last, so the card
				// never sees a slot without its address.
				_addressFifo[head] = packetAddress;
				int i = 0;
				for (; i < 8; i++) {
					this[head] = packet[i].AsUInt32;
					head += 4;
				}
				Head = nextHead;
			}
		}

		/// <summary>Enqueue one or more packets to the IO FIFO.</summary>
		public void Enqueue(uint packetBaseAddress, TamValue32[][] packets) {
			if (packets == null) {
				throw new ArgumentNullException("packets");
			}
			int length = packets.Length;
			lock (_enqueueLock) {
				uint head = Head;
				uint tail = Tail;
				// Head is updated in 0.75 high watermark.
				int updateCount = (int)(NetSize * 0.75 / 32);
				int updateIdx = 0;
				for (uint j = 0; j < length; j++) {
					uint nextHead;
					if (head == LastPacketAddress) {
						nextHead = 0;
					} else {
						nextHead = head + 32;
					}
					int count = 0;
					// No Sleep here, unlike the single-packet Enqueue, so the 2000 retries spin.
					while (nextHead == tail) {
						tail = Tail;
						if (count++ == RetryCount) {
							throw new FifoException(this, FifoException.ErrorCode.FifoFull);
						}
					}
					// Packet j targets packetBaseAddress + j.
					_addressFifo[head] = packetBaseAddress + j; // store packet address base + offset.

					var packet = packets[j];
					// Validated after the address is written; a bad packet throws with earlier
					// packets already in the ring but maybe not published through Head.
					if (packet == null) {
						throw new ArgumentNullException("packets", "Each packet must be instantiated.");
					}
					if (packet.Length < 8) {
						throw new ArgumentOutOfRangeException("packets", String.Format(CultureInfo.InvariantCulture, "Each packet must have {0} words.", 8u));
					}

					// copy IO packet
					int i = 0;
					for (; i < 8; i++) {
						this[head] = packet[i].AsUInt32;
						head += 4;
					}

					if (updateIdx >= updateCount) {
						Head = nextHead;
						updateIdx = 0;
					} else {
						updateIdx++;
					}

					head = nextHead;
				}
				// Publishes whatever remains since the last intermediate update.
				Head = head;
			}
		}

		[Obsolete(PacketCapacityDeprecation, true)]
		uint ISdramTxFifo.PacketCapacity {
			get { throw new NotSupportedException(Deprecation.Prolog + PacketCapacityDeprecation); }
		}
		#endregion public
	}
}
