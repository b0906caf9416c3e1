namespace Melbenex.Tama.Rlid19 {
using Registers;
using TriaLink;
using System.Diagnostics.CodeAnalysis;
using System.CodeDom.Compiler;

[GeneratedCode("RegistersToTama.xsl", "24974")]
public interface SafetyFOutputs {
    bool F1 {
        [TamaRegisterLoadAttribute(Offset = 0)]
        get;
        [TamaRegisterStoreAttribute(Offset = 0)]
        set;
    }
    bool F2 {
        [TamaRegisterLoadAttribute(Offset = 4)]
        get;
        [TamaRegisterStoreAttribute(Offset = 4)]
        set;
    }
    bool F3 {
        [TamaRegisterLoadAttribute(Offset = 8)]
        get;
        [TamaRegisterStoreAttribute(Offset = 8)]
        set;
    }
    bool F4 {
        [TamaRegisterLoadAttribute(Offset = 12)]
        get;
        [TamaRegisterStoreAttribute(Offset = 12)]
        set;
    }
    bool F5 {
        [TamaRegisterLoadAttribute(Offset = 16)]
        get;
        [TamaRegisterStoreAttribute(Offset = 16)]
        set;
    }
    bool F6 {
        [TamaRegisterLoadAttribute(Offset = 20)]
        get;
        [TamaRegisterStoreAttribute(Offset = 20)]
        set;
    }
}
}
