namespace Melbenex.Tama.Rlid19 {
using Registers;
using TriaLink;
using System.Diagnostics.CodeAnalysis;
using System.CodeDom.Compiler;

[GeneratedCode("RegistersToTama.xsl", "24974")]
public enum TableCommand {
    None = 0,
    Commit = 1,
    Reload = 2,
    Erase = 3,
    Scope = 4,
}
}
