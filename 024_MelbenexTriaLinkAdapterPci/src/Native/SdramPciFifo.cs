/*
 * SDRAM FIFO over PCI that caches its head locally: writes update the cache and the base head,
 * reads return only the cache, which Initialize seeds from the base.
 */
using System.Threading;

namespace Melbenex.TriaLink.Adapter.Pci.Native {
	internal class SdramPciFifo : SdramFifo {

		private uint _head;

		public SdramPciFifo(TriaLinkPciAdapter adapter, NativeMemory memory, uint dataFifoOffset, TxFifo addressMemory) : base(adapter, memory, dataFifoOffset, addressMemory) { }

		protected override uint Head {
			get {
				Thread.MemoryBarrier();
				return _head;
			}
			set {
				_head = value;
				base.Head = value;
				Thread.MemoryBarrier();
			}
		}

		protected internal override void Initialize() {
			base.Initialize();
			_head = base.Head;
			Thread.MemoryBarrier();
		}

	}
}
