namespace Melbenex.TriaLink.Adapter.Pci.Native {
	/// <summary>
	/// Receives packets from a ring in the dual-port RAM of the card.
	/// </summary>
	internal sealed class RxDpramFifo : RxFifo {
		public RxDpramFifo(TriaLinkPciAdapter adapter, NativeMemory memory, uint offset, uint size, InterruptStatus interrupt)
			: base(adapter, memory, offset, size, interrupt) { }

		/// <summary>
		/// The card may be writing the head while it is read, so it is read until two reads agree.
		/// </summary>
		protected override uint SaveGetHead() {
			while (true) {
				var head1 = Head;
				var head2 = Head;
				if (head1 == head2)
					return head1;
			}
		}
	}
}
