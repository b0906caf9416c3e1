namespace Melbenex.Kithara.IoPort.Pci {
    /// <summary>
    /// Id numbers of capability structures defined in the PCI 2.3 specification (filed byCapID in capability structures).
    /// </summary>
    /// <remarks>
    /// <para>The PCI device header's status register contains the status flag PCI_STATUS_NEW_CAP, if capabilities are supported by the device. Capabilities are an extension of the support of the PCI bus standard and provide specific device functions. The structure, size, and contents of the capability specific register set depend on the assigned capability id.The list of capabilties (pointed to by the offset given in PCI_HDR_CAPABILITIES_POINTER) contains 8 bit pointers in the period of 4. The end of the list is marked by PCI_END_OF_CAPABILITIES_LIST.</para>
    /// </remarks>
    public enum CapabilityId : byte {

        /// <summary>
        /// Reserved.
        /// </summary>
        Reserved = 0,
        /// <summary>
        /// Indicates the support of power management functions.
        /// </summary>
        PowerManagementInterface = 0x01,
        /// <summary>
        /// AGP devices.
        /// </summary>
        AcceleratedGraphicsPort = 0x02,
        /// <summary>
        /// Vital product data device.
        /// </summary>
        VitalProductData = 0x03,
        /// <summary>
        /// Slot id feature (i.e. generic expansion chassis).
        /// </summary>
        SlotIdentification = 0x04,
        /// <summary>
        /// MSI Enabled device.
        /// </summary>
        MessageSignaledInterrupts = 0x05,
        /// <summary>
        /// Indicates the support of CompactPCI Hot Swap specific functions.
        /// </summary>
        CompactPciHotSwap = 0x06,
        /// <summary>
        /// Indicates the support of PCI express devices (only in extended configuration space).
        /// </summary>
        PciExpress = 0x10,
    }
}
