using System;

namespace Melbenex.Kithara.IoPort.Pci {

    /// <summary>
    /// Width of the base address.
    /// </summary>
    public enum BaseAddressWidth : uint {
        
        /// <summary>
        /// Indicates the base address is locatable anywhere in 32-bit address space.
        /// </summary>
        Type32Bit = 0,
        /// <summary>
        /// Indicates the base address is locatable only in the lowest  of 1MB of address space (20-bit decode).
        /// </summary>
        Type20Bit = 2,
        /// <summary>
        /// Indicates the base address is locatable anywhere in 64-bit address space.
        /// </summary>
        Type64Bit = 4,
        /// <summary>
        /// Obsolete, do not use.
        /// </summary>
        Reserved = 6,
    }
}
