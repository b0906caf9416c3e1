using System;

namespace Melbenex.TriaLink.Groups {
    /// <summary>
    /// Contains information about group memberships.
    /// </summary>
    public class GroupMembership {
        /// <summary>
        /// Initializes a <see cref="GroupMembership"/>.
        /// </summary>
        /// <param name="station">The station.</param>
        /// <param name="groupIndex">The group index.</param>
        /// <param name="group">The group.</param>
        /// <param name="ownership">The <see cref="GroupOwnership"/> of how the group came to be.</param>
        /// <exception cref="ArgumentNullException"><paramref name="station"/> or <paramref name="group"/>
        /// is <c>null</c>.</exception>
        /// <exception cref="ArgumentOutOfRangeException">The <paramref name="groupIndex"/> is out of range.</exception>
        internal GroupMembership(TriaLinkStation station, int groupIndex, Addressee group, GroupOwnership ownership) {
            // Five group slots per station, valid indices 0 to 4.
            if (groupIndex < 0 || groupIndex >= 5) {
                ArgumentExceptionHelper.ThrowOutOfRange(nameof(groupIndex), groupIndex, "Group index must be between 0 and " + 5.ToString() + " - 1.");
            }
            _station = station ?? throw new ArgumentNullException(nameof(station));
            _groupIndex = groupIndex;
            _group = group ?? throw new ArgumentNullException(nameof(group));
            _ownership = ownership;
        }

        readonly GroupOwnership _ownership;
        /// <summary>
        /// Gets the ownership of the group.
        /// </summary>
        public GroupOwnership Ownership => _ownership;
        readonly TriaLinkStation _station;
        readonly int _groupIndex;
        readonly Addressee _group;

        /// <summary>
        /// Gets the station of this membership.
        /// </summary>
        public TriaLinkStation Station => _station;

        /// <summary>
        /// Gets the group addressed by this membership.
        /// </summary>
        public Addressee Group => _group;

        /// <summary>
        /// Gets the group index of this membership.
        /// </summary>
        public int GroupIndex => _groupIndex;
    }
}
