namespace Melbenex.Tama.Rlid19 {
using Registers;
using TriaLink;
using System.Diagnostics.CodeAnalysis;
using System.CodeDom.Compiler;

[GeneratedCode("RegistersToTama.xsl", "24974")]
public enum PositionLatchState {
    Disabled = 0,
    Preparing = 1,
    Search = 2,
    Found = 3,
    Error = 4,
}
}
