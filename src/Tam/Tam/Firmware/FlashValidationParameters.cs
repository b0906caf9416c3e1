/*
 * Two rules for deciding whether a flash area's hardware id (hwid) and revision id (hrid) fit a
 * firmware. The dependent rule matches hwid against either the firmware type or the product id and
 * ignores hrid. The standard rule needs hwid to equal the firmware type and hrid to equal either
 * the compatibility id or the revision id.
 */
using System.IO.Ports;

namespace Melbenex.Tam.Firmware
{
    /// <summary>
    /// Defines validation parameters for flash areas dependent upon the firmware type and the product ID.
    /// </summary>
    class FlashDependentValidationParameters : IFlashValidationParameters
    {
        private readonly uint _firmwareType;
        private readonly uint _productId;

        public FlashDependentValidationParameters (uint firmwareType, uint productId)
        {
            _firmwareType = firmwareType;
            _productId = productId;
        }

        public bool ValidateFlashInfo(uint hwid, uint hrid)
        {
             // hrid is not consulted. For example, with firmware type 3 and product id 7, hwid 7
             // passes for any hrid.
             return (hwid == _firmwareType || hwid == _productId);
        }

    }

    sealed class StandardFlashValidationParameters : IFlashValidationParameters
    {
        private readonly uint _firmwareType;
        private readonly ushort _hardwareRevisionId;
        private readonly byte _hardwareCompatibilityId;

        public StandardFlashValidationParameters (uint firmwareType, ushort hardwareRevisionId, byte hardwareCompatibilityId)
        {
            _firmwareType = firmwareType;
            _hardwareRevisionId = hardwareRevisionId;
            _hardwareCompatibilityId = hardwareCompatibilityId;
        }

        public bool ValidateFlashInfo(uint hwid, uint hrid)
        {
            // For example, with firmware type 3, compatibility id 2 and revision 0x0201, the pairs
            // (3, 2) and (3, 0x0201) pass, while (4, 2) fails.
            return hwid == _firmwareType && (hrid == _hardwareCompatibilityId || hrid == _hardwareRevisionId);
        }
      

    }
}
