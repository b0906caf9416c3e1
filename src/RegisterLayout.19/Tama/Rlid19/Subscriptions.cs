namespace Melbenex.Tama.Rlid19 {
using Registers;
using TriaLink;
using System.Diagnostics.CodeAnalysis;
using System.CodeDom.Compiler;

[GeneratedCode("RegistersToTama.xsl", "24974")]
public interface Subscriptions {
    PublicationConfiguration Publishers_0 {
        [TamaRegisterCompositeAttribute(Offset = 0, ShadowOffset = 0)]
        get;
    }
    PublicationConfiguration Publishers_1 {
        [TamaRegisterCompositeAttribute(Offset = 64, ShadowOffset = 64)]
        get;
    }
    PublicationConfiguration Publishers_2 {
        [TamaRegisterCompositeAttribute(Offset = 128, ShadowOffset = 128)]
        get;
    }
    PublicationConfiguration Publishers_3 {
        [TamaRegisterCompositeAttribute(Offset = 192, ShadowOffset = 192)]
        get;
    }
    PublicationConfiguration Publishers_4 {
        [TamaRegisterCompositeAttribute(Offset = 256, ShadowOffset = 256)]
        get;
    }
    PublicationConfiguration Publishers_5 {
        [TamaRegisterCompositeAttribute(Offset = 320, ShadowOffset = 320)]
        get;
    }
    PublicationConfiguration Publishers_6 {
        [TamaRegisterCompositeAttribute(Offset = 384, ShadowOffset = 384)]
        get;
    }
    PublicationConfiguration Publishers_7 {
        [TamaRegisterCompositeAttribute(Offset = 448, ShadowOffset = 448)]
        get;
    }
    PublicationConfiguration Publishers_8 {
        [TamaRegisterCompositeAttribute(Offset = 512, ShadowOffset = 512)]
        get;
    }
    PublicationConfiguration Publishers_9 {
        [TamaRegisterCompositeAttribute(Offset = 576, ShadowOffset = 576)]
        get;
    }
    PublicationConfiguration Publishers_10 {
        [TamaRegisterCompositeAttribute(Offset = 640, ShadowOffset = 640)]
        get;
    }
    PublicationConfiguration Publishers_11 {
        [TamaRegisterCompositeAttribute(Offset = 704, ShadowOffset = 704)]
        get;
    }
    PublicationConfiguration Publishers_12 {
        [TamaRegisterCompositeAttribute(Offset = 768, ShadowOffset = 768)]
        get;
    }
    PublicationConfiguration Publishers_13 {
        [TamaRegisterCompositeAttribute(Offset = 832, ShadowOffset = 832)]
        get;
    }
    PublicationConfiguration Publishers_14 {
        [TamaRegisterCompositeAttribute(Offset = 896, ShadowOffset = 896)]
        get;
    }
    PublicationConfiguration Publishers_15 {
        [TamaRegisterCompositeAttribute(Offset = 960, ShadowOffset = 960)]
        get;
    }
    SubscriptionConfiguration Subscribers_0 {
        [TamaRegisterCompositeAttribute(Offset = 1024, ShadowOffset = 1024)]
        get;
    }
    SubscriptionConfiguration Subscribers_1 {
        [TamaRegisterCompositeAttribute(Offset = 1056, ShadowOffset = 1056)]
        get;
    }
    SubscriptionConfiguration Subscribers_2 {
        [TamaRegisterCompositeAttribute(Offset = 1088, ShadowOffset = 1088)]
        get;
    }
    SubscriptionConfiguration Subscribers_3 {
        [TamaRegisterCompositeAttribute(Offset = 1120, ShadowOffset = 1120)]
        get;
    }
    SubscriptionConfiguration Subscribers_4 {
        [TamaRegisterCompositeAttribute(Offset = 1152, ShadowOffset = 1152)]
        get;
    }
    SubscriptionConfiguration Subscribers_5 {
        [TamaRegisterCompositeAttribute(Offset = 1184, ShadowOffset = 1184)]
        get;
    }
    SubscriptionConfiguration Subscribers_6 {
        [TamaRegisterCompositeAttribute(Offset = 1216, ShadowOffset = 1216)]
        get;
    }
    SubscriptionConfiguration Subscribers_7 {
        [TamaRegisterCompositeAttribute(Offset = 1248, ShadowOffset = 1248)]
        get;
    }
    SubscriptionConfiguration Subscribers_8 {
        [TamaRegisterCompositeAttribute(Offset = 1280, ShadowOffset = 1280)]
        get;
    }
    SubscriptionConfiguration Subscribers_9 {
        [TamaRegisterCompositeAttribute(Offset = 1312, ShadowOffset = 1312)]
        get;
    }
    SubscriptionConfiguration Subscribers_10 {
        [TamaRegisterCompositeAttribute(Offset = 1344, ShadowOffset = 1344)]
        get;
    }
    SubscriptionConfiguration Subscribers_11 {
        [TamaRegisterCompositeAttribute(Offset = 1376, ShadowOffset = 1376)]
        get;
    }
    SubscriptionConfiguration Subscribers_12 {
        [TamaRegisterCompositeAttribute(Offset = 1408, ShadowOffset = 1408)]
        get;
    }
    SubscriptionConfiguration Subscribers_13 {
        [TamaRegisterCompositeAttribute(Offset = 1440, ShadowOffset = 1440)]
        get;
    }
    SubscriptionConfiguration Subscribers_14 {
        [TamaRegisterCompositeAttribute(Offset = 1472, ShadowOffset = 1472)]
        get;
    }
    SubscriptionConfiguration Subscribers_15 {
        [TamaRegisterCompositeAttribute(Offset = 1504, ShadowOffset = 1504)]
        get;
    }
}
}
