using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using Melbenex.Diagnostics;
using Melbenex.Kithara.Base;

namespace Melbenex.Kithara.Memory {
	/// <summary>
	/// A physical memory.
	/// </summary>
	/// <seealso cref="SharedMemory"/>
	public abstract class PhysicalMemory : IDisposable {
		/// <summary>
		/// bytes per 32 bit word
		/// </summary>
		public const uint BYTES_PER_WORD = 4U;

		private readonly KitharaDriver driver;
		private readonly uint size;
		private readonly uint maxDwIndex;
		private readonly IntPtr memoryPointer;
		private readonly IntPtr systemMemoryPointer;
		private readonly uint physicalAddress;

		private bool disposed;

		/// <summary>Close the memory.</summary>
		protected abstract void CloseMemory(IntPtr applicationPointer);

		/// <summary>Constructor.</summary>
		protected PhysicalMemory(KitharaDriver driver, KeyValuePair<IntPtr, KeyValuePair<IntPtr, uint>> pointers, uint physicalMemorySize, PhysicalMemoryTypes flags) {
            // Checked again here because the subclasses' static helpers are not the only possible
            // callers of this constructor.
            this.driver = driver ?? throw new ArgumentNullException("driver");
            
            // The pair layout is: Key is the application pointer, Value.Key is the system pointer,
            // and Value.Value is the physical address.
            this.memoryPointer = pointers.Key;
			this.systemMemoryPointer = pointers.Value.Key;
			this.physicalAddress = pointers.Value.Value;
			this.size = physicalMemorySize;
			// Integer division truncates, so a size of 10 bytes gives 2 words, and the last 2
			// bytes cannot be reached through the indexer, Read or Write.
			this.maxDwIndex = this.size / 4U;
		}

		/// <summary>
		/// Maps the <paramref name="physicalMemoryAddress"/> and <paramref name="physicalMemorySize"/>
		/// to a virtual address reachable by the application.
		/// </summary>
		/// <param name="flags">
		/// Flags for the PCI bus.
		/// </param>
		/// <param name="physicalMemoryAddress">
		/// Physical address of the memory that the returned pointer, once mapped,
		/// will represent.
		/// </param>
		/// <param name="physicalMemorySize">
		/// Size of the memory that the returned pointer, once mapped, will represent.
		/// In fact the number of bytes passed is the minimum number of bytes the mapping will be valid for.
		/// </param>
		/// <param name="driver">
		/// The driver.
		/// </param>
		/// <returns>
		/// The physical memory.
		/// </returns>
		/// <exception cref="KitharaException">
		/// <see cref="NativeMethods.KS_mapPhysMem"/>
		/// failed.
		/// </exception>
		public static PhysicalMemory Map(KitharaDriver driver, uint physicalMemoryAddress, uint physicalMemorySize, PhysicalMemoryTypes flags) {
			return new MappedPhysicalMemory(driver, physicalMemoryAddress, physicalMemorySize, flags);
		}

		/// <summary>
		/// Allocates physical memory and creates a virtual mapping to it that is reachable by the application.
		/// </summary>
		/// <param name="physicalMemorySize">
		/// Size of the requested physical memory area in bytes. This may be too large to fit into a
		/// block returned by a normal allocation. The actual size of the block will be rounded up
		/// to a multiple of the page size.
		/// </param>
		/// <param name="flags">
		/// Flags for the PCI bus.
		/// </param>
		/// <param name="driver">
		/// The driver.
		/// </param>
		/// <returns>
		/// The physical memory.
		/// </returns>
		/// <exception cref="KitharaException">
		/// <see cref="NativeMethods.KS_allocPhysMem"/>
		/// failed.
		/// </exception>
		public static PhysicalMemory Allocate(KitharaDriver driver, uint physicalMemorySize, PhysicalMemoryTypes flags) {
			return new AllocatedPhysicalMemory(driver, physicalMemorySize, flags);
		}

