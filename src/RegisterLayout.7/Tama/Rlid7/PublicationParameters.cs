namespace Melbenex.Tama.Rlid7 {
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
}
