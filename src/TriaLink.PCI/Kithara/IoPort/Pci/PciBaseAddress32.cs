using System;
using System.Globalization;
using System.Runtime.InteropServices;

namespace Melbenex.Kithara.IoPort.Pci {
	/// <summary>
	/// Represents a 32 bit PCI Express memory space Base address register (BAR).
	/// </summary>
	/// <seealso cref="PciBaseAddress"/>
	public class PciBaseAddress32 : PciBaseAddress {
		/// <summary>
		/// Constant indicating which bit in Base address register
		/// is prefetchable.
		/// </summary>
		internal const uint
			PREFETCHABLE_MASK = 0x00000008;
		/// <summary>
		/// Constant used to specify which bits in Base address register
		/// refer to memory base address space type.
		/// </summary>
		internal const uint
			MEMORY_BASE_ADDRESS_TYPE_MASK = 0x00000006;
		/// <summary>
		/// Constant used to mask out which bits in Base address register refer
		/// to memory space base address.
		/// </summary>
		/// <remarks>In memory space base address is is persented in the most
		/// significant bits 31-4. Only these bits are considered, and 4 lowest
		/// bits are zeroed. Zeroing of 4 lowest bits is done even if address
		/// space is not memory space, but I/O space.</remarks>
		internal const uint
			MEMORY_SPACE_ADDRESS_MASK = 0xFFFFFFF0;

		private readonly BaseAddressSpace
			space;
		private uint
			rawBaseAddressRegister;
		private bool
			isPrefetchable;
		private uint
			memoryAddress;
		private bool
			isSizeValid;
		private uint
			memorySize;

		/// <summary>
		/// Accepts only a memory-space BAR whose type bits mark it as 32 bit; anything else throws,
		/// so a constructed instance always has a decoded address.
		/// </summary>
		internal PciBaseAddress32(uint rawAddressRegister) {
			rawBaseAddressRegister = rawAddressRegister;
			// The space bit is decoded before the type check so that an I/O BAR is rejected with
			// its own message rather than as a wrong width.
			space = (BaseAddressSpace)(rawAddressRegister & PciBaseAddress.ADDRESS_SPACE_MASK);
			// According to PCI specifications 2.2, section 6.2.5.1 BAR
			// can be either in memory space or I/O space, but not in both.
			if (Space == BaseAddressSpace.MemorySpace) {
				BaseAddressWidth
					type = (BaseAddressWidth)(rawAddressRegister & MEMORY_BASE_ADDRESS_TYPE_MASK);
				if (type == BaseAddressWidth.Type32Bit) {
					isPrefetchable = ((rawAddressRegister & PREFETCHABLE_MASK) == PREFETCHABLE_MASK);
					// The low four flag bits are cleared, so a raw value of 0xFEBF000C gives the
					// address 0xFEBF0000.
					memoryAddress = rawAddressRegister & MEMORY_SPACE_ADDRESS_MASK;
				}
				else {
					throw new ArgumentException(
							string.Format(
								CultureInfo.InvariantCulture,
								"Address type must be {0}, but is {1}",
								BaseAddressWidth.Type32Bit.ToString(),
								type.ToString()
							)
						);
				}
			}
			else {
				throw new ArgumentException(
							"PciBaseAddress32 can only be created for base addresses in memory space, but not in I/O space."
						);
			}
		}

		public override BaseAddressSpace Space {
			get {
				return space;
			}
		}

		public override BaseAddressWidth Width {
			get {
				return BaseAddressWidth.Type32Bit;
			}
		}

		public override bool IsSizeValid {
			get {
				return isSizeValid;
			}
		}

		/// <summary>
		/// Gets the size of 32 bit address register in bytes.
		/// </summary>
		/// <exception cref="System.InvalidOperationException">
		/// Gets thrown when getting MemorySize value when IsSizeValid
		/// property returns false.
		/// </exception>
		public uint MemorySize {
			// Callers must check IsSizeValid first, since the size is known only after SetSize has
			// run successfully.
			get {
				if (isSizeValid) {
					return memorySize;
				} else {
					throw new InvalidOperationException("MemorySize not valid.");
				}
			}
		}

		public uint RawBaseAddressRegister {
			get {
				return rawBaseAddressRegister;
			}
		}

		public bool IsPrefetchable {
			get {
				return isPrefetchable;
			}
		}

		public uint MemoryAddress {
			get {
				return memoryAddress;
			}
		}

		internal void SetSize(uint rawSizeRegister) {
			// Cleared first so that a throw below leaves MemorySize unreadable instead of holding
			// a stale size.
			isSizeValid = false;
			// Get memory space indicator.
			BaseAddressSpace
				space = (BaseAddressSpace)(rawSizeRegister & PciBaseAddress.ADDRESS_SPACE_MASK);
			// Carry on, if address is in memory space.
			if (space == BaseAddressSpace.MemorySpace) {
				// According to 6.2.5 in PCI specifications 2.2 base
				// address size can be found as follows: write all bits
				// set in configuration space register, then read size value
				// from that register. Lower bits, which are determines size
				// of address space will remain unchanged, while all the
				// higher bits (upper part of base address) will be set.
				BaseAddressWidth
					type = (BaseAddressWidth)(rawSizeRegister & MEMORY_BASE_ADDRESS_TYPE_MASK);
				if (type == BaseAddressWidth.Type32Bit) {
					// All we need to do to compute size is to inverse all bits,
					// mask off 4 lowest bits, and increment with one, because
					// bit 0 is a little endian representation of 0. In this
					// integrity sense, 4 lowest bits also must be zeroed before
					// inverting, because memory space size can't be smaller than 16 byte
					// (0x10).
					memorySize = (~rawSizeRegister | ~MEMORY_SPACE_ADDRESS_MASK) + 1;
					isSizeValid = true;
				}
				else throw new ArgumentException(
							string.Format(
								CultureInfo.InvariantCulture,
								"Address type must be {0}, but is {1}",
								BaseAddressWidth.Type32Bit.ToString(),
								type.ToString()
							)
						);
			}
			else throw new ArgumentException(
						"PciBaseAddress32 can only set size for base addresses in memory space, but not in I/O space."
					);
		}

	}

}
