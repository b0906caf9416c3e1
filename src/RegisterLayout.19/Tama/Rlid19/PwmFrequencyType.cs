namespace Melbenex.Tama.Rlid19 {
using Registers;
using TriaLink;
using System.Diagnostics.CodeAnalysis;
using System.CodeDom.Compiler;

[GeneratedCode("RegistersToTama.xsl", "24974")]
public enum PwmFrequencyType {
    /// <summary>
    /// Default. Frequency to derive all other timebases.
    /// </summary>
    pwm100kHz = 0,
    /// <summary>
    /// Old frequency, default only for version 1 firmwares
    /// </summary>
    pwm50kHz = 1,
}
}
