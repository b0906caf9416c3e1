namespace Melbenex.Tama.Rlid19 {
using Registers;
using TriaLink;
using System.Diagnostics.CodeAnalysis;
using System.CodeDom.Compiler;

[GeneratedCode("RegistersToTama.xsl", "24974")]
public interface Table {
    TableCommand Command {
        [TamaRegisterLoadAttribute(Offset = 0)]
        get;
        [TamaRegisterStoreAttribute(Offset = 0)]
        set;
    }
    int State {
        [TamaRegisterLoadAttribute(Offset = 4)]
        get;
    }
    TableHeader Header {
        [TamaRegisterCompositeAttribute(Offset = 8, ShadowOffset = 8)]
        get;
    }
    TableData Data {
        [TamaRegisterCompositeAttribute(Offset = 216, ShadowOffset = 216)]
        get;
    }
}
}
