namespace Melbenex.Tama.Rlid19 {
using Registers;
using TriaLink;
using System.Diagnostics.CodeAnalysis;
using System.CodeDom.Compiler;

[GeneratedCode("RegistersToTama.xsl", "24974")]
public interface PublicationConfiguration {
    PublicationCommand Activation {
        [TamaRegisterLoadAttribute(Offset = 0)]
        get;
    }
    int PublicationId {
        [TamaRegisterLoadAttribute(Offset = 4)]
        get;
    }
    int Header1 {
        [TamaRegisterLoadAttribute(Offset = 8)]
        get;
    }
    bool FromTrialink {
        [TamaRegisterLoadAttribute(Offset = 12)]
        get;
    }
    int PublicationOwner {
        [TamaRegisterLoadAttribute(Offset = 16)]
        get;
    }
    uint DownsamplingTicks {
        [TamaRegisterLoadAttribute(Offset = 20)]
        get;
    }
    int PRegister0 {
        [TamaRegisterLoadAttribute(Offset = 24)]
        get;
    }
    int PRegister1 {
        [TamaRegisterLoadAttribute(Offset = 28)]
        get;
    }
    int PRegister2 {
        [TamaRegisterLoadAttribute(Offset = 32)]
        get;
    }
    int PRegister3 {
        [TamaRegisterLoadAttribute(Offset = 36)]
        get;
    }
    int PRegister4 {
        [TamaRegisterLoadAttribute(Offset = 40)]
        get;
    }
    int PRegisterExt {
        [TamaRegisterLoadAttribute(Offset = 44)]
        get;
    }
    int PRegisterTrigger {
        [TamaRegisterLoadAttribute(Offset = 48)]
        get;
    }
    TriggerDataType TriggerSignalDataType {
        [TamaRegisterLoadAttribute(Offset = 52)]
        get;
    }
    int TriggerLevelOrEpsilon {
        [TamaRegisterLoadAttribute(Offset = 56)]
        get;
    }
    uint HighSpeed {
        [TamaRegisterLoadAttribute(Offset = 60)]
        get;
    }
}
}
