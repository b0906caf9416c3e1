namespace Melbenex.Tama.Rlid19 {
using Registers;
using TriaLink;
using System.Diagnostics.CodeAnalysis;
using System.CodeDom.Compiler;

[GeneratedCode("RegistersToTama.xsl", "24974")]
public interface Tables {
    Table Small1 {
        [TamaRegisterCompositeAttribute(Offset = 0, ShadowOffset = 0)]
        get;
    }
    Table Small2 {
        [TamaRegisterCompositeAttribute(Offset = 240, ShadowOffset = 240)]
        get;
    }
    Table Small3 {
        [TamaRegisterCompositeAttribute(Offset = 480, ShadowOffset = 480)]
        get;
    }
    Table Small4 {
        [TamaRegisterCompositeAttribute(Offset = 720, ShadowOffset = 720)]
        get;
    }
    Table Small5 {
        [TamaRegisterCompositeAttribute(Offset = 960, ShadowOffset = 960)]
        get;
    }
    Table Small6 {
        [TamaRegisterCompositeAttribute(Offset = 1200, ShadowOffset = 1200)]
        get;
    }
    Table Small7 {
        [TamaRegisterCompositeAttribute(Offset = 1440, ShadowOffset = 1440)]
        get;
    }
    Table Small8 {
        [TamaRegisterCompositeAttribute(Offset = 1680, ShadowOffset = 1680)]
        get;
    }
    Table Large1 {
        [TamaRegisterCompositeAttribute(Offset = 1920, ShadowOffset = 1920)]
        get;
    }
    Table Large2 {
        [TamaRegisterCompositeAttribute(Offset = 2160, ShadowOffset = 2160)]
        get;
    }
}
}
