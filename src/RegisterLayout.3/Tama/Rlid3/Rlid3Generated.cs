namespace Melbenex.Tama.Rlid3
{
    using Melbenex.TriaLink;
    using Melbenex.Tama.Registers;

    [System.CodeDom.Compiler.GeneratedCode("RegistersToTama.xsl", "24974")]
    public interface PublicationParameters
    {
        PublicationCommand Activation
        {
            [TamaRegisterLoad(Offset=0)]
            get;
        }
        int PublicationId
        {
            [TamaRegisterLoad(Offset=4)]
            get;
        }
        int PublicationDestination
        {
            [TamaRegisterLoad(Offset=8)]
            get;
        }
        Port PublicationDestinationType
        {
            [TamaRegisterLoad(Offset=12)]
            get;
        }
        int DownsamplingFactor
        {
            [TamaRegisterLoad(Offset=16)]
            get;
        }
        ITamaReadOnlyArray<int> RegisterOffsets
        {
            [TamaRegisterComposite(Offset=20, Length=5, ShadowOffset=20)]
            get;
        }
        int TriggerSignalOffset
        {
            [TamaRegisterLoad(Offset=40)]
            get;
        }
        TriggerDataType TriggerSignalDataType
        {
            [TamaRegisterLoad(Offset=44)]
            get;
        }
        int TriggerLevelOrEpsilon
        {
            [TamaRegisterLoad(Offset=48)]
            get;
        }
        bool HighSpeed
        {
            [TamaRegisterLoad(Offset=52)]
            get;
        }
        bool EndpointOne
        {
            [TamaRegisterLoad(Offset=56)]
            get;
        }
        int WriteIndexBase
        {
            [TamaRegisterLoad(Offset=60)]
            get;
        }
        ITamaReadOnlyArray<int> HighSpeedSignalBuffer
        {
            [TamaRegisterComposite(Offset=64, Length=20, ShadowOffset=64)]
            get;
        }
    }

    [System.CodeDom.Compiler.GeneratedCode("RegistersToTama.xsl", "24974")]
    public interface ReadonlyFloat40
    {
        float Float32
        {
            [TamaRegisterLoad(Offset=0)]
            get;
        }
        int Extension
        {
            [TamaRegisterLoad(Offset=4)]
            get;
        }
    }

    [System.CodeDom.Compiler.GeneratedCode("RegistersToTama.xsl", "24974")]
    public interface SubscriptionParameters
    {
        int SubscriptionId
        {
            [TamaRegisterLoad(Offset=0)]
            get;
        }
        int RegisterOffsetTimestamp
        {
            [TamaRegisterLoad(Offset=4)]
            get;
        }
        ITamaReadOnlyArray<int> RegisterOffsets
        {
            [TamaRegisterComposite(Offset=8, Length=5, ShadowOffset=8)]
            get;
        }
    }

    [System.CodeDom.Compiler.GeneratedCode("RegistersToTama.xsl", "24974")]
    public interface Subscriptions
    {
        PublicationParameters Publishers_0
        {
            [TamaRegisterComposite(Offset=0, ShadowOffset=0)]
            get;
        }
        PublicationParameters Publishers_1
        {
            [TamaRegisterComposite(Offset=144, ShadowOffset=144)]
            get;
        }
        PublicationParameters Publishers_2
        {
            [TamaRegisterComposite(Offset=288, ShadowOffset=288)]
            get;
        }
        PublicationParameters Publishers_3
        {
            [TamaRegisterComposite(Offset=432, ShadowOffset=432)]
            get;
        }
        SubscriptionParameters Subscribers_0
        {
            [TamaRegisterComposite(Offset=576, ShadowOffset=576)]
            get;
        }
        SubscriptionParameters Subscribers_1
        {
            [TamaRegisterComposite(Offset=604, ShadowOffset=604)]
            get;
        }
        SubscriptionParameters Subscribers_2
        {
            [TamaRegisterComposite(Offset=632, ShadowOffset=632)]
            get;
        }
        SubscriptionParameters Subscribers_3
        {
            [TamaRegisterComposite(Offset=660, ShadowOffset=660)]
            get;
        }
    }

    [System.CodeDom.Compiler.GeneratedCode("RegistersToTama.xsl", "24974")]
    public interface Tama
    {
        ITamaArray<int> CodeMemory
        {
            [TamaRegisterComposite(Offset=0, Length=2000, ShadowOffset=0)]
            get;
        }
        TamaVirtualMachineState AsynchronousTamaVirtualMachineState
        {
            [TamaRegisterLoad(Offset=8000)]
            get;
        }
        int AsynchronousMainCommand
        {
            [TamaRegisterLoad(Offset=8004)]
            get;
            [TamaRegisterStore(Offset=8004)]
            set;
        }
        int AsynchronousMainState
        {
            [TamaRegisterLoad(Offset=8008)]
            get;
            [TamaRegisterStore(Offset=8008)]
            set;
        }
        TamaVirtualMachineState IsochronousTamaVirtualMachineState
        {
            [TamaRegisterLoad(Offset=8012)]
            get;
        }
        int IsochronousMainCommand
        {
            [TamaRegisterLoad(Offset=8016)]
            get;
            [TamaRegisterStore(Offset=8016)]
            set;
        }
        int IsochronousMainState
        {
            [TamaRegisterLoad(Offset=8020)]
            get;
            [TamaRegisterStore(Offset=8020)]
            set;
        }
        TamaVariables Variables
        {
            [TamaRegisterComposite(Offset=8024, ShadowOffset=8024)]
            get;
        }
    }

    [System.CodeDom.Compiler.GeneratedCode("RegistersToTama.xsl", "24974")]
    public interface TamaVariables
    {
        float GenPurposeVar0
        {
            [TamaRegisterLoad(Offset=0)]
            get;
            [TamaRegisterStore(Offset=0)]
            set;
        }
        float GenPurposeVar1
        {
            [TamaRegisterLoad(Offset=4)]
            get;
            [TamaRegisterStore(Offset=4)]
            set;
        }
        float GenPurposeVar2
        {
            [TamaRegisterLoad(Offset=8)]
            get;
            [TamaRegisterStore(Offset=8)]
            set;
        }
        float GenPurposeVar3
        {
            [TamaRegisterLoad(Offset=12)]
            get;
            [TamaRegisterStore(Offset=12)]
            set;
        }
        float GenPurposeVar4
        {
            [TamaRegisterLoad(Offset=16)]
            get;
            [TamaRegisterStore(Offset=16)]
            set;
        }
        float GenPurposeVar5
        {
            [TamaRegisterLoad(Offset=20)]
            get;
            [TamaRegisterStore(Offset=20)]
            set;
        }
        float GenPurposeVar6
        {
            [TamaRegisterLoad(Offset=24)]
            get;
            [TamaRegisterStore(Offset=24)]
            set;
        }
        float GenPurposeVar7
        {
            [TamaRegisterLoad(Offset=28)]
            get;
            [TamaRegisterStore(Offset=28)]
            set;
        }
        float GenPurposeVar8
        {
            [TamaRegisterLoad(Offset=32)]
            get;
            [TamaRegisterStore(Offset=32)]
            set;
        }
        float GenPurposeVar9
        {
            [TamaRegisterLoad(Offset=36)]
            get;
            [TamaRegisterStore(Offset=36)]
            set;
        }
        float GenPurposeVar10
        {
            [TamaRegisterLoad(Offset=40)]
            get;
            [TamaRegisterStore(Offset=40)]
            set;
        }
        float GenPurposeVar11
        {
            [TamaRegisterLoad(Offset=44)]
            get;
            [TamaRegisterStore(Offset=44)]
            set;
        }
        float GenPurposeVar12
        {
            [TamaRegisterLoad(Offset=48)]
            get;
            [TamaRegisterStore(Offset=48)]
            set;
        }
        float GenPurposeVar13
        {
            [TamaRegisterLoad(Offset=52)]
            get;
            [TamaRegisterStore(Offset=52)]
            set;
        }
        float GenPurposeVar14
        {
            [TamaRegisterLoad(Offset=56)]
            get;
            [TamaRegisterStore(Offset=56)]
            set;
        }
        float GenPurposeVar15
        {
            [TamaRegisterLoad(Offset=60)]
            get;
            [TamaRegisterStore(Offset=60)]
            set;
        }
        float GenPurposeVar16
        {
            [TamaRegisterLoad(Offset=64)]
            get;
            [TamaRegisterStore(Offset=64)]
            set;
        }
        float GenPurposeVar17
        {
            [TamaRegisterLoad(Offset=68)]
            get;
            [TamaRegisterStore(Offset=68)]
            set;
        }
        float GenPurposeVar18
        {
            [TamaRegisterLoad(Offset=72)]
            get;
            [TamaRegisterStore(Offset=72)]
            set;
        }
        float GenPurposeVar19
        {
            [TamaRegisterLoad(Offset=76)]
            get;
            [TamaRegisterStore(Offset=76)]
            set;
        }
        float GenPurposeVar20
        {
            [TamaRegisterLoad(Offset=80)]
            get;
            [TamaRegisterStore(Offset=80)]
            set;
        }
        float GenPurposeVar21
        {
            [TamaRegisterLoad(Offset=84)]
            get;
            [TamaRegisterStore(Offset=84)]
            set;
        }
        float GenPurposeVar22
        {
            [TamaRegisterLoad(Offset=88)]
            get;
            [TamaRegisterStore(Offset=88)]
            set;
        }
        float GenPurposeVar23
        {
            [TamaRegisterLoad(Offset=92)]
            get;
            [TamaRegisterStore(Offset=92)]
            set;
        }
        float GenPurposeVar24
        {
            [TamaRegisterLoad(Offset=96)]
            get;
            [TamaRegisterStore(Offset=96)]
            set;
        }
        int GenPurposeIntVar0
        {
            [TamaRegisterLoad(Offset=100)]
            get;
            [TamaRegisterStore(Offset=100)]
            set;
        }
        int GenPurposeIntVar1
        {
            [TamaRegisterLoad(Offset=104)]
            get;
            [TamaRegisterStore(Offset=104)]
            set;
        }
        int GenPurposeIntVar2
        {
            [TamaRegisterLoad(Offset=108)]
            get;
            [TamaRegisterStore(Offset=108)]
            set;
        }
        int GenPurposeIntVar3
        {
            [TamaRegisterLoad(Offset=112)]
            get;
            [TamaRegisterStore(Offset=112)]
            set;
        }
        int GenPurposeIntVar4
        {
            [TamaRegisterLoad(Offset=116)]
            get;
            [TamaRegisterStore(Offset=116)]
            set;
        }
    }

    [System.CodeDom.Compiler.GeneratedCode("RegistersToTama.xsl", "24974")]
    public enum VectorModulationType
    {
        SinusoidalPwm = 0,
        ThirdHarmonicInjectionPwm = 1,
        SymmetricalPwm = 2,
        DiscontinuousMaxPwm = 3,
        DiscontinuousMinPwm = 4,
    }
}
