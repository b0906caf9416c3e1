using System;
using System.Collections.Generic;
using System.ComponentModel;
using Melbenex.Tam.Firmware;

namespace Melbenex.Firmware {
    /// <summary>
    /// A product that accepts firmware updates.
    /// </summary>
    public interface IProduct {
        /// <summary>
        /// Address used for connecting to the device. Can be <c>null</c> for mock implementations.
        /// </summary>
        Uri Address { get; }

        /// <summary> Information of the product obtained from its hardware. </summary>
        ProductInfo ProductInfo { get; }

        /// <summary>
        /// Serial number of the device as a uppercase string without any surrounding whitespaces.
        /// </summary>
        /// <remarks>
        /// The serial number need not be usable as a key for the device because some servers will
        /// include the slot number and read-only flags. The serial numbers of the flash areas are
        /// sufficient to identify the device.
        /// </remarks>
        string SerialNumber { get; }

        /// <summary> The flash areas provided by the device. </summary>
        IEnumerable<IFlashArea> FlashAreas { get; }

        /// <summary> The package downloader used for this device. </summary>
        FirmwareDownloader PackageDownloader { get; }

        /// <summary>
        /// Returns a multi-line description of the status of this device in regards to resetting.
        /// </summary>
        /// <param name="aggressively">
        /// If <see langword="true"/> test whether certain critical conditions (like pending reset)
        /// occur. This test can discover whether something disturbed the operation, which could
        /// result in a watchdog reset. If it is <see langword="false"/> only a superficial test is
        /// performed.
        /// </param>
        /// <returns>
        /// A multi-line description of the status of the device's resetting system.
        /// </returns>
        [EditorBrowsable(EditorBrowsableState.Never)]
        string QueryFlashAreas(bool aggressively);
    }
}
