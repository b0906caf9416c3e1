namespace Melbenex.Kithara.IoPort.Pci {
    /// <summary>
    /// Interrupt types of the PCI interrupt pins.
    /// </summary>
    public enum InterruptPinType : byte {

        /// <summary>
        /// The 'A'-type interrupt.
        /// </summary>
        Inta = 0x1,
        /// <summary>
        /// The 'B'-type interrupt.
        /// </summary>
        Intb = 0x2,
        /// <summary>
        /// The 'C'-type interrupt.
        /// </summary>
        Intc = 0x3,
        /// <summary>
        /// The 'D'-type interrupt.
        /// </summary>
        Intd = 0x4,
    }
}
