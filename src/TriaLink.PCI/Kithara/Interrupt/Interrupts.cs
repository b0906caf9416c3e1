/*
 * Flag set passed as the flags argument of KS_createDeviceInterruptEx; values combine with bitwise
 * OR.
 */
using System;

namespace Melbenex.Kithara.Interrupt {
    [Flags]
    public enum Interrupts : uint {
        AcceptPending    = 0x00000002,
        ReportResource   = 0x0400,
        DontUseSmp       = 0x2000,
        DontPassNext     = 0x20000,
        PciInterrupt     = 0x40000,
        UseSmp           = 0x80000
    }
}
