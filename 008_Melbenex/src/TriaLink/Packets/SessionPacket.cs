using Melbenex.TriaLink.Groups;
using Melbenex.TriaLink.Sessions;

namespace Melbenex.TriaLink.Packets
{
    /// <summary>
    /// <para>Defines common information and behavior for TriaLink packets with session.</para>
    /// </summary>
    public abstract class SessionPacket : Packet
    {
        #region Session

        /// <summary>
        /// Bits 16 to 31 of the header; this matches HeaderMask.SessionId in ServicePacket.
        /// </summary>
        internal uint SessionID
        {
            get => Header.GetUInt32(SessionHeaderOffset.SessionId, SessionHeaderMask.SessionId);
        }

        /// <summary>
        /// Must stay equal to the session ID mask and offset used by derived packets that read the
        /// same header.
        /// </summary>
        internal static class SessionHeaderMask
        {
            /// <summary>
            /// <para>Session Id.</para>
            /// </summary>
            public const uint SessionId = 0xffff0000;
        }

        internal static class SessionHeaderOffset
        {
            /// <summary>
            /// <para>Session Id.</para>
            /// </summary>
            public const int SessionId = 16;
        }

        #endregion
    }
}
