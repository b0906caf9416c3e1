namespace Melbenex.Tama.Rlid19 {
    using System.CodeDom.Compiler;
    using Melbenex.Tama.Registers;

    /// <summary>
    /// An aggregate of a subordinate aggregate, containing 7 fields.
    /// </summary>
    [GeneratedCode("RegistersToTama.xsl", "41765")]
    public interface TrialinkParameters {
        /// <summary>
        /// Trialink publisher #0 parameters
        /// </summary>
        ChannelPublisherParameters Publishers_0 {
            [TamaRegisterComposite(Offset=0, ShadowOffset=0)]
            get;
        }

        /// <summary>
        /// Trialink publisher #1 parameters
        /// </summary>
        ChannelPublisherParameters Publishers_1 {
            [TamaRegisterComposite(Offset=32, ShadowOffset=32)]
            get;
        }

        /// <summary>
        /// Trialink publisher #2 parameters
        /// </summary>
        ChannelPublisherParameters Publishers_2 {
            [TamaRegisterComposite(Offset=64, ShadowOffset=64)]
            get;
        }

        /// <summary>
        /// Trialink publisher #3 parameters
        /// </summary>
        ChannelPublisherParameters Publishers_3 {
            [TamaRegisterComposite(Offset=96, ShadowOffset=96)]
            get;
        }

        /// <summary>
        /// Trialink subscriber #0 parameters
        /// </summary>
        ChannelSubscriberParameters Subscribers_0 {
            [TamaRegisterComposite(Offset=128, ShadowOffset=128)]
            get;
        }

        /// <summary>
        /// Trialink subscriber #1 parameters
        /// </summary>
        ChannelSubscriberParameters Subscribers_1 {
            [TamaRegisterComposite(Offset=160, ShadowOffset=160)]
            get;
        }

        /// <summary>
        /// Trialink subscriber #2 parameters
        /// </summary>
        ChannelSubscriberParameters Subscribers_2 {
            [TamaRegisterComposite(Offset=192, ShadowOffset=192)]
            get;
        }
    }
}
