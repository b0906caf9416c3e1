/*
 * Reads fixed eight-word packets from a ring by comparing Head with Tail and advancing Tail in
 * 32-byte slots that wrap to zero after LastPacketAddress. Head equal to Tail means empty. The
 * first PacketsReceived subscriber registers OnInterrupt with the adapter, and removing the last
 * one unregisters it.
 */
using System;
using Melbenex.TriaLink;

namespace Melbenex.TriaLink.Adapter.Pci.Native {

	internal abstract class RxFifo : Fifo, IRxFifo {
		//constructor    

		public RxFifo(TriaLinkPciAdapter adapter, NativeMemory memory, uint offset, uint size, InterruptStatus interrupt)
			: base(memory, offset, size) {
			_adapter = adapter;
			// Without adapter interrupts the FIFO keeps None, so NotificationSupported is false
			// and subscribing never calls the adapter, whose registration would throw.
			_interrupt = adapter.SupportsInterrupts ? interrupt : InterruptStatus.None;
		}
		#region private

		private InterruptStatus _interrupt;
		private EventHandler _packetsReceived;
		private readonly TriaLinkPciAdapter _adapter;

		/// <remarks>
		/// The result hasn't to be exact, only needs to be thread save.
		/// </remarks>
		protected virtual uint SaveGetHead() {
			return Head;
		}

		internal bool OnInterrupt() {
			// Copied to a local so a concurrent remove cannot null the delegate between the check
			// and the call; the result tells the adapter whether to re-enable this interrupt.
			EventHandler doPacketsReceived = _packetsReceived;
			bool result;
			if (doPacketsReceived != null) {
				doPacketsReceived(this, EventArgs.Empty);
				result = true;
			} else {
				result = false;
			}
			return result;
		}
		#endregion private


		#region public

		public event EventHandler PacketsReceived {
			add {
				// Evaluated before adding, so only the first subscriber registers the interrupt
				// handler.
				var newRegistration = NotificationSupported && _packetsReceived == null;
				_packetsReceived += value;
				if (newRegistration) {
					_adapter.RegisterInterruptHandler(_interrupt, OnInterrupt);
				}
			}
			remove {
				var lastRegistration = _packetsReceived != null;
				_packetsReceived -= value;
				if (NotificationSupported && lastRegistration && _packetsReceived == null) {
					_adapter.UnregisterInterruptHandler(_interrupt);
				}
			}
		}

		public bool NotificationSupported {
			get { return _interrupt != InterruptStatus.None; }
		}

		/// <summary>The card writes the ring in order.</summary>
		public TriaLinkOrderingBias OrderingBias => TriaLinkOrderingBias.Monotonic;

		/// <summary>
		/// Returns null when empty, otherwise one packet, and moves Tail forward one slot.
		/// </summary>
		public TamValue32[] Dequeue() {
			uint head = Head;
			uint tail = Tail;
			TamValue32[] result;
			if (head == tail) {
				result = null;
			} else {
				result = new TamValue32[8];
				int dst = 0;
				for (uint i = 0; i < 8; i++) {
					result[dst++] = this[tail + (i << BytePerWordShift)];
				}
				if (tail == LastPacketAddress) {
					Tail = 0;
				} else {
					Tail = tail + 32;
				}
			}
			return result;
		}

		/// <summary>Dequeue all available packets.</summary>
		public TamValue32[][] Flush() {
			// Tail is written once, to the head read here, so packets arriving meanwhile stay for
			// the next call; an empty ring returns the shared empty array.
			uint head = SaveGetHead();
			uint tail = Tail;
			uint packetCount = GetCount(head, tail);
			TamValue32[][] result;
			if (packetCount > 0) {
				result = new TamValue32[packetCount][];
				for (int j = 0; j < packetCount; j++) {
					var packet = new TamValue32[8];
					result[j] = packet;
					int dst = 0;
					for (uint i = 0; i < 8; i++) {
						packet[dst++] = this[tail + (i << BytePerWordShift)];
					}
					if (tail == LastPacketAddress) {
						tail = 0;
					} else {
						tail += 32;
					}
				}
				Tail = head;
			} else {
				result = EmptyCollection;
			}
			return result;
		}

		public void Clear() {
			// Drops every waiting packet by moving Tail up to Head.
			Tail = SaveGetHead();
		}
		#endregion public


		#region Constants

		/// <summary>Empty packet collection.</summary>
		private static readonly TamValue32[][] EmptyCollection = new TamValue32[0][];

		#endregion
	}
}
