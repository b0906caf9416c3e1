/*
 * Bit flags naming DMA transfer kinds, which combine with bitwise OR.
 */
using System;

namespace Melbenex.TriaLink.Adapter.Pci.Native {

    [Flags]
    internal enum DmaTransfer : uint {
        RxAsynchron = 0x0001u,
        RxIsochron  = 0x0002u,
        TxAsynchron = 0x0004u,
        TxIsochron  = 0x0008u,
        Sdram       = 0x0010u,
        Timestamp   = 0x0020u,
        ManualRange = 0x0040u,
        /// <summary>
        /// Sets the low sixteen bits, including every flag above.
        /// </summary>
        All         = 0xFFFFu,
    }
}
