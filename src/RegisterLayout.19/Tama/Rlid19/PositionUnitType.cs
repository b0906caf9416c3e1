namespace Melbenex.Tama.Rlid19 {
using Registers;
using TriaLink;
using System;
using System.Diagnostics.CodeAnalysis;
using System.CodeDom.Compiler;

/// <summary>
/// Obsolete. Please use CUnit instead.
/// </summary>
[GeneratedCode("RegistersToTama.xsl", "24974")]
public enum PositionUnitType {
    unspecified = 0,
    u = 0,
    m = 1,
    mm = 2,
    rad = 5,
    degree = 6,
    turns = 7,
}
}
