namespace Melbenex.Tama.Rlid19 {
using Registers;
using TriaLink;
using System.Diagnostics.CodeAnalysis;
using System.CodeDom.Compiler;

[GeneratedCode("RegistersToTama.xsl", "24974")]
public enum SignalProcessorMode {
    Off = 0,
    MaxMin = 1,
    Test1 = 2,
    DelayUs = 3,
    Histogram = 4,
    Test5 = 5,
}
}
