namespace Melbenex.Tama.Rlid19 {
using Registers;
using TriaLink;
using System.Diagnostics.CodeAnalysis;
using System.CodeDom.Compiler;

[GeneratedCode("RegistersToTama.xsl", "24974")]
public enum SynchronizationState {
    NoLink = 0,
    Prepare1 = 1,
    Init = 2,
    /// <summary>
    /// Outside master's domain, even if distributed clock system might be available
    /// </summary>
    NoDistributedClock = 5,
    Ramping = 7,
    /// <summary>
    /// Master system of distributed clocks
    /// </summary>
    DcMaster = 10,
    DcSlaveLocking = 12,
    DcSlave = 14,
}
}
