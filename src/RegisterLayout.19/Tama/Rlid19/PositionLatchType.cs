namespace Melbenex.Tama.Rlid19 {
using Registers;
using TriaLink;
using System.Diagnostics.CodeAnalysis;
using System.CodeDom.Compiler;

[GeneratedCode("RegistersToTama.xsl", "24974")]
public enum PositionLatchType {
    RisingEdge = 0,
    FallingEdge = 1,
    ActiveHigh = 2,
    ActiveLow = 3,
}
}
