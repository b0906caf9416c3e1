using Melbenex.Tam.Periphery;

namespace Melbenex.Tam.Firmware
{
	/// <summary>
	/// Defines the flash page layout validation rules.
	/// The type is internal to prevent possible abuse by
	/// injection of validation rules.
	/// </summary>
	class FlashDependentValidationParameters : IFlashValidationParameters
	{
        /// <summary>
        /// Validates the given hardware ID and hardware revision.
        /// </summary>
        /// <param name="hwid">The hardware ID.
        /// As returned by <see cref="IFlashRom.ReadFlashInfo"/>.</param>
        /// <param name="hrid">The hardware revision.
        /// As returned by <see cref="IFlashRom.ReadFlashInfo"/>.</param>
        /// <returns><see langword="true" />  if the flash layout is valid,
        /// <see langword="false" /> otherwise.</returns>
        public bool ValidateFlashInfo(uint hwid, uint hrid) => false;
    }
}
