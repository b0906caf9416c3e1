namespace Melbenex.Tama.Rlid19 {
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using Melbenex.Tama.Registers;

    /// <summary>
    /// An aggregate of 32-bit unsigned integer registers, representing parameters defining the boundaries of a register group for automated data transfer, containing 10 fields.
    /// </summary>
    [GeneratedCode("RegistersToTama.xsl", "41765")]
    public interface EthercatPublisherParameters {
        /// <summary>
        /// Number of valid registers in the set.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        uint Length {
            [TamaRegisterLoad(Offset=0)]
            get;
            [TamaRegisterStore(Offset=0)]
            set;
        }

        /// <summary>
        /// Universal ressource identifier of the first register in the set. Local addressing is allowed.
        /// </summary>
        uint Uri1 {
            [TamaRegisterLoad(Offset=4)]
            get;
            [TamaRegisterStore(Offset=4)]
            set;
        }

        /// <summary>
        /// Universal ressource identifier of the second register in the set. Local addressing is allowed.
        /// </summary>
        uint Uri2 {
            [TamaRegisterLoad(Offset=8)]
            get;
            [TamaRegisterStore(Offset=8)]
            set;
        }

        /// <summary>
        /// Universal ressource identifier of the third register in the set. Local addressing is allowed.
        /// </summary>
        uint Uri3 {
            [TamaRegisterLoad(Offset=12)]
            get;
            [TamaRegisterStore(Offset=12)]
            set;
        }

        /// <summary>
        /// Universal ressource identifier of the forth register in the set. Local addressing is allowed.
        /// </summary>
        uint Uri4 {
            [TamaRegisterLoad(Offset=16)]
            get;
            [TamaRegisterStore(Offset=16)]
            set;
        }

        /// <summary>
        /// Universal ressource identifier of the fifth register in the set. Local addressing is allowed.
        /// </summary>
        uint Uri5 {
            [TamaRegisterLoad(Offset=20)]
            get;
            [TamaRegisterStore(Offset=20)]
            set;
        }

        /// <summary>
        /// Universal ressource identifier of the sixth register in the set. Local addressing is allowed.
        /// </summary>
        uint Uri6 {
            [TamaRegisterLoad(Offset=24)]
            get;
            [TamaRegisterStore(Offset=24)]
            set;
        }

        /// <summary>
        /// Universal ressource identifier of the seventh register in the set. Local addressing is allowed.
        /// </summary>
        uint Uri7 {
            [TamaRegisterLoad(Offset=28)]
            get;
            [TamaRegisterStore(Offset=28)]
            set;
        }

        /// <summary>
        /// Universal ressource identifier of the eighth register in the set. Local addressing is allowed.
        /// </summary>
        uint Uri8 {
            [TamaRegisterLoad(Offset=32)]
            get;
            [TamaRegisterStore(Offset=32)]
            set;
        }

        /// <summary>
        /// Padding.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        int Pad {
            [TamaRegisterLoad(Offset=36)]
            get;
            [TamaRegisterStore(Offset=36)]
            set;
        }
    }
}
