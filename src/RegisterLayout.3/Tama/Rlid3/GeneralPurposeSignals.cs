namespace Melbenex.Tama.Rlid3 {
    using System.CodeDom.Compiler;
    using Melbenex.Tama.Registers;
    
    
    /// <summary>
    /// Test Output Signals.
    /// </summary>
    [GeneratedCode("RegistersToTama.xsl", "24974")]
    public interface GeneralPurposeSignals {
        
        /// <summary>
        /// General purpose test signal 0.
        /// </summary>
        float TestSignal0 {
            [TamaRegisterLoad(Offset=0)]
            get;
        }

        /// <summary>
        /// General purpose test signal 1.
        /// </summary>
        float TestSignal1 {
            [TamaRegisterLoad(Offset=4)]
            get;
        }

        /// <summary>
        /// General purpose test signal 2.
        /// </summary>
        float TestSignal2 {
            [TamaRegisterLoad(Offset=8)]
            get;
        }

        /// <summary>
        /// General purpose test signal 3.
        /// </summary>
        float TestSignal3 {
            [TamaRegisterLoad(Offset=12)]
            get;
        }

        /// <summary>
        /// General purpose test signal 4.
        /// </summary>
        float TestSignal4 {
            [TamaRegisterLoad(Offset=16)]
            get;
        }

        /// <summary>
        /// General purpose test signal 5.
        /// </summary>
        float TestSignal5 {
            [TamaRegisterLoad(Offset=20)]
            get;
        }

        /// <summary>
        /// General purpose test signal 6.
        /// </summary>
        float TestSignal6 {
            [TamaRegisterLoad(Offset=24)]
            get;
        }

        /// <summary>
        /// General purpose test signal 7.
        /// </summary>
        float TestSignal7 {
            [TamaRegisterLoad(Offset=28)]
            get;
        }

        /// <summary>
        /// Merged States PLC1.
        /// </summary>
        int MergedPlcStates1 {
            [TamaRegisterLoad(Offset=32)]
            get;
        }

        /// <summary>
        /// Merged States PLC2.
        /// </summary>
        int MergedPlcStates2 {
            [TamaRegisterLoad(Offset=36)]
            get;
        }
        }
}
