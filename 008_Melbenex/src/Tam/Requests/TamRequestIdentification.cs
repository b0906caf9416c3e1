/*
 * Identifies a TAM request by session id and destination. One constructor derives the session id
 * from a raw TamValue32 and leaves source and session null; the other takes them from a live
 * session. Equality and hashing use only SessionId and Destination, so both forms compare equal
 * when those match.
 */
using System;

using Melbenex.Exceptions;
using Melbenex.Tam.Registers;
using Melbenex.TriaLink;
using Melbenex.TriaLink.Sessions;

namespace Melbenex.Tam.Requests
{
    /// <summary>Represents the identification of a TAM request.</summary>
    public struct TamRequestIdentification
    {
        /// <summary>
        /// Packs the source byte, the flag bits and the session id into one TamValue32 through
        /// TamValue32.String.
        /// </summary>
        public static TamValue32 CreateRawValue(byte rawSource, bool fromIsochronousTamaVM, bool fromAsynchronousTamaVM, ushort rawSessionId) => TamValue32.String(rawSource, GetRawFlags(fromIsochronousTamaVM, fromAsynchronousTamaVM), rawSessionId);

        private readonly uint _SessionId;

        private readonly ITamRequestSource _source;

        private readonly ITamRequestDestination _destination;

        private readonly ITimedSession _session;

        internal TamRequestIdentification(ITamRequestDestination destination, TamValue32 tamRequestId)
        {
            Assert.Argument(nameof(destination), destination != null);
            const int SessionIdBits = 12;
            const int SessionIdOffset = 32 - SessionIdBits;
            // uint.MaxValue >> 20 is 0xFFF, so only the low 12 bits remain: a raw value of
            // 0x12345678 gives session id 0x678.
            const uint SessionIdMask = uint.MaxValue >> SessionIdOffset;
            _SessionId = tamRequestId.RawValue & SessionIdMask;
            _source = null;
            _destination = destination;
            _session = null;
        }

        internal TamRequestIdentification(ITamRequestSource source, ITamRequestDestination destination, ITimedSession session)
        {
            Assert.Argument(nameof(source), source != null);
            Assert.Argument(nameof(destination), destination != null);
            // The session id is the session's full Value, without the 12-bit mask.
            _SessionId = session.Value;
            _source = source;
            _destination = destination;
            _session = session;
        }

        internal uint SessionId => _SessionId;

        public ITamRequestSource Source => _source;

        public ITamRequestDestination Destination => _destination;

        public ITimedSession Session => _session;

        static uint GetRawFlags(bool fromIsochronousTamaVM, bool fromAsynchronousTamaVM)
        {
            // The two flags are bits 21 and 23; either, both or neither can be set.
            const uint isoFlag = 0x00200000;
            const uint asyFlag = 0x00800000;
            uint flags = 0;
            if (fromIsochronousTamaVM)
            {
                flags |= isoFlag;
            }

            if (fromAsynchronousTamaVM)
            {
                flags |= asyFlag;
            }

            return flags;
        }

        #region Equality
        public static bool operator ==(TamRequestIdentification v1, TamRequestIdentification v2) => v1.Equals(v2);

        public static bool operator !=(TamRequestIdentification v1, TamRequestIdentification v2) => !(v1 == v2);

        public override bool Equals(object obj) => obj is TamRequestIdentification other && SessionId == other.SessionId && object.Equals(Destination, other.Destination);

        /// <summary>
        /// Combines the same two fields as Equals, so equal identifications hash alike; a null
        /// destination hashes as 0.
        /// </summary>
        public override int GetHashCode() => unchecked((int)SessionId * 397) ^ (Destination?.GetHashCode() ?? 0);
        #endregion
    }
}
