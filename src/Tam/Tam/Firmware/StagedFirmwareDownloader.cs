using Melbenex.Firmware;
using Melbenex.TriaLink;

namespace Melbenex.Tam.Firmware
{
    /// <summary>
    /// Downloader for firmware over connection that has boot and application firmware stage.
    /// </summary>
    public abstract class StagedFirmwareDownloader : FirmwareDownloader
    {
        /// <summary>
        /// Location of the infrastructure firmware on the node.
        /// </summary>
        public abstract FirmwareLocation Infrastructure { get; }

        /// <summary>
        /// Reads the active firmware from the hardware and keeps it in the
        /// cache.
        /// </summary>
        /// <exception cref="FirmwareException">The firmware detection failed.
        /// </exception>
        public abstract FirmwareLocation ReadActiveFirmware();

        /// <summary>
        /// Initializes a new instance of the <see cref="StagedFirmwareDownloader"/> class.
        /// </summary>
        /// <param name="target">The firmware target on the run time instance.
        /// </param>
        protected StagedFirmwareDownloader(IFlashArea target)
            : base(target)
        {
        }


        /// <summary>
        /// True, if the target should work.
        /// </summary>
        protected internal override bool IsTargetIntact()
        {
            // Adapter's factory firmware must be intact, since it's not
            // updatable, and it must be active.
            if (Infrastructure == FirmwareLocation.Factory) return true;
            // Factory infrastructure cannot be updated, so only a reflashable node is asked which
            // firmware it runs.
            try
            {
                // Boot or factory firmware being active means the application image did not start,
                // so the target counts as broken.
                return ReadActiveFirmware() == FirmwareLocation.Application;
            }
            catch (FirmwareException)
            {
                // A failed detection counts as not intact rather than passing the exception on to
                // the caller.
                return false;
            }
        }
    }
}
