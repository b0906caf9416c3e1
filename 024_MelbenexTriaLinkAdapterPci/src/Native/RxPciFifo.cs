/*
 * Receive FIFO over PCI memory whose head is read twice until both reads agree; Initialize
 * discards pending entries by moving the tail to the head until they stay equal or one second
 * passes.
 */
using System;
using System.Diagnostics;

namespace Melbenex.TriaLink.Adapter.Pci.Native {
	internal sealed class RxPciFifo : RxFifo {
		private static readonly TimeSpan FlushTimeout = TimeSpan.FromSeconds(1.0);

		public RxPciFifo(TriaLinkPciAdapter adapter, NativeMemory memory, uint offset, uint size, InterruptStatus interrupt)
			: base(adapter, memory, offset, size, interrupt) { }

		/// <summary>
		/// Spins without limit while two reads of Head differ.
		/// </summary>
		protected override uint SaveGetHead() {
			while (true) {
				var head1 = Head;
				var head2 = Head;
				if (head1 == head2)
					return head1;
			}
		}

		protected internal override void Initialize() {
			uint head;
			try {
				head = Head;
			} catch (FifoException exception) {
				Melbenex.Diagnostics.Log.Complain(exception);
				head = 0;
			}
			var unsafeTail = UnsafeTail;
			var stopwatch = Stopwatch.StartNew();
			while (head != unsafeTail && stopwatch.Elapsed < FlushTimeout) {
				Tail = head;
				// Rechecks ten times while head equals tail; any difference repeats the outer
				// loop.
				for (var i = 0; i < 10; i++) {
					try {
						head = Head;
					} catch (FifoException exception) {
						Melbenex.Diagnostics.Log.Complain(exception);
						head = 0;
					}
					unsafeTail = UnsafeTail;
					if (head != unsafeTail)
						break;
				}
			}
		}
	}
}
