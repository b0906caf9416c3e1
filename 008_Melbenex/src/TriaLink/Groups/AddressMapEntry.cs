using Melbenex.TriaLink.Packets;

namespace Melbenex.TriaLink.Groups {
#pragma warning disable 1591

    /// <summary>
    /// A mapping between station addresses and group indexes.
    /// </summary>
    /// <remarks>
    /// Immutable class.
    /// </remarks>
    public sealed partial class AddressMapEntry {

        /// <summary>
        /// The station address.
        /// </summary>
        public byte StationAddress { get; }

        /// <summary>
        /// The group index;
        /// </summary>
        public int GroupIndex {
            // The index of the group slot within the station's group list.
            get; }
    }
#pragma warning restore 1591
}
