namespace Melbenex.Tama.Rlid19 {
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using Melbenex.Tama.Registers;

    /// <summary>
    /// An aggregate of 32-bit signed integer registers, representing monitor Triagent state including subscribers of monitor data, containing 20 fields.
    /// </summary>
    [GeneratedCode("RegistersToTama.xsl", "41765")]
    public interface MonitorBridgeSignals {
        /// <summary>
        /// Padding to maintain 64-bit alignment. Register value must not be written.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        int Pad1 {
            [TamaRegisterLoad(Offset=0)]
            get;
        }

        /// <summary>
        /// Another padding, for compatibility with previous generations when presence of the value of 'localRegisters.axes.state' was relevant.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        int Pad2 {
            [TamaRegisterLoad(Offset=4)]
            get;
        }

        /// <summary>
        /// Header of the monitor input.
        /// </summary>
        int FromMonHeader {
            [TamaRegisterLoad(Offset=8)]
            get;
        }

        /// <summary>
        /// Async value of the monitor input.
        /// </summary>
        int FromMonAsy {
            [TamaRegisterLoad(Offset=12)]
            get;
        }

        /// <summary>
        /// First publisher of the monitor input.
        /// </summary>
        float FromMonPub0 {
            [TamaRegisterLoad(Offset=16)]
            get;
        }

        /// <summary>
        /// Second publisher of the monitor input.
        /// </summary>
        float FromMonPub1 {
            [TamaRegisterLoad(Offset=20)]
            get;
        }

        /// <summary>
        /// Third publisher of the monitor input.
        /// </summary>
        float FromMonPub2 {
            [TamaRegisterLoad(Offset=24)]
            get;
        }

        /// <summary>
        /// Fourth publisher of the monitor input.
        /// </summary>
        float FromMonPub3 {
            [TamaRegisterLoad(Offset=28)]
            get;
        }

        /// <summary>
        /// Fifth publisher of the monitor input.
        /// </summary>
        int FromMonPub4 {
            [TamaRegisterLoad(Offset=32)]
            get;
        }

        /// <summary>
        /// Sixth publisher of the monitor input.
        /// </summary>
        int FromMonPub5 {
            [TamaRegisterLoad(Offset=36)]
            get;
        }

        /// <summary>
        /// Header of the monitor output.
        /// </summary>
        int ToMonHeader {
            [TamaRegisterLoad(Offset=40)]
            get;
        }

        /// <summary>
        /// Async value of the monitor output.
        /// </summary>
        int ToMonAsy {
            [TamaRegisterLoad(Offset=44)]
            get;
        }

        /// <summary>
        /// First subscriber of monitor output.
        /// </summary>
        float ToMonSub0 {
            [TamaRegisterLoad(Offset=48)]
            get;
        }

        /// <summary>
        /// Second subscriber of the monitor output.
        /// </summary>
        float ToMonSub1 {
            [TamaRegisterLoad(Offset=52)]
            get;
        }

        /// <summary>
        /// Third subscriber of the monitor output.
        /// </summary>
        int ToMonSub2 {
            [TamaRegisterLoad(Offset=56)]
            get;
        }

        /// <summary>
        /// Fourth subscriber of the monitor output.
        /// </summary>
        int ToMonSub3 {
            [TamaRegisterLoad(Offset=60)]
            get;
        }

        /// <summary>
        /// Fifth subscriber of the monitor output.
        /// </summary>
        int ToMonSub4 {
            [TamaRegisterLoad(Offset=64)]
            get;
        }

        /// <summary>
        /// Sixth subscriber of the monitor output.
        /// </summary>
        int ToMonSub5 {
            [TamaRegisterLoad(Offset=68)]
            get;
        }

        /// <summary>
        /// Bridge state.
        /// </summary>
        int State {
            [TamaRegisterLoad(Offset=72)]
            get;
        }

        /// <summary>
        /// Firmware release which was available on this monitor when the device started.
        /// </summary>
        int FirmwareRelease {
            [TamaRegisterLoad(Offset=76)]
            get;
        }
    }
}
