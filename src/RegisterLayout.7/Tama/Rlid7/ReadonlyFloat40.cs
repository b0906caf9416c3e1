namespace Melbenex.Tama.Rlid7 {
	using Melbenex.TriaLink;
	using Melbenex.Tama.Registers;

    [System.CodeDom.Compiler.GeneratedCode("RegistersToTama.xsl", "24974")]
    public interface ReadonlyFloat40
    {
        float Float32
        {
            [TamaRegisterLoad(Offset=0)]
            get;
        }
        int Extension
        {
            [TamaRegisterLoad(Offset=4)]
            get;
        }
    }
}
