/*
 * Decodes raw PCI base address register values into typed objects for IO space, 32-bit memory and
 * 64-bit memory, and then pairs a second array of size registers with those objects in the same
 * order. Zero registers are skipped, and a 64-bit memory register takes the next register as its
 * high half. GetPciBaseAddresses builds the objects, and SetPciBarSizes walks the size registers
 * with its own index into the built array. Because of that, both arrays must have the same pattern
 * of zero and 64-bit entries. MaskPciBaseAddresses rewrites a register array in place by following
 * the same walk.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Diagnostics.CodeAnalysis;

namespace Melbenex.Kithara.IoPort.Pci {
  /// <summary>
  /// Represents a PCI base address.
  /// </summary>
  public abstract class PciBaseAddress {

    /// <summary>
    /// Convenience overload: decodes the address registers first and then attaches sizes, so any
    /// mismatch between the two arrays surfaces as an exception from SetPciBarSizes.
    /// </summary>
    internal static PciBaseAddress[] GetPciBaseAddresses(
      UInt32[] rawBaseAddressRegisters,
      UInt32[] rawBaseSizeRegisters
    ) {
      var pcBas = GetPciBaseAddresses(rawBaseAddressRegisters);
      SetPciBarSizes(pcBas, rawBaseSizeRegisters);
      return pcBas;
    }

    internal static PciBaseAddress[] GetPciBaseAddresses(
      UInt32[] rawBaseAddressRegisters
    ) {
      var returnValue = new List<PciBaseAddress>();

      // The loop may advance i inside its body, so one 64-bit entry consumes two registers but
      // yields a single object.
      for (var i = 0; i < rawBaseAddressRegisters.Length; i++) {
        // An all-zero register produces no entry, so result indices can be lower than register
        // indices.
        if (rawBaseAddressRegisters[i] == 0) {
          continue;
        }

        // Per PCI, bit 0 of a BAR tells IO space apart from memory space, and IO entries skip the
        // width check entirely.
        var addressSpace = (BaseAddressSpace)(rawBaseAddressRegisters[i]
          & ADDRESS_SPACE_MASK);
        if (addressSpace == BaseAddressSpace.IoSpace) {
          returnValue.Add(new PciBaseAddressIO(rawBaseAddressRegisters[i]));
          continue;
        }

        // Bits 1 and 2 of a memory BAR encode its width; a value of zero means a 32-bit address.
        var addressWidth = (BaseAddressWidth)(rawBaseAddressRegisters[i]
          & 6u);
        if (addressWidth == BaseAddressWidth.Type64Bit) {
          ulong low = rawBaseAddressRegisters[i];
          if (++i < rawBaseAddressRegisters.Length) {
            // Example: a low register of 0xE0000004 followed by 0x00000001 combines into
            // 0x1E0000004. The low half keeps its flag bits, and the high half is read even when
            // it is zero.
            ulong high = (ulong)rawBaseAddressRegisters[i] << 32;
            returnValue.Add(new PciBaseAddress64(high | low));
          } else {
            // can't go without a high register.
            throw new ArgumentException("Last base address register claims to be 64 bytes wide but is only 32 bytes wide.");
          }
          continue;

        }
        if (addressWidth == 0) {
          returnValue.Add(new PciBaseAddress32(rawBaseAddressRegisters[i]));
          continue;
        }

        // Any width value other than 64-bit or zero is rejected rather than skipped.
        throw new ArgumentException(
          String.Format(CultureInfo.InvariantCulture, "Unsupported BaseAddressWidth: {0}", addressWidth.ToString())
        );
      }

      return returnValue.ToArray();
    }

    /// <summary>
    /// Runs the same walk as GetPciBaseAddresses, but overwrites registers instead of decoding
    /// them. Every nonzero register becomes 0xFFFFFFFF, and the register after a 64-bit entry is
    /// set to 0xFFFFFFFF even if it was zero. Zero registers stay as they are.
    /// </summary>
    internal static void MaskPciBaseAddresses(ref UInt32[] rawBaseAddressRegisters) {
      for (var i = 0; i < rawBaseAddressRegisters.Length; i++) {
        if (rawBaseAddressRegisters[i] == 0) {
          continue;
        }

        var addressSpace = (BaseAddressSpace)(rawBaseAddressRegisters[i]
          & ADDRESS_SPACE_MASK);
        if (addressSpace == BaseAddressSpace.IoSpace) {
          rawBaseAddressRegisters[i] |= 0xffffffff;
          continue;
        }

        var addressWidth = (BaseAddressWidth)(rawBaseAddressRegisters[i]
          & 6u);
        if (addressWidth == BaseAddressWidth.Type64Bit) {
          rawBaseAddressRegisters[i] |= 0xffffffff;
          // A 64-bit entry in the last slot has no high half to mask, so the method throws instead
          // of reading past the array.
          if (++i < rawBaseAddressRegisters.Length) {
            rawBaseAddressRegisters[i] = 0xffffffff;
          } else {
            // can't go without a high register.
            throw new ArgumentException("Last base address register claims to be 64 bytes wide but is only 32 bytes wide.");
          }
          continue;

        } 
        if (addressWidth == 0) {
          rawBaseAddressRegisters[i] |= 0xffffffff;
          continue;
        }

        throw new ArgumentException(
          String.Format(CultureInfo.InvariantCulture, "Unsupported BaseAddressWidth: {0}", addressWidth.ToString())
        );
      }

    }

    /// <summary>
    /// Each nonzero size register is matched to the next object in pciBaseAddresses, and that
    /// object must be of the same kind the register encodes. A mismatch, or running out of objects,
    /// throws. Objects with no matching size register are left unsized.
    /// </summary>
    internal static void SetPciBarSizes(
      PciBaseAddress[] pciBaseAddresses, UInt32[] rawBaseSizeRegisters) {
      var baseAddressIndex = 0;
      for (var i = 0; i < rawBaseSizeRegisters.Length; i++) {
        // Zero size registers do not advance baseAddressIndex, which keeps the pairing aligned
        // only if the address registers had zeros in the same places.
        if (rawBaseSizeRegisters[i] == 0) {
          continue;
        }

        var addressSpace = (BaseAddressSpace)(rawBaseSizeRegisters[i]
          & ADDRESS_SPACE_MASK);

        PciBaseAddress baseAddress;
        // Throws once the size registers describe more entries than there are decoded addresses.
        if (baseAddressIndex < pciBaseAddresses.Length) {
          baseAddress = pciBaseAddresses[baseAddressIndex];
        } else {
          throw new ArgumentOutOfRangeException("pciBaseAddresses",
            String.Format(CultureInfo.InvariantCulture, "There is no element at index {0}", baseAddressIndex));
        }

        if (addressSpace == BaseAddressSpace.IoSpace) {

          var ioAddress = baseAddress as PciBaseAddressIO;
          if (ioAddress != null) {
            ioAddress.SetSize(rawBaseSizeRegisters[i]);
            baseAddressIndex++;
            continue;

          } else {
            throw new ArgumentException(
              String.Format(CultureInfo.InvariantCulture, "The PCI base address at index {0} is of type {1},"
                + " but the corresponding size (at index {2}) is for type PciBaseAddressIO.", baseAddressIndex, baseAddress.GetType().Name, i));
          }

        } 

        var addressWidth = (BaseAddressWidth)(rawBaseSizeRegisters[i]
          & 6u);
        if (addressWidth == BaseAddressWidth.Type64Bit) {
          ulong low = rawBaseSizeRegisters[i];
          // When no high register follows, control falls past this block to the exception below.
          if (++i < rawBaseSizeRegisters.Length) {
            ulong high = (ulong)rawBaseSizeRegisters[i] << 32;
            var pciBaseAddress64 = baseAddress as PciBaseAddress64;
            if (pciBaseAddress64 != null) {
              pciBaseAddress64.SetSize(high | low);
              // The object index advances by one although two size registers were consumed.
              baseAddressIndex++;
              continue;

            } else {
              throw new ArgumentException(
                String.Format(CultureInfo.InvariantCulture, "The PCI base address at index {0} is of type {1},"
                  + " but the corresponding size (at index {2}) is for type PciBaseAddress64.", baseAddressIndex, baseAddress.GetType().Name, i));
            }
          }

          // can't go without a high register.
          throw new ArgumentException("Last size register claims to be 64 bytes wide but is only 32 bytes wide.");

        }
        if (addressWidth == 0) {
          var pciBaseAddress32 = baseAddress as PciBaseAddress32;
          if (pciBaseAddress32 != null) {
            pciBaseAddress32.SetSize(rawBaseSizeRegisters[i]);
            baseAddressIndex++;
            continue;

          } else {
            throw new ArgumentException(
              String.Format(CultureInfo.InvariantCulture, "The PCI base address at index {0} is of type {1},"
                + " but the corresponding size (at index {2}) is for type PciBaseAddress32.", baseAddressIndex, baseAddress.GetType().Name, i));
          }

        }

        // This is reached only for a width that is neither 64-bit nor zero, because every matched
        // case continues or throws first.
        throw new ArgumentException(
          String.Format(CultureInfo.InvariantCulture, "Unsupported BaseAddressWidth: {0}", addressWidth.ToString())
        );
      }
    }

    /// <summary>
    /// Identifies the kind of space (IO space or memory space).
    /// </summary>
    /// <remarks>
    /// This property reports whether the specified base address is for accessing
    /// an IO space or a memory space. IO spaces are not supported and most likely
    /// unimplemented on x86 64 bit architecture.
    /// </remarks>
    public abstract BaseAddressSpace Space { get; }

    /// <summary>
    /// Gets the width of the base address, i.e whether the address
    /// is 32- or 64-bit.
    /// </summary>
    public abstract BaseAddressWidth Width { get; }

    /// <summary>
    /// Indicates whether the <see cref="MemoryRange"/> is valid. Otherwise,
    /// a lazy initialization might simply not yet have been performed.
    /// </summary>
    public abstract Boolean IsSizeValid { get; }

    /// <summary>
    /// The mask of the bit indicating the address space of the BAR.
    /// </summary>
    /// <seealso href="http://wiki.osdev.org/PCI#Address_and_size_of_the_BAR">
    /// Address and size of the BAR
    /// </seealso>
    public const UInt32 ADDRESS_SPACE_MASK = 1;
  }
}
