using System;

namespace Melbenex.Kithara.IoPort.Pci {
	/// <summary>
	/// PciBaseAddressIO provides information on IO based base address from 
	/// configuration space of the pci device.
	/// </summary>
	public class PciBaseAddressIO : PciBaseAddress {
		/// <summary>
		/// Mask to get the io space address from the RawBaseAdddressRegister.
		/// </summary>
		public const UInt32 IO_SPACE_ADDRESS_MASK = 0xFFFFFFFCU;

		readonly BaseAddressSpace space;

		readonly UInt32 rawBaseAddressRegister;

		readonly UInt32 ioAddress;

		Boolean isSizeValid = false;

		UInt32 ioSize = 0;

		internal PciBaseAddressIO(UInt32 rawAddressRegister) {
			rawBaseAddressRegister = rawAddressRegister;
			// Bit 0 selects the space and is read first, so a memory-space value is rejected
			// below.
			space = (BaseAddressSpace) (rawAddressRegister & 0x00000001);

			if (Space == BaseAddressSpace.IoSpace) {
				// Clears the two low flag bits, leaving the port address.
				ioAddress = (rawAddressRegister & IO_SPACE_ADDRESS_MASK);
			} else {
				throw new ArgumentException(
					"PciBaseAddressIO can only be created for base addresses in I/O space, " +
					"but not in memory space.");
			}
		}

		#region base properties

		/// <summary>
		/// Gets the BaseAddressSpace for the BaseAddress.
		/// </summary>
		public override BaseAddressSpace Space {
			get {
				return space;
			}
		}

		/// <summary>
		/// Gets the BaseAddressWidth for the BaseAddress.
		/// </summary>
		public override BaseAddressWidth Width {
			get {
				return BaseAddressWidth.Type32Bit;
			}
		}

		/// <summary>
		/// Gets if the information of size of the base address is valid.
		/// </summary>
		public override Boolean IsSizeValid {
			get {
				return isSizeValid;
			}
		}

		#endregion base properties

		#region IO specific base address properties

		/// <summary>
		/// Gets the range of IO space accessible using the base address.
		/// </summary>
		public UInt32 IOSize {
			get {
				if (isSizeValid) {
					return ioSize;
				} else {
					throw new InvalidOperationException("I/O Size not valid.");
				}
			}
		}

		/// <summary>
		/// Gets the complete raw value contained in the base address register.
		/// </summary>
		public UInt32 RawBaseAddressRegister {
			get {
				return rawBaseAddressRegister;
			}
		}

		/// <summary>
		/// Gets the IO Address of the base address.
		/// </summary>
		public UInt32 IOAddress {
			get {
				return ioAddress;
			}
		}

		#endregion IO specific base address properties

		internal void SetSize(UInt32 rawSizeRegister) {
			const UInt32 IO_MASK_16 = 0x0000FFFFU;
			const UInt32 IO_MASK_32 = 0xFFFFFFFFU;

			// Cleared first so the size reads as invalid if this call throws.
			isSizeValid = false;

			BaseAddressSpace sizeRegisterSpace = (BaseAddressSpace) (rawSizeRegister & 0x00000001);
			if (sizeRegisterSpace == BaseAddressSpace.IoSpace) {
				UInt32 ioMask;
				// An upper half of zero means the range is cut to 16 bits. Example: 0xFFE1 inverts
				// to 0xFFFF001E; OR 3 and +1 give 0xFFFF0020, masked to 0x20, which is 32 ports.
				if ((rawSizeRegister & 0xFFFF0000U) == 0) {
					ioMask = IO_MASK_16;
				} else {
					ioMask = IO_MASK_32;
				}

				// Bitmanipulation to calculate the IOSize
				ioSize = (((~rawSizeRegister) | 0x3U) + 0x1U) & ioMask;
				// A register with no writable address bits, such as 0x1, wraps to a size of 0, and
				// that still counts as valid.
				isSizeValid = true;
			} else {
				throw new ArgumentException(
					"PciBaseAddressIO can only set size for base addresses in I/O space, " +
					"but not in memory space.");
			}
		}
	}
}
