namespace Melbenex.Tama.Rlid19 {
    using System.CodeDom.Compiler;
    using Melbenex.Tama.Registers;

    /// <summary>
    /// An aggregate of 32-bit signed integer registers, representing diagnostic counters of the motor encoder, containing 8 fields.
    /// </summary>
    [GeneratedCode("RegistersToTama.xsl", "41765")]
    public interface EncoderDiagnosticCounters {
        /// <summary>
        /// Device amplitude error counter
        /// </summary>
        int AmplitudeError {
            [TamaRegisterLoad(Offset=0)]
            get;
        }

        /// <summary>
        /// Device amplitude warning counter
        /// </summary>
        int AmplitudeWarning {
            [TamaRegisterLoad(Offset=4)]
            get;
        }

        /// <summary>
        /// Device digital flag error counter
        /// </summary>
        int DigitalFlag1 {
            [TamaRegisterLoad(Offset=8)]
            get;
        }

        /// <summary>
        /// Device digital flag error counter, parallel
        /// </summary>
        int DigitalFlag2 {
            [TamaRegisterLoad(Offset=12)]
            get;
        }

        /// <summary>
        /// Device digital CRC error counter
        /// </summary>
        int DigitalCrc {
            [TamaRegisterLoad(Offset=16)]
            get;
        }

        /// <summary>
        /// Device digital code error counter
        /// </summary>
        int DigitalCommunication {
            [TamaRegisterLoad(Offset=20)]
            get;
        }

        /// <summary>
        /// Device A/D converter overload counter (U)
        /// </summary>
        int OverrangePhaseA {
            [TamaRegisterLoad(Offset=24)]
            get;
        }

        /// <summary>
        /// Device A/D converter overload counter (V)
        /// </summary>
        int OverrangePhaseB {
            [TamaRegisterLoad(Offset=28)]
            get;
        }
    }
}
