using System;
using Melbenex.Kithara.Memory;

namespace Melbenex.TriaLink.Adapter.Pci {
	/// <summary>
	/// A packet ring in the dual-port RAM of a Tria-Link PCI card, reached through the Kithara driver.
	/// </summary>
	/// <remarks>
	/// The layout is that of <see cref="Native.Fifo"/>: the last 32 bytes of the ring hold the control
	/// block with the tail pointer 16 bytes and the head pointer 32 bytes before the end.
	/// </remarks>
	internal abstract class Fifo : IFifo {

		protected const uint WordsPerPacket = 8;

		protected const uint BytesPerWord = 4;

		protected const uint FifoIncrement = BytesPerWord * WordsPerPacket;

		protected static readonly int BytePerWordShift = (int)Math.Round(Math.Log(BytesPerWord) / Math.Log(2));

		private static readonly int FifoIncrementShift = (int)Math.Round(Math.Log(FifoIncrement) / Math.Log(2));

		private const uint ControlRegisterSize = FifoIncrement;

		private const uint TailPointerOffset = ControlRegisterSize - 16;

		private const uint HeadPointerOffset = ControlRegisterSize;

		private const uint PointerMask = 0x7E0;

		private readonly PhysicalMemory _memory;
		private readonly uint _offset;
		private readonly uint _tailPointerAddress;
		private readonly uint _headPointerAddress;

		protected Fifo(PhysicalMemory memory, uint offset, uint size) {
			if (size < ControlRegisterSize)
				throw new ArgumentException("Value must not be smaller than " + ControlRegisterSize, nameof(size));
			_memory = memory ?? throw new ArgumentNullException(nameof(memory));
			_offset = offset;
			Size = size;
			NetSize = size - ControlRegisterSize;
			_tailPointerAddress = size - TailPointerOffset;
			_headPointerAddress = size - HeadPointerOffset;
			LastPacketAddress = NetSize - HeadPointerOffset;
		}

		/// <summary>The memory holding the ring.</summary>
		protected internal PhysicalMemory GlobalMemory => _memory;

		/// <summary>The size of the ring in bytes, control block included.</summary>
		protected internal uint Size { get; }

		/// <summary>The size of the packet area in bytes.</summary>
		protected uint NetSize { get; }

		/// <summary>The byte address of the last packet slot.</summary>
		protected uint LastPacketAddress { get; }

		protected virtual uint Tail { get { return this[_tailPointerAddress] & PointerMask; } set { this[_tailPointerAddress] = value; } }

		protected virtual uint Head { get { return this[_headPointerAddress] & PointerMask; } set { this[_headPointerAddress] = value; } }

		/// <summary>A word of the ring by its byte address.</summary>
		protected internal uint this[uint index] {
			get { return _memory[(_offset + index) >> BytePerWordShift]; }
			set { _memory[(_offset + index) >> BytePerWordShift] = value; }
		}

		/// <summary>The number of packets between <paramref name="tail"/> and <paramref name="head"/>.</summary>
		protected uint GetCount(uint head, uint tail) {
			var delta = head >= tail ? head - tail : NetSize - tail + head;
			return delta >> FifoIncrementShift;
		}

		public bool IsFull {
			get {
				var head = Head;
				var tail = Tail;
				var count = head > tail ? head - tail : NetSize - tail + head;
				return count + FifoIncrement == NetSize;
			}
		}

		public int Count => (int)GetCount(Head, Tail);
	}
}
