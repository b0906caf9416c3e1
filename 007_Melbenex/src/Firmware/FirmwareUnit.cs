using System;
using System.Collections.Generic;

namespace Melbenex.Firmware {
    /// <summary>Machinery to detect active firmwares.</summary>
    public abstract class FirmwareUnit : IFormattable {
        /// <summary>
        /// Updates the collection of peripherals.
        /// </summary>
        /// <param name="aggressively">More expensive run with thorough testing of diverse constraints, e.g. due to custom entries.</param>
        /// <returns>A json representation.</returns>
        protected internal abstract string EnumeratePeripherals(bool aggressively);

        /// <summary>
        /// Formats this instance&apos;s data according to the specified format content.
        /// </summary>
        public abstract string ToString(string format, IFormatProvider formatProvider);

        /// <summary>Gets the flash areas of this unit.</summary>
        internal IEnumerable<IFlashArea> FlashAreas { get; } = new List<IFlashArea>();

        /// <summary>Gets whether this unit is live.</summary>
        internal bool IsLive { get; }
    }
}
