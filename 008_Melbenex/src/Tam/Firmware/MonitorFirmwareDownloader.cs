using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using Melbenex.Firmware;
using Melbenex.Firmware.Bootstrapper;
using Melbenex.Firmware.Hex;
using Melbenex.TriaLink.Rpc;
using Melbenex.Utilities;

namespace Melbenex.Tam.Firmware {
    /// <summary>
    /// Provides custom firmware downloading features for the monitor mistral.
    /// </summary>
    /// <remarks>The firmware contains the message flasher and application downloaded through the message flasher.</remarks>
    [SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling", Justification = "No excessive coupling.")]
    public sealed partial class MonitorFirmwareDownloader
        : StagedFirmwareDownloader {


        /// <summary>Is a constant byte size representing two packets larger then <see cref="FlashConstants.PageSize"/>+<see cref="HexLayout.RecordByteSize"/>,
        /// which is divisable by <see cref="FlashConstants.GeometrySectorSize"/> to avoid failures while sector erasing.
        /// </summary>
        /// <remarks>Generally ones packet is enough for the bootstrapper. The second one is required for complying various platform hex layouts.</remarks>
        const int RawHeaderByteSize = 1164;

        /// <summary>
        /// Returns the load address of the flasher image.
        /// </summary>
        public override FirmwareLocation Infrastructure => new FirmwareLocation(0, ((MonitorDeviceSupport.MonitorRpcClient)Support.RpcClient).FlasherImageAddress);

        /// <summary>
        /// Returns the location of the currently active application image.
        /// </summary>
        public override FirmwareLocation ReadActiveFirmware() => Support.ReadMessageFlasherInfo().CurrentSlot;

        #region private methods

        /// <summary>
        /// Reads whether the image at the specified location is valid.
        /// </summary>
        bool ReadIsValid(FirmwareLocation destination) {
            var backupDestination = GetBackupFirmwareLocation(destination);
            return Support.ReadIsValid(destination.Address, backupDestination.Address);
        }

        /// <summary>
        /// Replaces each reported message by a fixed reading message.
        /// </summary>
        private sealed class ReadingProgress : IProgress<string> {
            readonly IProgress<string> target;
            public ReadingProgress(IProgress<string> target) { this.target = target; }
            public void Report(string value) => target.Report(Resources.TransferProgress_Reading);
        }

        #endregion private methods



        /// <summary>Asynchronously downloads the new firmware to the station.</summary>
        /// <param name="firmware">A stream convertible to a <see cref="CheckedStream"/> containing the hex image.</param>
        /// <param name="progress">A progress object that is used to report the image downloading.</param>
        /// <returns>A task representing the download.</returns>
        /// <exception cref="ArgumentNullException">firmware</exception>
        /// <exception cref="FirmwareException">The firmware image structure is invalid.</exception>
        /// <exception cref="TamException">The firmware image is invalid.</exception>
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "1", Justification = "False positively. See task>run>lambda.")]
        protected override Task DownloadAsync(Stream firmware, ICancelableProgress<FirmwareProgressState> progress) {
            if (firmware == null) throw new ArgumentNullException(nameof(firmware));

            // The image must be a whole number of packets; any remainder is rejected before the
            // device is touched.
            var firmwareRecordCount = firmware.Length / Packet.TotalByteSize;
            if (firmwareRecordCount * Packet.TotalByteSize != firmware.Length)
                throw new FirmwareException(Resources.TriacomStationFirmwareDownloader_InvalidImageFileStructure, InputFileName);

            // Short files use their own length as the header size.
            var rawHeaderByteSize = (uint)Math.Min(RawHeaderByteSize, firmware.Length);
            // Adds room for one hex record, capped at uint.MaxValue.
            var hexByteSize = (uint)Math.Min(firmware.Length + HexLayout.RecordByteSize, uint.MaxValue);

            return Task.Run(async () => {
                var activeSlot = Support.ReadMessageFlasherInfo().CurrentSlot;
                var destination = Support.ReadMessageFlasherInfo().ImageAddresses;
                // Writes go to the slot set that is not running, so the active image stays intact.
                if (activeSlot.Area == destination[0]) destination = Support.ReadMessageFlasherInfo().BackupAddresses;

                var destinationLocation = Support.ReadMessageFlasherInfo().BackupSlot;
                // Falls back to the backup location when the backup slot is not valid.
                if (!ReadIsValid(destinationLocation)) destinationLocation = GetBackupFirmwareLocation(destinationLocation);

                ulong marker;
                using (var buffer = new MemoryStream(ReadBufferSize)) {
                    bool lastChunk;
                    // Restores the previous speed limit when this block ends, including on
                    // exceptions.
                    using (new DoOnce(abortSpeedLimit => Support.SpeedLimit = abortSpeedLimit, Support.SpeedLimit)) {
                        Support.SpeedLimit = AbortSpeedLimitHere;
                        firmware.Position = 0;
                        firmware.Read(rawHeaderBuffer, 0, rawHeaderBuffer.Length);
                        marker = ReadNextSegment(rawHeaderBuffer, rawHeaderByteSize, out lastChunk);
                        buffer.Write(rawHeaderBuffer, 0, rawHeaderBuffer.Length);
                        foreach (var flashable in flashableFiles) {
                            // Skips files for the running destination and selectable files aimed
                            // at another slot set.
                            if (flashable.Destination == destination ||
                                flashable.IsSelectable && flashable.Destination != null && flashable.Destination[0] != destination[0]) continue;
                            await progress.Report(flashable.Progress.Start, FirmwareProgressState.Segmenting).ConfigureAwait(false);
                            // Adds up to MarkerSegmentCount header segments and stops at the last
                            // chunk; each one rewrites the second packet minus the marker copy
                            // bytes.
                            for (var i = MarkerSegmentCount; !lastChunk && i > 0; --i) {
                                buffer.Write(rawHeaderBuffer, 0, rawHeaderBuffer.Length);
                                buffer.Position = Packet.TotalByteSize;
                                buffer.Write(rawHeaderBuffer, Packet.TotalByteSize, Packet.TotalByteSize - MarkerBlockCopyByteCount);
                                marker = ReadNextSegment(rawHeaderBuffer, rawHeaderByteSize, out lastChunk);
                                buffer.Write(rawHeaderBuffer, 0, rawHeaderBuffer.Length);
                            }

                            ReadFurtherSegments(firmware, buffer, hexByteSize, out lastChunk, out marker);

                            var result = Support.WriteMessageFlasherSegments(buffer.ToArray(), flashable.Progress.Start, flashable.Progress.End, FirmwareProgressState.Writing, destination);
                            // Any result other than OK aborts the download and names the device
                            // from a fresh flasher info response.
                            if (result != OkCode)
                                throw new FirmwareException(Resources.TriacomStationFirmwareDownloader_InvalidSegment, InputFileName, Capabilities.BuildDeviceInformation(Support.CreatePacket(MessageCode.FlasherInfoResponse).Fragment).Device);

                            // The buffer is reset to only the header before the next file.
                            buffer.SetLength(0);
                            buffer.Write(rawHeaderBuffer, 0, rawHeaderBuffer.Length);
                        }
                    }
                    // A negative truncation value is used as the limit directly; otherwise the
                    // limit is the link's worst-case speed divided by its bottleneck downsampling.
                    if (SpeedLimitTruncation < 0) Support.SpeedLimit = SpeedLimitTruncation;
                    else Support.SpeedLimit = Support.RpcClient.Link.Layout.WorstCaseSpeed / Support.RpcClient.Link.Layout.BottleneckDownsampling;
                    var info = Support.WriteHostInfo(StorageMedium.Codes.File, InputFileName, marker);
                    await progress.Report(flashableFiles[flashableFiles.Count - 1].Progress.End, FirmwareProgressState.Writing).ConfigureAwait(false);
                    await progress.Report(flashableFiles[flashableFiles.Count - 1].Progress.End, FirmwareProgressState.Transferring).ConfigureAwait(false);

                    // The host must report every record received and a completed state; otherwise
                    // the flash counts as incomplete.
                    if (info[1] != firmwareRecordCount || info[2] != HostStateIds.Completed)
                        throw new FirmwareException(Resources.TriacomStationFirmwareDownloader_IncompleteFlashed, InputFileName);

                    await progress.Report(flashableFiles[flashableFiles.Count - 1].Progress.End, FirmwareProgressState.BackgroundCommitting).ConfigureAwait(false);
                }
                var state = Support.ReadHostInfo();
                // A final read checks that the transfer reached the last line.
                if (state.CurrentLine != state.TotalLines)
                    throw new FirmwareException(Resources.TriacomStationFirmwareDownloader_InvalidFileTransferState, InputFileName, state.ExceptionText);
            });
        }

