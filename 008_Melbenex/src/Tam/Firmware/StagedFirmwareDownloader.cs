using System.Diagnostics.CodeAnalysis;
using Melbenex.Firmware;
using Melbenex.IO;
using Melbenex.Tam.Modules;
using Melbenex.Tam.Periphery;
using Melbenex.TriaLink;
namespace Melbenex.Tam.Firmware
{
    /// <summary>
    /// Defines an interface that allows inspecting a firmware infrastructure.
    /// </summary>
    public abstract class StagedFirmwareDownloader : FirmwareDownloader
    {
        /// <summary>
        /// Gets the firmware configration provided by the infrastructure port.
        /// </summary>
        /// <value>The firmware configration provided by the infrastructure port.
        /// <see cref="FirmwareLocation.Empty"/>
        /// if the infrastructure provides no firmware.</value>
        public abstract FirmwareLocation Infrastructure { get; }
        /// <summary>
        /// The target counts as intact only when a hash page exists and Loosen reports false.
        /// </summary>
        protected override bool IsTargetIntact()
            => HashPage != null && !HashPage.Loosen();

        public abstract FirmwareLocation ReadActiveFirmware();
    }
}
