namespace Melbenex.Tama.Rlid7 {
	using Melbenex.TriaLink;
	using Melbenex.Tama.Registers;

    [System.CodeDom.Compiler.GeneratedCode("RegistersToTama.xsl", "24974")]
    public enum VectorModulationType
    {
        SinusoidalPwm = 0,
        ThirdHarmonicInjectionPwm = 1,
        SymmetricalPwm = 2,
        DiscontinuousMaxPwm = 3,
        DiscontinuousMinPwm = 4,
    }
}
