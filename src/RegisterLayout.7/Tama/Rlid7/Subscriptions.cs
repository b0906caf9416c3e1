namespace Melbenex.Tama.Rlid7 {
	using Melbenex.TriaLink;
	using Melbenex.Tama.Registers;

    [System.CodeDom.Compiler.GeneratedCode("RegistersToTama.xsl", "24974")]
    public interface Subscriptions
    {
        PublicationParameters Publishers_0
        {
            [TamaRegisterComposite(Offset=0, ShadowOffset=0)]
            get;
        }
        PublicationParameters Publishers_1
        {
            [TamaRegisterComposite(Offset=144, ShadowOffset=144)]
            get;
        }
        PublicationParameters Publishers_2
        {
            [TamaRegisterComposite(Offset=288, ShadowOffset=288)]
            get;
        }
        PublicationParameters Publishers_3
        {
            [TamaRegisterComposite(Offset=432, ShadowOffset=432)]
            get;
        }
        SubscriptionParameters Subscribers_0
        {
            [TamaRegisterComposite(Offset=576, ShadowOffset=576)]
            get;
        }
        SubscriptionParameters Subscribers_1
        {
            [TamaRegisterComposite(Offset=604, ShadowOffset=604)]
            get;
        }
        SubscriptionParameters Subscribers_2
        {
            [TamaRegisterComposite(Offset=632, ShadowOffset=632)]
            get;
        }
        SubscriptionParameters Subscribers_3
        {
            [TamaRegisterComposite(Offset=660, ShadowOffset=660)]
            get;
        }
    }
}
