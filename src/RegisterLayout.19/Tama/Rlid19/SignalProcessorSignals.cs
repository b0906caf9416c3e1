namespace Melbenex.Tama.Rlid19 {
using Registers;
using TriaLink;
using System.Diagnostics.CodeAnalysis;
using System.ComponentModel;
using System.CodeDom.Compiler;

[GeneratedCode("RegistersToTama.xsl", "24974")]
public interface SignalProcessorSignals {
    float Signal1Float {
        [TamaRegisterLoadAttribute(Offset = 0)]
        get;
    }
    float Signal2Float {
        [TamaRegisterLoadAttribute(Offset = 4)]
        get;
    }
    [EditorBrowsable(EditorBrowsableState.Never)]
    int Internal1 {
        [TamaRegisterLoadAttribute(Offset = 8)]
        get;
    }
    [EditorBrowsable(EditorBrowsableState.Never)]
    int Internal2 {
        [TamaRegisterLoadAttribute(Offset = 12)]
        get;
    }
    [EditorBrowsable(EditorBrowsableState.Never)]
    int PReg {
        [TamaRegisterLoadAttribute(Offset = 16)]
        get;
    }
    [EditorBrowsable(EditorBrowsableState.Never)]
    double Internal3 {
        [TamaRegisterLoadAttribute(Offset = 24)]
        get;
    }
}
}
