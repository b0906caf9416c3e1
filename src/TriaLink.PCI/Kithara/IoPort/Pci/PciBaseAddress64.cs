using System;
using System.Globalization;
using System.Runtime.InteropServices;

namespace Melbenex.Kithara.IoPort.Pci {
	/// <summary>
	/// A 64 bit memory BAR taking a raw value whose high half comes from the following register;
	/// construction and sizing follow the same rules as PciBaseAddress32.
	/// </summary>
	public class PciBaseAddress64 : PciBaseAddress {
		/// <summary>
		/// Constant indicating which bit in Base address register
		/// is prefetchable.
		/// </summary>
		internal const ulong
			PREFETCHABLE_MASK = 0x00000008;
		/// <summary>
		/// Constant used to mask out which bits in Base address register refer
		/// to memory space base address.
		/// </summary>
		/// <remarks>In memory space base address is is persented in the most
		/// significant bits 63-4. Only these bits are considered, and 4 lowest
		/// bits are zeroed. Zeroing of 4 lowest bits is done even if address
		/// space is not memory space, but I/O space.</remarks>
		internal const ulong
			MEMORY_SPACE_ADDRESS_MASK = 0xFFFFFFFFFFFFFFF0;

		private readonly BaseAddressSpace
			space;
		private ulong
			rawBaseAddressRegister;
		private bool
			isPrefetchable;
		private ulong
			memoryAddress;
		private bool
			isSizeValid;
		private ulong
			memorySize;

		internal PciBaseAddress64(ulong rawAddressRegister) {
			rawBaseAddressRegister = rawAddressRegister;
			// The space bit is tested before the type bits so that an I/O BAR gets the I/O message
			// rather than a width mismatch.
			space = (BaseAddressSpace)(rawAddressRegister & PciBaseAddress.ADDRESS_SPACE_MASK);
			// According to PCI specifications 2.2, section 6.2.5.1 BAR
			// can be either in memory space or I/O space, but not in both.
			if (Space == BaseAddressSpace.MemorySpace) {
				BaseAddressWidth
					type = (BaseAddressWidth)(rawAddressRegister & PciBaseAddress32.MEMORY_BASE_ADDRESS_TYPE_MASK);
				if (type == BaseAddressWidth.Type64Bit) {
					isPrefetchable = ((rawAddressRegister & PREFETCHABLE_MASK) == PREFETCHABLE_MASK);
					// Only bits 3..0 are dropped, so the upper 32 bits of the address are kept
					// intact.
					memoryAddress = rawAddressRegister & MEMORY_SPACE_ADDRESS_MASK;
				}
				else {
					throw new ArgumentException(
							string.Format(
								CultureInfo.InvariantCulture,
								"Address type must be {0}, but is {1}",
								BaseAddressWidth.Type64Bit.ToString(),
								type.ToString()
							)
						);
				}
			}
			else {
				throw new ArgumentException(
							"PciBaseAddress64 can only be created for base addresses in memory space, but not in I/O space."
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
				return BaseAddressWidth.Type64Bit;
			}
		}

		public override bool IsSizeValid {
			get {
				return isSizeValid;
			}
		}

		/// <summary>
		/// Gets the size of 64 bit address register in bytes.
		/// </summary>
		/// <exception cref="System.InvalidOperationException">
		/// Gets thrown when getting MemorySize value when IsSizeValid
		/// property returns false.
		/// </exception>
		public ulong MemorySize {
			get {
				if (isSizeValid) {
					return memorySize;
				} else {
					throw new InvalidOperationException("MemorySize not valid.");
				}
			}
		}

		public ulong RawBaseAddressRegister {
			get {
				return rawBaseAddressRegister;
			}
		}

		public bool IsPrefetchable {
			get {
				return isPrefetchable;
			}
		}

		public ulong MemoryAddress {
			get {
				return memoryAddress;
			}
		}

		internal void SetSize(ulong rawSizeRegister) {
			// Reset before any check so that a rejected read-back never leaves an older size
			// marked valid.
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
					type = (BaseAddressWidth)(rawSizeRegister & PciBaseAddress32.MEMORY_BASE_ADDRESS_TYPE_MASK);
				if (type == BaseAddressWidth.Type64Bit) {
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
								BaseAddressWidth.Type64Bit.ToString(),
								type.ToString()
							)
						);
			}
			else throw new ArgumentException(
						"PciBaseAddress64 can only set size for base addresses in memory space, but not in I/O space."
					);
		}

	}

}
