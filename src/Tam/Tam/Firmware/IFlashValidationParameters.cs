/*
 * Internal contract that validates flash info against the two given identifiers.
 */
namespace Melbenex.Tam.Firmware;

interface IFlashValidationParameters {
  bool ValidateFlashInfo(uint hwid, uint hrid);
}
