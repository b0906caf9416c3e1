using System.Threading;

namespace Melbenex.TriaLink.Adapter.Pci.Native {
	/// <summary>
	/// Receives packets from a ring that the card writes into DMA memory; the tail is also written to the
	/// dual-port RAM so that the card sees the space freed, as <see cref="TxDmaFifo"/> does with the head.
	/// </summary>
	sealed class RxDmaFifo : RxFifo {
		readonly NativeMemory _dpram;
		readonly uint _tailOffset;

		public RxDmaFifo(TriaLinkPciAdapter adapter, NativeMemory memory, uint tailOffset, NativeMemory dmaMemory, uint offset, uint size, InterruptStatus interrupt)
			: base(adapter, dmaMemory, offset, size, interrupt) {
			_dpram = memory;
			_tailOffset = tailOffset;
		}

		protected override uint Head {
			get {
				// The barrier keeps the head read from moving ahead of earlier memory accesses.
				Thread.MemoryBarrier();
				return base.Head;
			}
		}

		protected override uint Tail {
			set {
				base.Tail = value;
				// The packets are read before the card sees the mirrored tail.
				Thread.MemoryBarrier();
				_dpram[_tailOffset] = value;
			}
		}
	}
}
