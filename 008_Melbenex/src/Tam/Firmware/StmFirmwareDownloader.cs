using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Threading.Tasks;
using Melbenex.Firmware;
using Melbenex.Firmware.Hex;
using Melbenex.Tam.Firmware;
using Melbenex.TriaLink;
using Melbenex.Utilities;

namespace Melbenex.Tam.Firmware {

    /// <summary>
    /// Performs firmware download to the STM32 controller.
    /// </summary>
    public sealed partial class StmFirmwareDownloader :
        DeviceFirmwareDownloader {

        /// <summary>
        /// Returns the controller image descriptor for the specified device.
        /// </summary>
        public override FirmwareLocation Infrastructure => Device.Infrastructure;

        /// <summary>
        /// Reads the location of the active firmware on the device.
        /// </summary>
        /// <returns>The firmware on <see cref="Device"/>.</returns>
        public override FirmwareLocation ReadActiveFirmware() => Device.ReadActiveFirmware();

        #region private methods

        /// <summary>
        /// Asynchronously downloads the image to the station flash.
        /// </summary>
        /// <param name="firmware">The firmware image to be preceded with an adapted memory layout and followed by preservation pages.</param>
        /// <param name="progress">A progress object that is used to report the image downloading.</param>
        /// <returns>A task representing the download.</returns>
        /// <exception cref="System.ArgumentNullException">firmware</exception>
        [SuppressMessage("Microsoft.Usage", "VSTHRD110:Observe result of async calls", Justification = "Processor thread will do the job, no additional handling needed.")]
        protected override Task DownloadAsync(Stream firmware, ICancelableProgress<FirmwareProgressState> progress) => firmware.IsNotNull(nameof(firmware)).Length > Device.Infrastructure.Range.Length
                ? Device.CreateTask(() => WriteFirmware(firmware, progress))
                : Device.CreateTask(() => WriteBootloader(firmware, progress));

        // Writes an STM32 Code firmware image to the specified mistral controller.
        void WriteFirmware(Stream firmware, ICancelableProgress<FirmwareProgressState> progress) {
            // Adds one sector and removes the inverse address offset, capped at uint.MaxValue.
            var firmwareLength = (uint)Math.Min((ulong)firmware.Length + FlashConstants.GeometrySectorSize - FlashConstants.InverseAddressOffset, uint.MaxValue);
            var activeSlot = this.ReadActiveFirmware();
            // When running from the fallback image, writes go to the inactive slot; otherwise they
            // go to the infrastructure.
            var destination = activeSlot.Area == FlashRanges.StmFallbackImage.Begin ? Device.InactiveFirmware : Device.Infrastructure;
            DeleteFirmware(destination, firmwareLength, 0f, 0.05f, progress);
            // The CRC is committed only after the whole image is written, so an interrupted write
            // leaves it uncommitted.
            WriteImage(firmware.ReadAllBytes(), -FlashConstants.InverseAddressOffset, 0.05f, 0.24f, FlashConstants.InverseAddressOffset, 0.25f, 0.94f, progress);
            Device.TamDevice.Service.CommitAssistantsCrc(destination.Area);
            ReportCommitting(0.94f, 0.95f, progress);
            Device.ResetInverseAssistants();
            activeSlot.Area = destination.Area;
            ReportCommitting(0.95f, 1f, progress);
        }

        // Writes an STM32 Bootloader image to the specified mistral controller.
        void WriteBootloader(Stream firmware, ICancelableProgress<FirmwareProgressState> progress) {
            // The erase covers at least one whole sector, even for small images.
            var sectoredFirmwareLength = (uint)Math.Max((ulong)firmware.Length, FlashConstants.GeometrySectorSize);
            DeleteFirmware(Device.Bootloader, sectoredFirmwareLength, 0f, 0.05f, progress);

            // Here we do no compression since the bootloader is not compressed by our compression app.
            var block = new byte[((int)firmware.Length + FlashConstants.GeometryPacketByteSize) / FlashConstants.GeometryPacketByteSize * FlashConstants.GeometryPacketByteSize];
            var writeByteLength = (int)firmware.Length;
            Array.Copy(firmware.ReadAllBytes(), block, writeByteLength);
            WriteImage(block, 0, 0.05f, 0.98f * (writeByteLength / (float)firmware.Length), 0, 0.05f, 1f, progress);
            Device.TamDevice.Service.CommitAssistantsCrc(Device.Bootloader.Area);

            // All pending tasks must finish before final progress is reported.
            Task.WaitAll(tasks.ToArray());
            progress.Report(PrevProgress = 1f, FirmwareProgressState.Bootloading).Wait();
        }
        #endregion private methods

        /// <summary>
        /// Returns the file queries of the downloader.
        /// </summary>
        public override IEnumerable<FirmwareFileQuery> FileQueries { get { yield break; } }
    }
}
