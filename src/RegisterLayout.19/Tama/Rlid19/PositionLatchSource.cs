namespace Melbenex.Tama.Rlid19 {
using Registers;
using TriaLink;
using System;
using System.Diagnostics.CodeAnalysis;
using System.CodeDom.Compiler;

[GeneratedCode("RegistersToTama.xsl", "24974")]
public enum PositionLatchSource {
    Index = 0,
    EncIn0 = 2,
    EncIn1 = 3,
    EncIn2 = 4,
    EncIn3 = 5,
    GlobalStandard = 10,
    GlobalOption = 11,
    GlobalStandardOtherAxis = 12,
    GlobalOptionOtherAxis = 13,
    Axis0AuxIn1 = 14,
    DigIn1 = 20,
    DigIn2 = 21,
    DigIn3 = 22,
    DigIn4 = 23,
    DigIn5 = 24,
    DigIn6 = 25,
    PositionError = 30,
    Current = 31,
}
}
