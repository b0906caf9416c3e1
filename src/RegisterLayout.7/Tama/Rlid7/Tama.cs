namespace Melbenex.Tama.Rlid7 {
	using Melbenex.TriaLink;
	using Melbenex.Tama.Registers;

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
}
