namespace Melbenex.Tama.Rlid19 {
using Registers;
using TriaLink;
using System;
using System.Diagnostics.CodeAnalysis;
using System.ComponentModel;
using System.CodeDom.Compiler;

[GeneratedCode("RegistersToTama.xsl", "24974")]
public interface TableDimension {
    int Size {
        [TamaRegisterLoadAttribute(Offset = 0)]
        get;
        [TamaRegisterStoreAttribute(Offset = 0)]
        set;
    }
    /// <summary>
    /// Obsolete.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    int Source {
        [TamaRegisterLoadAttribute(Offset = 4)]
        get;
        [TamaRegisterStoreAttribute(Offset = 4)]
        set;
    }
    float StartValue {
        [TamaRegisterLoadAttribute(Offset = 8)]
        get;
        [TamaRegisterStoreAttribute(Offset = 8)]
        set;
    }
    float Distance {
        [TamaRegisterLoadAttribute(Offset = 12)]
        get;
        [TamaRegisterStoreAttribute(Offset = 12)]
        set;
    }
}
}
