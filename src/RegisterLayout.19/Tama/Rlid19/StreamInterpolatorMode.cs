namespace Melbenex.Tama.Rlid19 {
using Registers;
using TriaLink;
using System.Diagnostics.CodeAnalysis;
using System.CodeDom.Compiler;

[GeneratedCode("RegistersToTama.xsl", "24974")]
public enum StreamInterpolatorMode {
    Polynom3A = 0,
    Polynom4A = 5,
    BSpline3A = 10,
}
}
