namespace Melbenex.Tama.Rlid7 {
	using System.CodeDom.Compiler;
	using Melbenex.Tama.Registers;
	using Melbenex.TriaLink;

    /// <summary>
    /// Command Interface.
    /// </summary>
    [GeneratedCode("RegistersToTama.xsl", "24974")]
    public interface PositionControllerCommands {
        
        /// <summary>
        /// Writing a 'true' to the command will transfer all parameter values, currently in RAM, to EEPROM storage.
        /// </summary>
        bool CommitParameter {
            [TamaRegisterLoad(Offset=0)]
            get;
            [TamaRegisterStore(Offset=0)]
            set;
        }
            
        PositionControllerTestSignalCommands TestSignal {
            [TamaRegisterComposite(Offset=4, ShadowOffset=4)]
            get;
        }

        }
}
