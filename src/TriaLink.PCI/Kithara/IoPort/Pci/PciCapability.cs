using System;

namespace Melbenex.Kithara.IoPort.Pci {

	/// <summary>
	/// Represents a single item from the list of Capabilities of a PCI device.
	/// </summary>
	public class PciCapability {
		const Byte LIST_TERMINAL = 0x00;

		/// <summary>
		/// Mask to get capability pointer.
		/// </summary>
		public const Byte POINTER_MASK = 0xFC;

		readonly Byte address;

		readonly CapabilityId id;

		readonly Boolean hasNextCapabilityPointer;

		readonly Byte nextCapabilityPointer;

		internal PciCapability(Byte rawPointer, IPciDeviceComponent component) {
			// Capability structures sit at dword-aligned offsets, so the two low bits are dropped.
			address = (Byte) (rawPointer & POINTER_MASK);
			// A masked zero ends the list, so there is no capability to read.
			if (address == LIST_TERMINAL) {
				throw new ArgumentException("Invalid rawPointer value " + LIST_TERMINAL, "rawPointer");
			}

			id = (CapabilityId) component.GetRegisterByte(Address);
			// The id is the capability's first byte and the next pointer follows it. Address is at
			// most 0xFC, so adding 1 never wraps.
			nextCapabilityPointer = component.GetRegisterByte((Byte) (Address + 1));

			hasNextCapabilityPointer = nextCapabilityPointer != 0;
		}

		/// <summary>
		/// Checks if the <paramref name="rawPointer"/> corresponds to a 
		/// valid value for the CapabilityPointer, that is, if the masked 
		/// pointer is not the list terminal.
		/// </summary>
		/// <param name="rawPointer">given value to check if pointer is valid</param>
		/// <returns>true - if input value is a valid pointer value; false - otherwise</returns>
		public static Boolean IsValidCapabilitiesPointer(Byte rawPointer) {
			// Uses the same mask as the constructor, so true here means constructing from this
			// pointer does not throw.
			return (rawPointer & PciCapability.POINTER_MASK) != 0;
		}

		/// <summary>
		/// Gets the address of this capability in the <see cref="IPciDeviceComponent"/>'s configuration space.
		/// </summary>
		public Byte Address { get { return address; } }

		/// <summary>
		/// Gets the capability id.
		/// </summary>
		public CapabilityId Id { get { return id; } }

		/// <summary>
		/// Gets if the capability has a next capability pointer.
		/// </summary>
		public Boolean HasNextCapabilityPointer { get { return hasNextCapabilityPointer; } }

		/// <summary>
		/// Gets the next capability pointer from the list.
		/// </summary>
		public Byte NextCapabilityPointer { get { return nextCapabilityPointer; } }
	}
}
