using System;

namespace Melbenex.Kithara.IoPort.Pci {
    /// <summary>
    /// Represents a single PCI device (which is not a bridge)
    /// </summary>
    public interface IPciDevice : IPciDeviceComponent {

        /// <summary>
        /// Gets the pointer to the CardBus Information Structure.
        /// </summary>
        /// <value>The pointer to the CIS. Set to zero, if not provided.</value>
        /// <remarks>
        /// The CIS provides extended information for devices with a CardBus interface. Returns 0, if the CIS is not supported. The information is decoded in rg_ci_strucure.
        /// </remarks>
        UInt32 CisPointer { get; }
        /// <summary>
        /// Gets the vendor which supplied the board.
        /// </summary>
        /// <remarks>
        /// The vendor id is assigned by the PCI SIG. Can be retrieved directly with the Register command.
        /// </remarks>
        UInt16 SubVendorId { get; }
        /// <summary>
        /// Gets the identifier for the device, specified by the supplier.
        /// </summary>
        /// <remarks>
        /// Can be retrieved directly with the Register command.
        /// </remarks>
        UInt16 SubsystemId { get; }
        /// <summary>
        /// Gets the base address of an extra ROM on the device.
        /// </summary>
        /// <value>The expansion ROM base address.</value>
        PciBaseAddressRom ExpansionRom { get; }
        /// <summary>
        /// Gets the pointer to the capabilities list.
        /// </summary>
        /// <value>The capabilities pointer.</value>
        /// <remarks>
        /// Absent, if PCI_STATUS_NEW_CAP in the status flags is not set.
        /// </remarks>
        Byte CapabilitiesPointer { get; }
        /// <summary>
        /// Gets the legacy interrupt line (APIC compatible numbers).
        /// </summary>
        /// <remarks>
        /// This register is only availalbe for systems that require cooperation between device drivers and the BIOS. This register is also commonly referred to as the IRQ number. This register is read-write. Default value: 0x0. It is initialized by the configuration software as part of initialized the system.
        /// </remarks>
        Byte InterruptLine { get; }
        /// <summary>
        /// Gets the interrupt pin used by the device.
        /// </summary>
        /// <remarks>
        /// The four pins allowed under PCI are defined as INTA, INTB, INTC and INTD. A value of 0 in this register indicates that the device uses no legacy interrupt pins at all. Only uses a single interrupt pin. It must be set to 0x1, since INTA is used by all PCI peripherals which are not multifunctional. This register is read-only. Default value: 0x1. 
        /// </remarks>
        InterruptPinType InterruptPin { get; }
        /// <summary>
        /// Gets how long a period the device needs, in 0.25 microsec units.
        /// </summary>
        /// <remarks>
        /// It might be used by configuration software to determine how long a period the device needs to remain the master of the PCI bus. This register is read-only. Default value: 0x0.
        /// </remarks>
        Byte MinimumGrant { get; }
        /// <summary>
        /// Gets how often a device needs to access the PCI bus, in 0.25 microsec units.
        /// </summary>
        /// <remarks>
        /// This number assumes a clock rate of 25MHz. This register is read-only. Default value: 0x0. Devices which do not specify a value indicate a great sensitivity to latency. Possible values range from 0x80 to 0xFF.
        /// </remarks>
        Byte MaximumLatency { get; }
    }
}
