/*
 * Transmit FIFO over PCI memory that caches its head: writes go to the cache and the base head,
 * reads return the cache, seeded from the base by Initialize.
 */
using System.Threading;

namespace Melbenex.TriaLink.Adapter.Pci.Native {
	internal sealed class TxPciFifo : TxFifo {
		private uint _head;

		public TxPciFifo(TriaLinkPciAdapter adapter, NativeMemory pciMemory, uint offset, uint size)
			: base(adapter, pciMemory, offset, size) { }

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
