namespace Melbenex.Tama.Rlid19 {
using Registers;
using TriaLink;
using System;
using System.Diagnostics.CodeAnalysis;
using System.CodeDom.Compiler;

[GeneratedCode("RegistersToTama.xsl", "24974")]
public enum PositionLatchGlobal {
    None = 0,
    Index = 1,
    EncIn0 = 2,
    EncIn1 = 3,
    EncIn2 = 4,
    EncIn3 = 5,
}
}
