namespace Melbenex.Tama.Rlid7 {
	using Melbenex.TriaLink;
	using Melbenex.Tama.Registers;

    [System.CodeDom.Compiler.GeneratedCode("RegistersToTama.xsl", "24974")]
    public interface SubscriptionParameters
    {
        int SubscriptionId
        {
            [TamaRegisterLoad(Offset=0)]
            get;
        }
        int RegisterOffsetTimestamp
        {
            [TamaRegisterLoad(Offset=4)]
            get;
        }
        ITamaReadOnlyArray<int> RegisterOffsets
        {
            [TamaRegisterComposite(Offset=8, Length=5, ShadowOffset=8)]
            get;
        }
    }
}
