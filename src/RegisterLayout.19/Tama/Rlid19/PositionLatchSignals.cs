namespace Melbenex.Tama.Rlid19 {
using Registers;
using TriaLink;
using System.Diagnostics.CodeAnalysis;
using System.ComponentModel;
using System.CodeDom.Compiler;

[GeneratedCode("RegistersToTama.xsl", "24974")]
public interface PositionLatchSignals {
    bool EncoderIndex {
        [TamaRegisterLoadAttribute(Offset = 0)]
        get;
    }
    bool Trigger {
        [TamaRegisterLoadAttribute(Offset = 4)]
        get;
    }
    PositionLatchState State {
        [TamaRegisterLoadAttribute(Offset = 8)]
        get;
    }
    [EditorBrowsable(EditorBrowsableState.Never)]
    int Pad2 {
        [TamaRegisterLoadAttribute(Offset = 12)]
        get;
    }
    double Position {
        [TamaRegisterLoadAttribute(Offset = 16)]
        get;
    }
    float PositionFloat {
        [TamaRegisterLoadAttribute(Offset = 24)]
        get;
    }
    [EditorBrowsable(EditorBrowsableState.Never)]
    bool Done {
        [TamaRegisterLoadAttribute(Offset = 28)]
        get;
    }
    long Count {
        [TamaRegisterLoadAttribute(Offset = 32)]
        get;
    }
}
}
