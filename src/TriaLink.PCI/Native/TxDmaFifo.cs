/*
 * Two FIFO variants keep packet storage and pointers in the DMA memory passed to the base class,
 * and also copy each new head value into one word of a second memory. Each tail read starts with a
 * full memory barrier.
 */
using System;
using System.Threading;

namespace Melbenex.TriaLink.Adapter.Pci.Native {
	sealed class TxDmaFifo : TxFifo {
		readonly NativeMemory _dpram;
		readonly uint _headOffset;
		public TxDmaFifo(NativeMemory memory, uint headOffset, NativeMemory dmaMemory, uint offset, uint size) : base(dmaMemory, offset, size) {
			_dpram = memory;
			_headOffset = headOffset;
		}

		protected override uint Head {
			set {
				base.Head = value;
				Thread.MemoryBarrier();
				// The barrier makes sure the head store and any stores made before it, such as
				// packet words, happen before this copy. _headOffset is a word index, because the
				// NativeMemory indexer addresses words, not bytes.
				_dpram[_headOffset] = value;
			}
		}

		protected override uint Tail {
			get {
				Thread.MemoryBarrier();
				return base.Tail;
			}
		}
	}

	sealed class SdramDmaFifo : SdramFifo {
		readonly NativeMemory _dpram;
		readonly uint _headOffset;
		public SdramDmaFifo(NativeMemory dataFifoMemory, uint headOffset, NativeMemory dmaMemory, uint dataFifoOffset, TxFifo addressFifo) : base(dmaMemory, dataFifoOffset, addressFifo) {
			_dpram = dataFifoMemory ?? throw new ArgumentNullException(nameof(dataFifoMemory));
			_headOffset = headOffset;
		}

		protected override uint Tail {
			get {
				Thread.MemoryBarrier();
				return base.Tail;
			}
		}

		protected override uint Head {
			set {
				base.Head = value;
				Thread.MemoryBarrier();
				_dpram[_headOffset] = value;
			}
		}
	}
}
