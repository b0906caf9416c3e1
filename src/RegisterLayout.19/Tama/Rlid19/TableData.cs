namespace Melbenex.Tama.Rlid19 {
using Registers;
using TriaLink;
using System;
using System.Diagnostics.CodeAnalysis;
using System.CodeDom.Compiler;

[GeneratedCode("RegistersToTama.xsl", "24974")]
public interface TableData {
    int Index {
        [TamaRegisterLoadAttribute(Offset = 0)]
        get;
        [TamaRegisterStoreAttribute(Offset = 0)]
        set;
    }
    ITamaArray<float> Float {
        [TamaRegisterCompositeAttribute(Offset = 4, ShadowOffset = 4, Length = 1000)]
        get;
    }
    ITamaArray<int> Integer {
        [TamaRegisterCompositeAttribute(Offset = 4004, ShadowOffset = 4004, Length = 1000)]
        get;
    }
    ITamaArray<double> Double {
        [TamaRegisterCompositeAttribute(Offset = 8008, ShadowOffset = 8008, Length = 1000)]
        get;
    }
}
}
