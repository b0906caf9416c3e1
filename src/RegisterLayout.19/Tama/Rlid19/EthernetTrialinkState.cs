namespace Melbenex.Tama.Rlid19 {
    using System.CodeDom.Compiler;
    using Melbenex.Tama.Registers;

    /// <summary>
    /// A 32-bit signed integer enumeration for state codes of the Ethernet Trialink socket. 
    /// </summary>
    [GeneratedCode("RegistersToTama.xsl", "41765")]
    public enum EthernetTrialinkState {
        /// <summary>
        /// The socket is available.
        /// </summary>
        Free=0,

        /// <summary>
        /// The Tama traffic is interpreted as [Trialink](tama://Virtual/ChildSockets/EthernetTrialink).
        /// </summary>
        TrialinkActive=1,

        /// <summary>
        /// The Trialink envelopes are received but the content of the telegram is ignored.
        /// </summary>
        TrialinkTimeoutTest=2,

        /// <summary>
        /// The traffic is interpreted as [WebSocket](tama://Virtual/ChildSockets/EthernetTrialink/WebSocket).
        /// </summary>
        WebSocketActive=4,

        /// <summary>
        /// Closing the connection because the operating system announced the end of TCP stream.
        /// </summary>
        WebSocketClosing=5,

        /// <summary>
        /// The connection is about to close because of a major error or a reset.
        /// </summary>
        ConnectionClosing=6,
    }
}
