/*
 * Memory mapping flags. PciBus (0x5) contains the IsaBus bit (0x1), and MapInternal is zero, so
 * HasFlag reports MapInternal for any value.
 */
using System;

using Melbenex.Kithara.Base;
using Melbenex.Kithara.Interrupt;
using Melbenex.Kithara.Memory;
using Melbenex.Kithara.Handling;
using Melbenex.Kithara.IoPort;

namespace Melbenex.Kithara.Memory {
    [Flags]
    public enum PhysicalMemoryTypes : UInt32 {

        MapInternal    = 0x0,
        IsaBus         = 0x1,
        PciBus         = 0x5,
        ReportResource = 0x0400
    }
}
