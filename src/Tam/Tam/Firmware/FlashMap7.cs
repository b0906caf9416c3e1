/*
 * Flash map for identifier 7, with words read most-significant byte first; Program writes the
 * image at the alternate image pointer.
 */
using Melbenex.Tam.Periphery;

namespace Melbenex.Tam.Firmware
{
    /// <summary>
    /// FlashMap.Create finds this class by the name "FlashMap" plus the map id read from flash.
    /// </summary>
    internal sealed class FlashMap7 : FlashMap
    {
        public FlashMap7(IFlashRom memory, uint globalMapInfoStartAddress)
            : base(memory, 7, globalMapInfoStartAddress, false)
        { }

        public override bool SupportsAlternateImage { get { return true; } }
    }
}
