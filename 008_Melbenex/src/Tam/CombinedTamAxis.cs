using Melbenex.Tam.Requests;
using Melbenex.TriaLink;
using Melbenex.TriaLink.Sessions;

namespace Melbenex.Tam {
    /// <summary>
    /// Represents a sub-axis of a combined axis.
    /// </summary>
    sealed class CombinedTamAxis : TamAxis {
        /// <summary>
        /// Sub-axes of a combined axis send CombinedTamRequest instead of the standard request.
        /// Every move and control operation goes through this override.
        /// </summary>
        internal override TamRequest CreateRequest(ITimedSession session) {
            return new CombinedTamRequest(this, session);
        }
    }
}
