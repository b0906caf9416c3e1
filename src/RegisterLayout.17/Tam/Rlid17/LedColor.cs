#pragma warning disable 0618, 1591, 0169
namespace Melbenex.Tam.Rlid17
{
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Diagnostics.CodeAnalysis;
    using Melbenex.Tam.Registers;
    using Melbenex.TriaLink;
    
    [GeneratedCode("RegistersToCsharp.xsl", "24974")]
    [Description("LED colors.")]
    public enum LedColor
    {
        [Description("Not lighted")]
        Off = 0,
        [Description("Green")]
        Green = 1,
        [Description("Red")]
        Red = 2,
        [Description("Red and Green")]
        RedGreen = 3,
    }
}
#pragma warning restore 0618, 1591, 0169
