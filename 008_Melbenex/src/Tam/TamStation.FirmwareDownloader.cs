namespace Melbenex.Tam
{
    using System;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Linq;
    using Melbenex.Firmware;
    using static System.Convert;
    using Melbenex.Tam.Configuration;
    using Melbenex.Tam.Firmware;
    using Melbenex.Tam.Periphery;
    using Melbenex.Tam.Requests;
    using Melbenex.Tam.Registers;
    using Melbenex.Threading;
    using static System.Math;
    using Melbenex.Tam.Modules;

    partial class TamStation
    {
        /// <summary>
        /// Gets the firmware downloader required to update the device's flash areas.
        /// </summary>
        /// <exception cref="InvalidOperationException">No downloader present.</exception>
        [EditorBrowsable(EditorBrowsableState.Never), Obsolete("Use the new HardwareSite property and cast to byte.", false), Browsable(false)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public FirmwareDownloader? FirmwareDownloader => throw new InvalidOperationException($"The {nameof(FirmwareDownloader)} was removed from the {nameof(TamStation)}. Use the {nameof(ITamDevice.FirmwareDownloader)} is ment to be used from here on.");
    }
}