		/// <summary>
		/// Allocates physical memory and creates a virtual mapping to it that is reachable by the application.
		/// </summary>
		/// <param name="driver">
		/// The driver.
		/// </param>
		/// <param name="physicalMemorySize">
		/// The physical memory size.
		/// </param>
		/// <returns>
		/// The physical memory.
		/// </returns>
		/// <exception cref="KitharaException">
		/// <see cref="NativeMethods.KS_allocPhysMem"/>
		/// failed.
		/// </exception>
		public static PhysicalMemory Allocate(KitharaDriver driver, uint physicalMemorySize) {
			// Defaults the flags to PciBus.
			return Allocate(driver, physicalMemorySize, PhysicalMemoryTypes.PciBus);
		}

		/// <summary>
		/// Destructor.
		/// </summary>
		~PhysicalMemory() {
			this.Dispose(false);
		}

		/// <summary>
		/// Disposes of an instance of this type.
		/// </summary>
		[SuppressMessage("Microsoft.Usage", "CA1816:CallGCSuppressFinalizeCorrectly")]
		public void Dispose() {
			this.Dispose(true);
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// Releases the unmanaged resources used by this class and optionally releases
		/// the managed resources.
		/// </summary>
		/// <param name="disposing">
		/// <see langword="true" /> to release both managed and unmanaged resources; <see langword="false" /> to release
		/// only unmanaged resources.
		/// </param>
		protected virtual void Dispose(bool disposing) {
			if (!this.disposed) {
				try {
					// Always passes the application pointer; the subclass decides whether to free
					// or to unmap it.
					this.CloseMemory(this.memoryPointer);
				}
				catch (AccessViolationException exception) {
					Log.Complain("Could not unmap physical memory.", exception);
				}
				finally {
					// Set in finally, so the object counts as disposed even if CloseMemory throws,
					// and CloseMemory is never called twice.
					this.disposed = true;
				}
			}
			// Keeps the object alive until CloseMemory has returned, so the finalizer cannot
			// overlap with an explicit Dispose.
			GC.KeepAlive(this);
		}

		/// <summary>Gets or sets the content of a word of physical memory.</summary>
		public unsafe uint this[uint index] {
			get {
				// Valid indices run from 0 to maxDwIndex - 1. If the size is below 4 bytes, every
				// index throws.
				if (index >= this.maxDwIndex)
					throw new ArgumentOutOfRangeException("index", index, string.Format(CultureInfo.InvariantCulture, "Value must be below 0x{0:x}", this.maxDwIndex));

				// This is a single 32-bit load at byte offset index * 4; for example, index 5
				// reads bytes 20 to 23.
				return ((uint*)this.memoryPointer.ToPointer())[index];
			}
			// The setter stores through an int pointer with a cast that keeps the bits, so
			// 0xFFFFFFFF is written as -1, which is the same 32 bits.
			set {
				if (index >= this.maxDwIndex)
					throw new ArgumentOutOfRangeException("index", index, string.Format(CultureInfo.InvariantCulture, "Value must be below 0x{0:x}", this.maxDwIndex));

				((int*)this.memoryPointer.ToPointer())[index] = (int)value;
			}
		}

		/// <summary>
		/// Gets the allocated memory size
		/// measured in bytes.
		/// </summary>
		public uint Size {
			get { return this.size; }
		}

		/// <summary>
		/// Gets the number of addressable 32bit words.
		/// </summary>
		public uint MaxIndex {
			get { return this.maxDwIndex; }
		}

		/// <summary>
		/// Gets a pointer that can be used in drivers
		/// for physical memory access.
		/// </summary>
		public IntPtr SystemMemoryPointer {
			get { return this.systemMemoryPointer; }
		}

		/// <summary>
		/// Gets the bus address assigned to this memory section.
		/// </summary>
		public uint PhysicalAddress {
			get { return this.physicalAddress; }
		}

		/// <summary>Write data to the physical memory.</summary>
		/// <param name="startIndex">
		/// Index of the first 32Bit word to write.
		/// </param>
		/// <param name="values">
		/// The array of 32Bit words to write.
		/// </param>
		/// <param name="blockMode">
		/// <see langword="true" /> if the words to write are consecutive in memory.
		/// </param>
		/// <exception cref="ArgumentOutOfRangeException">
		/// The words to write exceed <see cref="MaxIndex"/>.
		/// </exception>
		/// <exception cref="KitharaException">
		/// Calling to driver failed.
		/// </exception>
		public unsafe void Write(uint startIndex, uint[] values, bool blockMode) {
			// uint plus int is computed as long, so the sum cannot wrap. For example, startIndex 6
			// with 3 values against maxDwIndex 8 gives 9, which throws. An empty array at
			// startIndex equal to maxDwIndex passes.
			if (startIndex + values.Length > this.maxDwIndex)
				throw new ArgumentOutOfRangeException("index", startIndex, string.Format(CultureInfo.InvariantCulture, "Value must be below 0x{0:x}", this.maxDwIndex));
			if (blockMode) {
				// Both the count and the offset are in bytes: startIndex 3 with 2 values copies 8
				// bytes starting at offset 12.
				int bytesToCopy = values.Length * 4;
				// Pinned so the garbage collector cannot move the array while the driver copies
				// from its address.
				System.Runtime.InteropServices.GCHandle pinned = System.Runtime.InteropServices.GCHandle.Alloc(values, System.Runtime.InteropServices.GCHandleType.Pinned);
				ErrorCode errorCode = NativeMethods.KS_writeMem(pinned.AddrOfPinnedObject(), this.memoryPointer, (uint)bytesToCopy, startIndex * 4U);
				// Released before the error check, so a failed copy does not leave the array
				// pinned.
				pinned.Free();
				if (errorCode != ErrorCode.Ok) {
					throw new KitharaException(errorCode, "writeMemory", this.driver.LanguageId);
				}
			} else {
				// Word by word, each value is a separate 32-bit store at its own index.
				var mp = (int*)this.memoryPointer.ToPointer();
				for (uint i = 0; i < values.Length; i++) {
					mp[startIndex + i] = (int)values[i];
				}
			}
			GC.KeepAlive(this);
		}

		/// <summary>Read data from the physical memory</summary>
		/// <param name="blockMode">
		/// <see langword="true" /> if the words to read are consecutive in memory.
		/// </param>
		/// <param name="startIndex">
		/// Index of the first 32Bit word to read.
		/// </param>
		/// <param name="length">
		/// The number of 32Bit words to read
		/// </param>
		/// <exception cref="ArgumentOutOfRangeException">
		/// The words to read exceed <see cref="MaxIndex"/>.
		/// </exception>
		/// <exception cref="KitharaException">
		/// Calling to driver failed.
		/// </exception>
		public unsafe uint[] Read(uint startIndex, uint length, bool blockMode) {
			// The cast to ulong keeps a large startIndex plus length from wrapping past zero and
			// slipping through the check.
			if ((ulong)startIndex + length > this.maxDwIndex)
				throw new ArgumentOutOfRangeException("index", startIndex, string.Format(CultureInfo.InvariantCulture, "Value must be below 0x{0:x}", this.maxDwIndex));
			// A length of 0 returns an empty array and copies nothing.
			var result = new uint[length];
			if (blockMode) {
				// Same byte math as in Write: startIndex 3 with length 2 reads 8 bytes from offset
				// 12.
				int bytesToCopy = (int)length * 4;
				System.Runtime.InteropServices.GCHandle pinned = System.Runtime.InteropServices.GCHandle.Alloc(result, System.Runtime.InteropServices.GCHandleType.Pinned);
				ErrorCode errorCode = NativeMethods.KS_readMem(pinned.AddrOfPinnedObject(), this.memoryPointer, (uint)bytesToCopy, startIndex * 4U);
				pinned.Free();
				if (errorCode != ErrorCode.Ok) {
					throw new KitharaException(errorCode, "readMemory", this.driver.LanguageId);
				}
			} else {
				var mp = (uint*)this.memoryPointer.ToPointer();
				for (uint i = 0; i < length; i++) {
					result[i] = mp[startIndex + i];
				}
			}
			// Keeps the object alive until all pointer and driver access is done, so the finalizer
			// cannot release the memory while a copy is still running.
			GC.KeepAlive(this);
			return result;
		}
	}
}
