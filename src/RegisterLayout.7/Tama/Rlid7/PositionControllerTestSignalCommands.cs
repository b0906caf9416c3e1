namespace Melbenex.Tama.Rlid7 {
	using System.CodeDom.Compiler;
	using Melbenex.Tama.Registers;
	using Melbenex.TriaLink;

    /// <summary>
    /// Commands to the position controller test signal.
    /// </summary>
    [GeneratedCode("RegistersToTama.xsl", "24974")]
    public interface PositionControllerTestSignalCommands {
        
        /// <summary>
        /// Activates/halts the test signal injection.
        /// </summary>
        PositionControllerTestSignalCommand Command {
            [TamaRegisterLoad(Offset=0)]
            get;
            [TamaRegisterStore(Offset=0)]
            set;
        }

        /// <summary>
        /// First frequency of the test signal, [Hz]. Depending on the type the signal performs a sweep from first
        /// to the second frequency or injects only the first frequency.
        /// </summary>
        float Frequency0 {
            [TamaRegisterLoad(Offset=4)]
            get;
            [TamaRegisterStore(Offset=4)]
            set;
        }

        /// <summary>
        /// Second frequency of the test signal, [Hz]. Depending on the type the signal performs a sweep from first
        /// to the second frequency or injects only the first frequency.
        /// </summary>
        float Frequency1 {
            [TamaRegisterLoad(Offset=8)]
            get;
            [TamaRegisterStore(Offset=8)]
            set;
        }

        /// <summary>
        /// Amplitude of the test signal, [A].
        /// </summary>
        float Amplitude {
            [TamaRegisterLoad(Offset=12)]
            get;
            [TamaRegisterStore(Offset=12)]
            set;
        }

        /// <summary>
        /// If set "true" a sine signal is injected, otherwise a step signal.
        /// </summary>
        bool SineSignal {
            [TamaRegisterLoad(Offset=16)]
            get;
            [TamaRegisterStore(Offset=16)]
            set;
        }

        /// <summary>
        /// Inject the test signal after the position controller (almost always "true"). Set "false" for
        /// "optimizing path filter" applications.
        /// </summary>
        bool AddToOutput {
            [TamaRegisterLoad(Offset=20)]
            get;
            [TamaRegisterStore(Offset=20)]
            set;
        }

        /// <summary>
        /// Duration of the test signal, [milliseconds].
        /// </summary>
        int Duration {
            [TamaRegisterLoad(Offset=24)]
            get;
            [TamaRegisterStore(Offset=24)]
            set;
        }
        }
}
