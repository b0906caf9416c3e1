namespace Melbenex.Tama.Rlid7 {
	using System.CodeDom.Compiler;
	using Melbenex.Tama.Registers;
	using Melbenex.TriaLink;

    /// <summary>
    /// TestSignalCommandReg enum.
    /// </summary>
    [GeneratedCode("RegistersToTama.xsl", "24974")]
    public enum PositionControllerTestSignalCommand {
        
        /// <summary>
        /// No action at all.
        /// </summary>
        NoCommand = 0,
        
        /// <summary>
        /// Injects the test signal.
        /// </summary>
        SignalActive = 1,
        
        /// <summary>
        /// Stops the "injection".
        /// </summary>
        Stop = 2,
    }
}
