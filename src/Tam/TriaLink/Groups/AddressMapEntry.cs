using System.Diagnostics.CodeAnalysis;
using Melbenex.Tam;

namespace Melbenex.TriaLink.Groups {
    /// <summary>
    /// An entry of an address map, used to create a group with
    /// <see cref="IGroupManager.CreateGroup(object, byte, GroupOwnership, Port, AddressMapEntry[])"/>.
    /// </summary>
    public sealed class AddressMapEntry {
        /// <summary>
        /// Initializes a <see cref="AddressMapEntry"/>.
        /// </summary>
        /// <param name="stationAddress">Induced station address.</param>
        /// <param name="groupIndex">Induced group index.</param>
        internal AddressMapEntry(byte stationAddress, int groupIndex) {
            // Values are stored as given with no range check; the documented ranges rely on the
            // internal callers.
            _stationAddress = stationAddress;
            _groupIndex = groupIndex;
        }

        /// <summary>
        /// Gets the station address of this map entry.
        /// </summary>
        /// <remarks>
        /// It ranges from <see cref="Addressee.FirstStationAddress"/> to 
        /// <c><see cref="Addressee.LastStationAddress"/> - 1</c>.
        /// </remarks>
        public byte StationAddress => _stationAddress;

        /// <summary>
        /// Gets the group index of this map entry.
        /// </summary>
        /// <remarks>
        /// It ranges from 0 to <see cref="TriaLinkStation.GroupCapacity"/> - 1.
        /// </remarks>
        public int GroupIndex => _groupIndex;
        /// <summary>
        /// Fields are read-only, so an entry cannot change after it is built.
        /// </summary>
        readonly byte _stationAddress;
        readonly int _groupIndex;
    }
}
