/*
 * Holds an immutable PCI bus and slot pair and formats it as readable text.
 */
using static System.FormattableString;

namespace Melbenex.TriaLink.Adapter.Pci.Native {

    internal class PciSite {

        public PciSite(uint busIndex, uint slotIndex) {
            BusIndex = busIndex;
            SlotIndex = slotIndex;
        }

        public uint BusIndex { get; }

        public uint SlotIndex { get; }

        /// <summary>
        /// Invariant culture keeps the numbers free of locale-specific formatting.
        /// </summary>
        public override string ToString() => Invariant($"PCI bus {BusIndex}, slot {SlotIndex}");
    }
}