        /// <summary>Checks the structure of the input hex file.</summary>
        /// <param name="firmwareFile">The firmware file to be checked.</param>
        /// <param name="progress">A progress object that is used to report the image checking.</param>
        /// <returns>The result of the check.</returns>
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "1", Justification = "False positively. See task>run>lambda.")]
        public override string CheckFirmwareFile(string firmwareFile, IProgress<string> progress) {
            // Each progress message from the base check is replaced by a fixed reading message.
            return base.CheckFirmwareFile(firmwareFile, new ReadingProgress(progress));
        }

        /// <summary>
        /// Returns the file queries of the downloader.
        /// </summary>
        /// <remarks>The firmware contains the message flasher and application downloaded through the message flasher.</remarks>
        public override IEnumerable<FirmwareFileQuery> FileQueries {
            get {
                // Board supports with resolver id 0 or above 32 use the first filter and all
                // others use the second, each combining the device id and platform with the board
                // revisions.
                var filters = from i in Melbenex.Firmware.MonitorFirmware.BoardSupports select i.ResolverId == 0 || i.ResolverId > 32 ? (Func<uint, bool>)(id => (id >> 16 != 0 || !Enumerable.SequenceEqual(i.BoardId, from byte b in BitConverter.GetBytes(id) orderby b select b)) && (i.BoardRevisions.ContainsKey(0U) || i.BoardRevisions.ContainsKey((uint)(((Service.Connection.MonitorControllerDevice)Device).Platform << 16)) && !i.BoardRevisions.ContainsKey((uint)(((Service.Connection.MonitorControllerDevice)Device).Platform << 16 | (int)((id & 0xFFFF0000) >> 16)) + 1))) : (id => id >> 16 == 0 && Enumerable.SequenceEqual(i.BoardId, from byte b in BitConverter.GetBytes(id) orderby b select b) && (((Service.Connection.MonitorControllerDevice)Device).Platform << 16 & (int)((id & 0xFFFF0000) >> 16)) + 1 == i.BoardRevisions.Count);
                var files = from file in Melbenex.Firmware.MonitorFirmware.SystemFiles
                            where file.HexFiles[(int)Device.Source - 1].IsNotNull() && (file.ResolverId == 0 || ((Service.Connection.MonitorControllerDevice)Device).ResolverId == file.ResolverId)
                            let segment = new FirmwareFileQuery(file.Role, file.HexFiles[(int)Device.Source - 1].ImageFile, file.HexFiles[(int)Device.Source - 1].PackageFile, file.HexVersions[(int)Device.Source - 1], Device) where filters.Any(filter => filter(segment.DeviceId)) && file.Compatible(segment) select segment;
                // For each role, the application must match the running device version; among the
                // rest, the one with the newest production time is chosen.
                var qualifiedFiles = files.GroupBy(segment => segment.Role, segment => segment, (role, segments) => segments.Where(segment => segment.Role != FirmwareRole.Application || segment.Version == ((MonitorDeviceSupport.MonitorRpcClient)Support.RpcClient).DeviceInformation.Version)).Where(segments => segments.Count() > 0).Select(segments => segments.OrderByDescending(segment => segment.Device.ProductionTime).First());
                return from file in qualifiedFiles where file.DeviceId != null orderby file.Role select file;
            }
        }

        /// <summary>
        /// Used to inform about the reason of slow firmware downloading.
        /// </summary>
        protected override string SlownessReason { get { return Resources.SlowFirmwareDownloading; } }
    }
}
