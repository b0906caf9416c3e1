namespace Melbenex.Tama.Rlid19 {
using Registers;
using TriaLink;
using System;
using System.Diagnostics.CodeAnalysis;
using System.CodeDom.Compiler;

[GeneratedCode("RegistersToTama.xsl", "24974")]
public interface SignalProcessorCommands {
    SignalProcessorMode Mode {
        [TamaRegisterLoadAttribute(Offset = 0)]
        get;
        [TamaRegisterStoreAttribute(Offset = 0)]
        set;
    }
    int Uri {
        [TamaRegisterLoadAttribute(Offset = 4)]
        get;
        [TamaRegisterStoreAttribute(Offset = 4)]
        set;
    }
    bool Start {
        [TamaRegisterLoadAttribute(Offset = 8)]
        get;
        [TamaRegisterStoreAttribute(Offset = 8)]
        set;
    }
    float Parameter {
        [TamaRegisterLoadAttribute(Offset = 12)]
        get;
        [TamaRegisterStoreAttribute(Offset = 12)]
        set;
    }
}
}
