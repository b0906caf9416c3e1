#pragma warning disable 0618, 1591, 0169
namespace Melbenex.Tam.Rlid17
{
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Diagnostics.CodeAnalysis;
    using Melbenex.Tam.Registers;
    using Melbenex.TriaLink;
    
    [GeneratedCode("RegistersToCsharp.xsl", "24974")]
    [Description("Characterization of the connected encoder")]
    public enum EncoderType
    {
        [Description("No encoder used")]
        None = 0,
        [Description("Digital encoder used")]
        Digital = 1,
        [Description("Analog encoder used")]
        Analog = 4,
    }
}
#pragma warning restore 0618, 1591, 0169
