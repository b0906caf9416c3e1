using System.ComponentModel;

using Melbenex.TriaLink.Groups;


namespace Melbenex.TriaLink.Subscriptions {
    /// <summary>
    /// Defines an entity that is to publish its register values.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public class Publisher : SubscriptionParticipant {

        /// <summary>
        /// Creates a new instance of <see cref="Publisher"/>.
        /// </summary>
        /// <param name="participant">The station that is to publish its register values.</param>
        /// <param name="registerOffsets">Up to 5 offsets of comma separated registers. If the count is less than 5 the offset of the first register is used for all remaining registers.</param>
        public Publisher(TriaLinkStation participant, params uint[] registerOffsets) : base(participant, registerOffsets) {
        }


        /// <summary>
        /// Gets a value indicating whether this is an implicit publisher, a publisher for which no publish session is to take place.
        /// </summary>
        /// <remarks>
        /// A publishing station is automatically implicit if and only if it is the adapter station.
        /// </remarks>
        internal bool IsImplicit {
            // Only the local adapter station counts as implicit, so it skips the publish and
            // unpublish sessions.
            get { return Participant.IsLocal; }
        }
    }
}
