namespace Melbenex.Tama.Rlid19 {
using Registers;
using TriaLink;
using System.Diagnostics.CodeAnalysis;
using System.CodeDom.Compiler;

[GeneratedCode("RegistersToTama.xsl", "24974")]
public interface SubscriptionConfiguration {
    int SubscriptionId {
        [TamaRegisterLoadAttribute(Offset = 0)]
        get;
    }
    int SubscriptionOwner {
        [TamaRegisterLoadAttribute(Offset = 4)]
        get;
    }
    int PRegisterTimestamp {
        [TamaRegisterLoadAttribute(Offset = 8)]
        get;
    }
    ITamaReadOnlyArray<int> PRegister {
        [TamaRegisterCompositeAttribute(Offset = 12, ShadowOffset = 12, Length = 5)]
        get;
    }
}
}
