namespace Melbenex.TriaLink.IPTunnel.Packets
{
    using System.Diagnostics.CodeAnalysis;
    using System.Net.Sockets;
    using static System.Diagnostics.Debug;

    /// <summary>
    /// Layout of flags.
    /// </summary>
    enum IPTunnelProtocol
    {
        /// <summary>
        /// Zero means no protocol, so a default-initialized value never reads as TCP or UDP.
        /// </summary>
        None = 0,

        // ReSharper disable once InconsistentNaming
        Tcp = 1,

        // ReSharper disable once InconsistentNaming
        Udp = 2,
    }

    /// <summary>
    /// Layout of status errors.
    /// </summary>
    public enum IPTunnelError
    {
        /// <summary>Command exectued normally.</summary>
        None = 0,
        /// <summary>General error.</summary>
        General = 1,
        /// <summary>Connection problem.</summary>
        Connection = 2,
        /// <summary>Frame size is invalid.</summary>
        FrameSize = 3,
        /// <summary>Last frame is incomplete.</summary>
        FrameIncomplete = 4,
        /// <summary>Packet has been tampered with in transit.</summary>
        Tampered = 5,
    }
}
