namespace Melbenex.Tama.Rlid19 {
    using System.CodeDom.Compiler;
    using Melbenex.Tama.Registers;

    /// <summary>
    /// An aggregate of a subordinate aggregate, representing parameters defining the boundaries of a register group for automated data transfer, containing 8 fields.
    /// </summary>
    [GeneratedCode("RegistersToTama.xsl", "41765")]
    public interface EtherCATParameters {
        /// <summary>
        /// EtherCATPublisher #0 parameters
        /// </summary>
        EthercatPublisherParameters Publishers_0 {
            [TamaRegisterComposite(Offset=0, ShadowOffset=0)]
            get;
        }

        /// <summary>
        /// EtherCATPublisher #1 parameters
        /// </summary>
        EthercatPublisherParameters Publishers_1 {
            [TamaRegisterComposite(Offset=40, ShadowOffset=40)]
            get;
        }

        /// <summary>
        /// EtherCATPublisher #2 parameters
        /// </summary>
        EthercatPublisherParameters Publishers_2 {
            [TamaRegisterComposite(Offset=80, ShadowOffset=80)]
            get;
        }

        /// <summary>
        /// EtherCATPublisher  #3 parameters
        /// </summary>
        EthercatPublisherParameters Publishers_3 {
            [TamaRegisterComposite(Offset=120, ShadowOffset=120)]
            get;
        }

        /// <summary>
        /// EtherCATSubscriber #0 parameters
        /// </summary>
        EthercatSubscriberParameters Subscribers_0 {
            [TamaRegisterComposite(Offset=160, ShadowOffset=160)]
            get;
        }

        /// <summary>
        /// EtherCATSubscriber #1 parameters
        /// </summary>
        EthercatSubscriberParameters Subscribers_1 {
            [TamaRegisterComposite(Offset=184, ShadowOffset=184)]
            get;
        }

        /// <summary>
        /// EtherCATSubscriber #2 parameters
        /// </summary>
        EthercatSubscriberParameters Subscribers_2 {
            [TamaRegisterComposite(Offset=208, ShadowOffset=208)]
            get;
        }

        /// <summary>
        /// EtherCATSubscriber #3 parameters
        /// </summary>
        EthercatSubscriberParameters Subscribers_3 {
            [TamaRegisterComposite(Offset=232, ShadowOffset=232)]
            get;
        }
    }
}
