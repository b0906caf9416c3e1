namespace Melbenex.Kithara.IoPort.Pci {
    /// <summary>
    /// Indicates the memory space the base address is mapped in.
    /// </summary>
    public enum BaseAddressSpace : uint {

        /// <summary>
        /// Indicates the address is mapped in memory space.
        /// </summary>
        MemorySpace = 0,
        /// <summary>
        /// Indicates the address is mapped in input/output space.
        /// </summary>
        IoSpace = 1,
    }
}
