using System;
using Melbenex.Diagnostics;
using Melbenex.Kithara.Handling;
using Melbenex.Kithara.Memory;

namespace Melbenex.TriaLink.Adapter.Pci {
	/// <summary>
	/// Receives packets from a ring of a Tria-Link PCI card reached through the Kithara driver.
	/// </summary>
	/// <remarks>
	/// With an interrupt signal, <see cref="PacketsReceived"/> is raised when the card's interrupt service
	/// routine signals; the interrupt mask is then written back so that the card interrupts again.
	/// </remarks>
	internal sealed class RxFifo : Fifo, IRxFifo {

		private static readonly TamValue32[][] EmptyCollection = new TamValue32[0][];

		private readonly KitharaEvent _signal;
		private readonly uint _interruptMask;

		/// <param name="memory">The card memory.</param>
		/// <param name="offset">The byte address of the ring.</param>
		/// <param name="size">The size of the ring in bytes.</param>
		/// <param name="signal">The event that the interrupt service routine sets, or <c>null</c> without interrupts.</param>
		/// <param name="interruptMask">The value of the interrupt mask register that enables the interrupt again.</param>
		public RxFifo(PhysicalMemory memory, uint offset, uint size, KitharaEvent signal, uint interruptMask)
			: base(memory, offset, size) {
			_signal = signal;
			_interruptMask = interruptMask;
			if (_signal != null)
				_signal.SignalOccurred += OnSignalOccurred;
		}

		private void OnSignalOccurred(object sender, KitharaEventArgs e) {
			if (e.Cause != null) {
				Log.Complain("Failure when waiting for the PCI interrupt.", e.Cause);
				return;
			}
			PacketsReceived?.Invoke(this, EventArgs.Empty);
			// The interrupt service routine masked the interrupt; it is enabled again once handled.
			GlobalMemory[TriaLinkPciAdapter.InterruptMaskAddress] = _interruptMask;
		}

		public event EventHandler PacketsReceived;

		public bool NotificationSupported => _signal != null;

		public TriaLinkOrderingBias OrderingBias => TriaLinkOrderingBias.Monotonic;

		public TamValue32[] Dequeue() {
			var tail = Tail;
			if (Head == tail)
				return null;
			var result = new TamValue32[WordsPerPacket];
			for (uint i = 0; i < WordsPerPacket; i++)
				result[i] = this[tail + (i << BytePerWordShift)];
			Tail = tail == LastPacketAddress ? 0 : tail + FifoIncrement;
			return result;
		}

		public TamValue32[][] Flush() {
			// Head is read once; packets written after this read are left for the next call.
			var head = Head;
			var tail = Tail;
			var packetCount = GetCount(head, tail);
			if (packetCount == 0)
				return EmptyCollection;
			var result = new TamValue32[packetCount][];
			for (var j = 0; j < packetCount; j++) {
				var packet = new TamValue32[WordsPerPacket];
				for (uint i = 0; i < WordsPerPacket; i++)
					packet[i] = this[tail + (i << BytePerWordShift)];
				result[j] = packet;
				tail = tail == LastPacketAddress ? 0 : tail + FifoIncrement;
			}
			Tail = head;
			return result;
		}

		public void Clear() {
			Tail = Head;
		}
	}
}
