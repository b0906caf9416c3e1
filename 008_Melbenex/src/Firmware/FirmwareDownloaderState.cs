using Melbenex.Firmware.Properties;
using Melbenex.TriaLink;

namespace Melbenex.Firmware {
    /// <summary>
    /// Describes the state of the <see cref="FirmwareDownloader"/>.
    /// </summary>
    enum FirmwareDownloaderState {
        /// <summary>
        /// The device has just been selected or the firmware has been download and
        /// the task has been cancelled. I.e. the device is booted and running the
        /// DeviceManager task.
        /// </summary>
        Start,

        /// <summary>
        /// The firmware has been sent successfully to the device.
        /// I.e. the device is booted and running the DeviceManager task.
        /// </summary>
        Prepared,

        /// <summary>
        /// The firmware is currently download to the device and the device is booted.
        /// The DeviceManager task is running,
        /// </summary>
        Busy
    }
}
