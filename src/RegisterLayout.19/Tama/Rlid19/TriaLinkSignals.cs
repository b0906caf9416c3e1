namespace Melbenex.Tama.Rlid19 {
    using System.CodeDom.Compiler;
    using Melbenex.Tama.Registers;

    /// <summary>
    /// An aggregate of a subordinate aggregate, representing states of Trialink subscribers and diagnostic counters of the telegram processing, containing 4 fields.
    /// </summary>
    [GeneratedCode("RegistersToTama.xsl", "41765")]
    public interface TriaLinkSignals {
        /// <summary>
        /// Signals of the first Trialink subscriber
        /// </summary>
        ChannelSubscriberSignals Subscribers_0 {
            [TamaRegisterComposite(Offset=0, ShadowOffset=0)]
            get;
        }

        /// <summary>
        /// Signals of the second Trialink subscriber
        /// </summary>
        ChannelSubscriberSignals Subscribers_1 {
            [TamaRegisterComposite(Offset=16, ShadowOffset=16)]
            get;
        }

        /// <summary>
        /// Signals of the third Trialink subscriber
        /// </summary>
        ChannelSubscriberSignals Subscribers_2 {
            [TamaRegisterComposite(Offset=32, ShadowOffset=32)]
            get;
        }

        /// <summary>
        /// Diagnostic counters of the telegram processing
        /// </summary>
        TriaLinkCounters Counters {
            [TamaRegisterComposite(Offset=48, ShadowOffset=48)]
            get;
        }
    }
}
