/*
 * Read-only record tying a station to one of its groups: the group's index, the group itself and
 * its ownership.
 */
namespace Melbenex.TriaLink.Groups {

#pragma warning disable 1591
    public partial class GroupMembership {
        public TriaLinkStation Station { get; }
        public int GroupIndex { get; }
        public Addressee Group { get; }
        public GroupOwnership Ownership { get; }
    }
#pragma warning restore 1591
}
