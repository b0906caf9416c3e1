namespace Melbenex.Tama.Rlid19 {
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using Melbenex.Tama.Registers;

    /// <summary>
    /// An aggregate of 32-bit signed integer registers, representing diagnostic counters of the telegram processing, containing 6 fields.
    /// </summary>
    [GeneratedCode("RegistersToTama.xsl", "41765")]
    public interface TriaLinkCounters {
        /// <summary>
        /// Cyclic redundancy code counter
        /// </summary>
        int LinkCrc {
            [TamaRegisterLoad(Offset=0)]
            get;
        }

        /// <summary>
        /// Cyclic redundancy code counter of the isolated Trialink connection
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        int LinkCrc2 {
            [TamaRegisterLoad(Offset=4)]
            get;
        }

        /// <summary>
        /// Receiver FIFO overflow counter
        /// </summary>
        int LinkFifoFull {
            [TamaRegisterLoad(Offset=8)]
            get;
        }

        /// <summary>
        /// Receiver FIFO overflow counter of the isolated Trialink connection
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        int LinkFifoFullIso {
            [TamaRegisterLoad(Offset=12)]
            get;
        }

        /// <summary>
        /// Transmitter FIFO overflow counter
        /// </summary>
        int LinkFifoTxFull {
            [TamaRegisterLoad(Offset=16)]
            get;
        }

        /// <summary>
        /// Padding.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        int Pad {
            [TamaRegisterLoad(Offset=20)]
            get;
        }
    }
}
