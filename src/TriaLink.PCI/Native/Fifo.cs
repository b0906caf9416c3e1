using System;

namespace Melbenex.TriaLink.Adapter.Pci.Native {
    /// <summary>
    /// The base class of all FIFO types.
    /// </summary>
	/// <remarks>
	/// <para>
	/// FIFO instances use uint values for addresses and offset to represent byte addresses or offsets. This is
	/// sufficient, because uint can represent positive values up to around 4 gibibyte. This corresponds nicely
	/// to the TriaLink card's memory space of 64 kibibyte which can be fully addressed in uint bytes.
	/// The memory is observable in word-granularity only and indices are rescaled appropriately.
	/// </para>
	/// </remarks>
	internal abstract class Fifo : IFifo {

		/// <summary>The amount of words per packet, the same for Tx and Rx packets.</summary>
		protected const uint WordsPerPacket = 8;

		/// <summary>The amount of bytes per packet, the same for TX and RX packets.</summary>
		protected const uint FifoIncrement = BytesPerWord * WordsPerPacket;

		/// <summary>The amount of bytes per word, fixed.</summary>
		protected const uint BytesPerWord = 4;

		/// <summary>log₂(<see cref="BytesPerWord"/>):</summary>
		protected static readonly int BytePerWordShift = (int)Math.Round(Math.Log(BytesPerWord) / Math.Log(2));

		/// <summary>log₂(<see cref="FifoIncrement"/>):
		/// </summary>
		private static readonly int FifoIncrementShift = (int)Math.Round(Math.Log(FifoIncrement) / Math.Log(2));

		/// <summary>The size, in bytes, of the FIFO indices.</summary>
		private const uint ControlRegisterSize = FifoIncrement;

		/// <summary>Bottom offset of the tail pointer, in bytes.</summary>
		private const uint TailPointerOffset = ControlRegisterSize - 16;

		/// <summary>Bottom offset of the head pointer, in bytes.</summary>
		private const uint HeadPointerOffset = ControlRegisterSize;

		/// <summary>
		/// Keeps bits 5 to 10: 32-byte packet steps inside a 2 KiB window.
		/// </summary>
		private const uint PointerMask = 0x7E0;

		#region Pointer Members

		private readonly NativeMemory _memory;

		/// <summary>The address of the first memory word of this FIFO. (inclusive)</summary>
		private readonly uint _offset;

		/// <summary>Size of the FIFO, in bytes.</summary>
		private readonly uint _size;
		/// <summary>
		/// Example with size 2048: the usable size is 2016, the tail word is at 2032, the head word
		/// at 2016, and the last packet slot at 1984.
		/// </summary>
		private readonly uint _netSize;
		private readonly uint _tailPointerAddress;
		private readonly uint _headPointerAddress;
		private readonly uint _lastPacketAddress;
		#endregion

		/// <summary>Initializes a new instance of the <see cref="Fifo"/> class.</summary>
		/// <param name="memory"></param>
		/// <param name="offset">The address inside <paramref name="memory"/> where the FIFO resides.</param>
		/// <param name="size">The size, in bytes, of the newly constructed fifo.</param>
		///
		protected Fifo(NativeMemory memory, uint offset, uint size) {
			// Every term is derived from the 32-byte control block, so this minimum is 16 bytes.
			var minimumFifoSize = System.Math.Min(Math.Min(HeadPointerOffset, TailPointerOffset), ControlRegisterSize);
			if (size < minimumFifoSize)
				throw new ArgumentException("Value must not be smaller than " + minimumFifoSize, "size");

			_memory = memory;
			_offset = offset;
			_size = size;
			_netSize = size - ControlRegisterSize;
			_tailPointerAddress = size - TailPointerOffset;
			_headPointerAddress = size - HeadPointerOffset;
			_lastPacketAddress = NetSize - HeadPointerOffset;
		}

		/// <summary>Global full memory descriptor.</summary>
		protected internal NativeMemory GlobalMemory => _memory;

		/// <summary>Gets maximum FIFO size, in bytes, including control registers (tail and head).</summary>
        protected internal uint Size => _size;

		/// <summary>Gets FIFO size (excluding said control registers).</summary>
		protected uint NetSize => _netSize;

		/// <summary>
		/// Gets or sets the absolute byte address of the tail pointer within DPRAM.
		/// </summary>
		/// <value>
		/// The tail address.
		/// </value>
		protected virtual uint Tail { get { return this[_tailPointerAddress] & PointerMask; } set { this[_tailPointerAddress] = value; } }

		/// <summary>
		/// Gets or sets the absolute byte address of the head pointer within DPRAM.
		/// </summary>
		/// <value>
		/// The head address.
		/// </value>
		protected virtual uint Head { get { return this[_headPointerAddress] & PointerMask; } set { this[_headPointerAddress] = value; } }

		/// <summary>
		/// Gets the absolute address of the last packet in the FIFO.
		/// </summary>
		protected uint LastPacketAddress => _lastPacketAddress;

		/// <summary>
        /// Gets or sets the FIFO at a given relative FIFO <paramref name="index"/>.
        /// </summary>
        /// <param name="index">The un-cropped absolute index, i.e. it will be <em>added</em> to <see cref="_offset"/> to get absolute byte values.</param>
        protected internal uint this[uint index] {
			// The card memory is addressed in words, so byte offsets are shifted right by 2; for
			// example, byte 0x8004 is word 0x2001.
			get { return _memory[(_offset + index) >> BytePerWordShift]; }
			set { _memory[(_offset + index) >> BytePerWordShift] = value; }
		}
		#region Virtual Pointers
		/// <summary>Return the count of packets in the FIFO.</summary>
		protected uint GetCount(uint head, uint tail) {
			uint delta;
			if (head >= tail)
				delta = head - tail;
			else
				delta = NetSize - tail + head;
			// Example: with head 64 and tail 1984 on a 2016-byte FIFO, (2016 - 1984 + 64) / 32
			// gives 3 packets.
			return delta >> FifoIncrementShift;
		}
		#endregion
		#region Fifo Members

		/// <summary>Returns whether this FIFO is utilized to it's maximum.</summary>
		/// <value>A value that indicates if the incoming packets FIFO for this Adapter is full or not.</value>
		public bool IsFull {
			get {
				var head = Head;
				var tail = Tail;
				uint count;
				// Unlike GetCount, equal head and tail are treated here as a wrapped count of
				// NetSize.
				if (head > tail)
					count = head - tail;
				else
					count = NetSize - tail + head;
				return count + FifoIncrement == NetSize;
			}
		}

		/// <summary>Number of packages in the Fifo.</summary>
		public int Count {
			get { return (int)this.GetCount(this.Head, this.Tail); }
		}
		#endregion
	}

	/// <summary>
	/// Raw word access with no bounds check; the word address must lie inside the mapped region.
	/// </summary>
	public sealed class NativeMemory {

		private readonly unsafe uint* _base;

		public unsafe NativeMemory(IntPtr @base) {
			_base = (uint*)@base.ToPointer();
		}
		public unsafe uint this[uint wordAddress] {
			get => *(_base + wordAddress);

			set => *(_base + wordAddress) = value;
		}
	}
}
