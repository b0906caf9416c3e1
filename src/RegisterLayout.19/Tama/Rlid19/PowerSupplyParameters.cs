namespace Melbenex.Tama.Rlid19 {
using Registers;
using TriaLink;
using System;
using System.Diagnostics.CodeAnalysis;
using System.ComponentModel;
using System.CodeDom.Compiler;

[GeneratedCode("RegistersToTama.xsl", "24974")]
public interface PowerSupplyParameters {
    bool SinglePhaseOperation {
        [TamaRegisterLoadAttribute(Offset = 0)]
        get;
        [TamaRegisterStoreAttribute(Offset = 0)]
        set;
    }
    /// <summary>
    /// Obsolete. Use <see cref="SinglePhaseOperation"/> instead.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    bool Pad1 {
        [TamaRegisterLoadAttribute(Offset = 4)]
        get;
        [TamaRegisterStoreAttribute(Offset = 4)]
        set;
    }
    /// <summary>
    /// Obsolete. Use '<see cref="ExternalBrakeResistor"/>' instead.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    bool Pad2 {
        [TamaRegisterLoadAttribute(Offset = 8)]
        get;
        [TamaRegisterStoreAttribute(Offset = 8)]
        set;
    }
    bool ExternalBrakeResistor {
        [TamaRegisterLoadAttribute(Offset = 12)]
        get;
        [TamaRegisterStoreAttribute(Offset = 12)]
        set;
    }
}
}
