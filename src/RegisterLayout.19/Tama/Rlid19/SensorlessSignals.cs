namespace Melbenex.Tama.Rlid19 {
using Registers;
using TriaLink;
using System.Diagnostics.CodeAnalysis;
using System.CodeDom.Compiler;

[GeneratedCode("RegistersToTama.xsl", "24974")]
public interface SensorlessSignals {
    float CurrentAlpha {
        [TamaRegisterLoadAttribute(Offset = 0)]
        get;
    }
    float CurrentBeta {
        [TamaRegisterLoadAttribute(Offset = 4)]
        get;
    }
    float VoltAlpha {
        [TamaRegisterLoadAttribute(Offset = 8)]
        get;
    }
    float VoltBeta {
        [TamaRegisterLoadAttribute(Offset = 12)]
        get;
    }
    float InductionAlpha {
        [TamaRegisterLoadAttribute(Offset = 16)]
        get;
    }
    float InductionBeta {
        [TamaRegisterLoadAttribute(Offset = 20)]
        get;
    }
    float Angle {
        [TamaRegisterLoadAttribute(Offset = 24)]
        get;
    }
    float AngleError {
        [TamaRegisterLoadAttribute(Offset = 28)]
        get;
    }
    int CntLast {
        [TamaRegisterLoadAttribute(Offset = 32)]
        get;
    }
    int CntDiff {
        [TamaRegisterLoadAttribute(Offset = 36)]
        get;
    }
    /// <summary>
    /// Filtered InductionAlpha to suppress high frequency harmonics of the signal.
    /// </summary>
    float InductionAlphaFiltered {
        [TamaRegisterLoadAttribute(Offset = 40)]
        get;
    }
    /// <summary>
    /// Filtered InductionBeta to suppress high frequency harmonics of the signal.
    /// </summary>
    float InductionBetaFiltered {
        [TamaRegisterLoadAttribute(Offset = 44)]
        get;
    }
}
}
