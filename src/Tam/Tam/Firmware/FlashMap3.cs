/*
 * Flash map for identifier 3, with words read least-significant byte first; Program writes the
 * image at the factory image pointer.
 */
using Melbenex.Tam.Periphery;

namespace Melbenex.Tam.Firmware
{
    /// <summary>
    /// FlashMap.Create finds this class by the name "FlashMap" plus the map id read from flash.
    /// </summary>
    internal sealed class FlashMap3 : FlashMap
    {
        public FlashMap3(IFlashRom memory, uint globalMapInfoStartAddress)
            : base(memory, 3, globalMapInfoStartAddress, true)
        { }

        public override bool SupportsAlternateImage { get { return false; } }
    }
}
