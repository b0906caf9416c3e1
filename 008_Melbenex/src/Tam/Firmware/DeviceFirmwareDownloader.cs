/*
 * Drives the flash side of a staged firmware download to a target device. DeleteFirmware prepares
 * or erases the destination area and reports progress. WriteFirmware cuts the image into chunks,
 * sends each through WriteFirmwareRange and advances progress per chunk. The ActivateFirmware
 * overloads use ReadStartCode to decide how to switch the device to the destination area.
 * GetTransferInformation adds notes to the base transfer text.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Text;
using Melbenex.Configuration;
using Melbenex.Firmware;
using Melbenex.Firmware.Hex;
using Melbenex.Tam.Firmware;
using Melbenex.TriaLink;
using Melbenex.Utilities;

namespace Melbenex.Tam.Firmware {
    /// <summary>
    /// Supports downloading firmware to <see cref="TriaLinkStation"/> instances, i.e., nodes.
    /// </summary>
    [SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling", Justification = "Triagnet Client.")]
    public abstract partial class DeviceFirmwareDownloader :
        StagedFirmwareDownloader {

        /// <summary>
        /// Returns the target node.
        /// </summary>
        protected TamDevice Device { get; }
        #region flash access

        internal void WriteFirmwareRange(uint rangeOffset, byte[] range) => Device.FirmwareTransfer.WriteFirmwareRange(rangeOffset, range);

        internal float DeleteFirmware(FirmwareLocation destination, uint imageByteSize, float progressStart, float progressEnd, ICancelableProgress<FirmwareProgressState> progress) {
            var activeFirmware = Device.ReadActiveFirmware();
            // When the destination is the running area and the image exceeds the direct image size
            // of that area, the device prepares the area itself instead of the base erase, and
            // progress jumps straight to progressEnd.
            if (destination.Area == activeFirmware.Area && imageByteSize > (uint)Device.FirmwareTransfer.Direct.GetImageSize(destination.Area)) {
                progress.Report((float)Math.Round(Interpolate(progressStart, progressEnd, EraseShare)), FirmwareProgressState.Erasing).Wait();
                Device.PrepareFirmware(destination.Area, imageByteSize);
                return progressEnd;
            }
            // In any other case an image larger than the area's size is rejected; the exception
            // carries both the requested size and the active firmware size.
            if (imageByteSize > Device.GetImageSize(destination.Area)) {
                throw new TamException(Resources.TriacomStationFirmwareDownloader_FirmwareSizeExceeded, tam => new TamException(
                    Resources.TriacomStationFirmwareDownloader_FirmwareSizeExceeded,
                    TamExceptionMessages.Rpc(tam),
                    TamExceptionMessages.FirmwareImageSize(tam, imageByteSize),
                    TamExceptionMessages.FirmwareImageSize(tam, activeFirmware)));
            }
            // The base erase reports its own progress and returns the value reached.
            return base.DeleteFirmware(destination, imageByteSize, progressStart, progressEnd, progress);
        }

        /// <summary>
        /// Returns a value, which encodes if second start code field in current image is valid.
        /// </summary>
        /// <param name="destination">The firmware location to use.</param>
        protected bool ReadStartCode(FirmwareLocation destination) => Device.FirmwareTransfer.Direct.ReadStartCode(destination.Area) == CompressedImageByteSize % (uint)FlashConstants.GeometryPacketByteSize;

        /// <summary>
        /// Activates the given firmware in the target node.
        /// </summary>
        protected void ActivateFirmware(FirmwareLocation destination, FirmwareLocation affectedFirmware) {
            // Only rewriting the running area needs the last entry carried over, and only when the
            // start code check fails.
            if (Device.ReadActiveFirmware().Area == destination.Area) {
                var lastEntriesValid = ReadStartCode(destination);
                if (!lastEntriesValid)
                    CopyLastEntry(destination.Area, affectedFirmware.Area, 0);
            }
            // Activation happens in both cases, after any copy.
            Device.FirmwareTransfer.ActivateFirmware(destination.Area);
        }

        internal void WriteFirmware(byte[] image, float progressStart, float progressEnd, ICancelableProgress<FirmwareProgressState> progress) {
            // Progress value reported after the first chunk, placed at the start of the commit
            // share of the range.
            var destinationEnd = Interpolate(progressStart, progressEnd, 1f - CommitShare);
            var delta = Math.Min(floatImageSize - destinationEnd, floatImageSize / ((1f - CommitShare) * ReadWholeShare + ReadRangesShare));
            // Chunk size in bytes, derived from the progress delta scaled by ReadWholeShare.
            var writeDelta = delta * ReadWholeShare;

            var imageSize = CompressedImageByteSize;

            for (var offset = 0U; offset < imageSize;) {
                // Clamps the last chunk to the image end; the cast truncates the float sum.
                var writeEnd = (uint)Math.Min(offset + writeDelta, imageSize);
                // Copies the slice into its own array before sending it.
                WriteFirmwareRange(offset, image.Skip((int)offset).Take((int)(writeEnd - offset)).ToArray());
                progress.Report((float)Math.Round(destinationEnd), FirmwareProgressState.Writing).Wait();
                // Advances by delta times the fraction of the remaining bytes just written, e.g.
                // imageSize 1000: chunk 0..400 adds 0.4·delta, then 400..800 adds delta·400/600.
                destinationEnd += delta * (writeEnd - offset) / (imageSize - offset);
                offset = writeEnd;
            }
        }

        /// <summary>
        /// Activates the given firmware in the target node.
        /// </summary>
        protected void ActivateFirmware(FirmwareLocation destination) {
            // activate and apply partial mask
            if (!ReadStartCode(destination))
                throw new TamException(Melbenex.Tam.Firmware.Resources.TriacomStationFirmwareDownloader_InvalidDestination, Device);

            // Activating the running area only resets the inverse assistants; another area starts
            // a new controller there and clears them.
            if (Device.ReadActiveFirmware().Area == destination.Area) {
                Device.ResetInverseAssistants();
            } else {
                Device.StartNewController(destination.Area);
                Device.ClearInverseAssistants();
            }
        }
        #endregion flash access

        /// <remarks>Does not include a warning on bootloader availability which is done by the UI in the <see cref="TamDevice.IsBootloaderSupported"/> property.</remarks>
        public override string GetTransferInformation(params string[] paths) {
            var base_ = base.GetTransferInformation(paths);
            var ubootMessage =
                Device.ReadActiveFirmware().Version >= Version.Parse("6.99.0.0") && !Device.IsBootloaderReady
                ? Resources.UBootFirmwareRequiredUpgradeRecommended : "";
            // Capacity is the sum of the three lengths. The result is the base text, a line break,
            // the buffer note line, then the optional bootloader note.
            return new StringBuilder(base_, Resources.InfoMessageBufferUntraversed.Length + base_.Length + ubootMessage.Length)
                   .AppendLine()
                   .AppendLine(Resources.InfoMessageBufferUntraversed)
                   .Append(ubootMessage)
                   .ToString();
        }
    }
}
