/*
 * Writes an S-record firmware image into a device's base and application partitions over
 * Tria-Link. DownloadAsync picks the order of the two partitions from the active start code and
 * splits the progress range between two DoDownload passes. Each pass first validates the stream:
 * an observer may not update a device of its own type, blocks must come as application, base, boot
 * loader, and type, hardware revision, downloader id and firmware-id compatibility must match. The
 * pass then deletes the destination partition at the application header. It collects data records
 * of the matching block into 20-byte range writes sent without waiting for replies, and finally
 * activates the partition and waits for the device to answer pings. The shared
 * _writeResponseHandler gathers errors of those writes; it is cleared at the start of each pass
 * and checked before every record and before activation.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using Melbenex.Diagnostics;
using Melbenex.Firmware;
using Melbenex.IO.Srec;
using Melbenex.TriaLink;
using Melbenex.TriaLink.Adapter;
using Melbenex.TriaLink.Groups;
using Melbenex.TriaLink.Sessions;

namespace Melbenex.Tam.Firmware {
    /// <summary>
    /// Defines a device's firmware downloader
    /// </summary>
    public sealed class StmFirmwareDownloader : DeviceFirmwareDownloader {

        /// <summary>
        /// Keeps the low 24 bits of a destination address, so 0x08012345 is sent as 0x00012345.
        /// </summary>
        const uint AddressMask = 0x00FFFFFF;
        /// <summary>
        /// The identity of <see cref="Melbenex.Firmware.FirmwareDownloaderIds.STM"/> downloads.
        /// </summary>
        public const byte FirmwareDownloaderId = 6;
        /// <summary>
        /// Boot loader header string.
        /// </summary>
        public const string PalBootloaderHeader = "PalBootLoader";
        /// <summary>
        /// Base header string.
        /// </summary>
        public const string PalBaseHeader = "PalBase";
        /// <summary>
        /// Registered as a downloadable extension by the static constructor and used as the
        /// extension in FileQueries.
        /// </summary>
        internal const string SrecFileExtension = "srec";

        /// <summary>
        /// Each pass spends the first 10% of its progress span on deleting the partition and 88% on
        /// writing, leaving 2% for activation; writing is reported in about 40 steps.
        /// </summary>
        internal const float BeginWriteFraction = 0.1f;
        internal const float WriteFraction = 0.88f;
        internal const int WriteProgressUpdateCount = 40;

        /// <summary>
        /// The blocks of an STM firmware file.
        /// </summary>
        private enum Block {
            /// <summary>
            /// Nothing written.
            /// </summary>
            Unknown,
            /// <summary>
            /// Blocks with a PalBootLoader header; they are validated but never written, since a
            /// pass writes only Base or Application records.
            /// </summary>
            Bootloader,
            /// <summary>
            /// Blocks with a PalBase header.
            /// </summary>
            Base,
            /// <summary>
            /// The primary firmware, mostly for the DSP.
            /// </summary>
            Application,
        }

        private readonly TriaLinkProtocol _protocol;
        private readonly TriaLinkStation _station;
        /// <summary>
        /// Receives replies of asynchronous range writes and records their errors for
        /// CheckRangeWriteErrors.
        /// </summary>
        private readonly FirmwareRangeResponseHandler _writeResponseHandler;

        #region construction

        /// <summary>
        /// Initializes a new firmware download object.
        /// </summary>
        /// <param name="device">The <see cref="TamDevice"/> the firmware file is to be written to.</param>
        internal StmFirmwareDownloader(TamDevice device) : base(device) {
            // All range writes and identification reads go through this station and its group
            // manager's protocol.
            _station = device.Station.TriaLinkStation;
            _protocol = _station.GroupManager.TriaLink;
            _writeResponseHandler = new FirmwareRangeResponseHandler(_protocol.SessionManager, _station);
        }

        /// <summary>
        /// Runs once for the type, so the srec extension is registered before any instance is used.
        /// </summary>
        static StmFirmwareDownloader()
            => RegisterExtension(SrecFileExtension);

        #endregion

        #region Cyclic behavior

        /// <summary>
        /// Rethrows the first error recorded by the response handler as a FirmwareException; it
        /// returns normally when none has been recorded.
        /// </summary>
        private void CheckRangeWriteErrors() {
            try {
                _writeResponseHandler.ThrowFirstError();
            } catch (TamException exception) {
                throw new FirmwareException("Failed to download the firmware.", exception);
            }
        }
        #endregion

        /// <summary>
        /// Write <paramref name="untrimmedBuffer"/> to flash starting from <paramref name="destinationAddress"/>.
        /// </summary>
        /// <param name="destinationAddress">The start address.</param>
        /// <param name="untrimmedBuffer">Buffer to write.</param>
        /// <param name="length">The number of bytes to write.</param>
        /// <param name="asynchronously">Feedback handled in background if true.</param>
        private void WriteBuffer(int destinationAddress, byte[] untrimmedBuffer, int length, bool asynchronously) {
            byte[] buffer;
            // When only part of the buffer is used, for example 7 of 20 bytes, an exact 7-byte
            // copy is sent so no unused bytes go out.
            if (untrimmedBuffer.Length != length) {
                buffer = new byte[length];
                Array.Copy(untrimmedBuffer, buffer, length);
            } else {
                buffer = untrimmedBuffer;
            }
            // The asynchronous path returns without a reply, and failures surface later through
            // the response handler. The synchronous path reports timeouts and rejections at once.
            if (asynchronously) {
                try {
                    _protocol.WriteFirmwareRange(length, _writeResponseHandler, _station, (uint)destinationAddress & AddressMask, buffer, 0);
                } catch (TriaLinkException exception) {
                    throw new FirmwareException("Could not write the firmware image.", exception);
                }
            } else {
                try {
                    WriteFirmwareRange((uint)destinationAddress & AddressMask, buffer);
                } catch (TimeoutException exception) {
                    throw new FirmwareException("Failed to write buffer.", exception);
                } catch (CommandRejectedException exception) {
                    throw new FirmwareException("Failed to write buffer.", exception);
                }
            }
            // Zeroes the bytes just sent so the reused buffer starts empty for the next run.
            for (var i = 0; i < length; ++i) untrimmedBuffer[i] = default(byte);
        }

        /// <summary>
        /// Pause and wait for device to finish restarting.
        /// </summary>
        private void PingAfterRestart() {
            // The initial 100 ms pause gives the device time to go down before pinging starts.
            var restartDelay = TimeSpan.FromMilliseconds(100);
            Thread.Sleep(restartDelay);
            var station = Device.Station;
            // Pinging continues for up to 20 s of stopwatch time after the pause.
            var responseTimeout = TimeSpan.FromSeconds(20);

            var stopWatch = Stopwatch.StartNew();

            bool ping;
            // Pings back to back without delay until one succeeds or the timeout has passed.
            do {
                ping = station.Ping();
            } while (!ping && stopWatch.Elapsed < responseTimeout);

            // The message adds both intervals, 0.1 + 20 = 20.1 s, which the G2 format prints as
            // "20".
            if (!ping)
                throw new FirmwareException(
                    string.Format(
                        CultureInfo.InvariantCulture, "The device didn't respond after its restart for {0:G2} seconds.",
                        (restartDelay + responseTimeout).TotalSeconds));
        }

        /// <summary>
        /// Writes one partition from the S-record stream and reports progress only between
        /// beginFraction and endFraction.
        /// </summary>
        private void DoDownload(Stream firmware, FirmwareLocation destination, ICancelableProgress<FirmwareProgressState> progress, float beginFraction, float endFraction) {
            progress.ThrowIfCancellationRequested();

            // Set up calculation of progress position.
            var current = beginFraction;
            // Example: for beginFraction 0 and endFraction 1/3, delta is 0.333 and writing starts
            // at 0.0333. writeDelta is then 0.293, and each of the 40 steps adds about 0.0073.
            var delta = endFraction - beginFraction;
            var beginWriteProgress = beginFraction + BeginWriteFraction * delta;
            var writeDelta = WriteFraction * delta;
            var progressDelta = writeDelta / WriteProgressUpdateCount;

            progress.Report(current, "Opening and verifying the firmware file…");
            // Validation runs before this pass deletes or writes anything, so a rejected file
            // stops the pass without touching its partition.
            var result = CheckFirmwareFile(firmware);
            if (result != null) throw new FirmwareException(result);

            var file = new SRecordFile(firmware);
            // nextAddress doubles as a flag: 0 means no data record of the written block has been
            // seen yet.
            int nextAddress = 0, addressInterval = 0;
            // Only data records of this block type are written; Bootloader records are always
            // skipped.
            var writeBlockType =
                destination.RawEquals(FirmwareLocation.Application)
                ? Block.Application : Block.Base;
            var currentBlockType = Block.Unknown;
            // Buffer up to 20 bytes and flush as one unit to DSP in order to reduce number of messages.
            var bufferData = new byte[20];
            var bufferedLength = 0;
            // Device address of the first byte currently held in bufferData.
            var sourceAddress = 0;

            // Reset errors in case last writes failed.
            _writeResponseHandler.ClearErrors();
            var station = Device.Station;
            var link = station.Link;
            var adapter = link.Adapter;
            var system = adapter.System;
            // True when the device has the same hardware type as the adapter; only then is the
            // adapter's connection reset around restarts.
            var isSameAdapter = station.HardwareIdDetails.TypeWithoutOptions == ((TamFullAdapter)adapter).HardwareIdDetails.TypeWithoutOptions;
            try {
                // Every record first checks for errors from earlier asynchronous writes, so a
                // failed write aborts the loop within one record.
                foreach (var block in file) {
                    foreach (var record in block) {
                        // Verify error status, abort loop if errors occured.
                        CheckRangeWriteErrors();
                        var nextRecordData = record.GetData();

                        switch (record.RecordType) {
                            case SRecordTypes.Header:
                                // Determine and remember the block type.
                                var chars = new char[nextRecordData.Length];
                                // Header bytes are mapped one to one to chars before the block
                                // names are searched.
                                for (var i = 0; i < chars.Length; ++i) chars[i] = (char)nextRecordData[i];
                                var headerString = new string(chars);
                                // Any header containing neither the base nor the boot-loader name
                                // is taken as the application header and starts the application
                                // block.
                                if (headerString.Contains(PalBaseHeader)) {
                                    currentBlockType = Block.Base;
                                } else if (headerString.Contains(PalBootloaderHeader)) {
                                    currentBlockType = Block.Bootloader;
                                } else {
                                    // Clear the firmware partition if needed, disrupt link, optionally do a reset.
                                    var isApplication = destination.RawEquals(FirmwareLocation.Application);
                                    var sourcePartition = isApplication ? FirmwareLocation.Application : FirmwareLocation.Base;
                                    // When the application partition is to be replaced and its
                                    // start code is set, the device is first restarted through
                                    // ActivateFirmware. The adapter is reset when it has the
                                    // device's hardware type, and the device must then answer a
                                    // ping.
                                    if (isApplication && ReadStartCode(FirmwareLocation.Application)) {
                                        progress.Report(current, "Switching to " + sourcePartition + " image…");
                                        using (new DeviceChangeSupressor(system)) {
                                            ActivateFirmware(sourcePartition, destination);
                                            if (isSameAdapter) {
                                                try {
                                                    adapter.TriaLinkAdapter.Reset();
                                                } catch (TriaLinkAdapterException exception) {
                                                    throw new TamException("Failed to reset the connection.", exception);
                                                }
                                            }
                                            PingAfterRestart();
                                        }

                                    }
                                    progress.Report(current, "Deleting the " + destination + " firmware…");
                                    // The destination is deleted at the application header, which
                                    // the file check requires to come first, so deletion precedes
                                    // all data writes of the pass. Its progress fills the span
                                    // from current to beginWriteProgress.
                                    DeleteFirmware(destination, 0, current, beginWriteProgress, progress);
                                    progress.Report(current = beginWriteProgress, "Deleting the " + destination + " firmware done.");
                                    progress.Report(current, "Downloading the new firmware…");
                                    // Application data follows this header; it is written only
                                    // when the destination is Application.
                                    currentBlockType = Block.Application;
                                }
                                break;
                            case SRecordTypes.Data:
                                // Records of other blocks are skipped entirely, progress updates
                                // included.
                                if (currentBlockType == writeBlockType) {
                                    if (bufferedLength == 0) {
                                        sourceAddress = record.Address;
                                    } else if (sourceAddress + bufferedLength != record.Address) {
                                        WriteBuffer(sourceAddress, bufferData, bufferedLength, true);
                                        bufferedLength = 0;
                                        sourceAddress = record.Address;
                                    }

                                    for (var i = 0; i < nextRecordData.Length; i++) {
                                        bufferData[bufferedLength++] = nextRecordData[i];
                                        // A full buffer is sent, and the next run starts at the
                                        // byte after the last one copied; a record at 0x200 that
                                        // fills the buffer at i = 11 continues at 0x20C.
                                        if (bufferedLength == bufferData.Length) {
                                            WriteBuffer(sourceAddress, bufferData, bufferedLength, true);
                                            bufferedLength = 0;
                                            sourceAddress = record.Address + i + 1;
                                        }
                                    }

                                    // Only the first data record sets the interval. With that
                                    // record at 0x1000 and 0x1A000 in its bytes 4 to 7, the span
                                    // is 0x19000 = 102400, which over 40 updates gives 2560 bytes.
                                    if (nextAddress == 0) {
                                        // First data record: derive the progress interval from the segment end address it holds.
                                        var segmentEnd = new TamValue32(nextRecordData[4], nextRecordData[5], nextRecordData[6], nextRecordData[7]);
                                        addressInterval = (int)Math.Round((segmentEnd.AsInt32 - record.Address) / (double)WriteProgressUpdateCount);
                                        nextAddress = record.Address + addressInterval;
                                    }
                                    // Feedback / Status update.
                                    else if (record.Address >= nextAddress) {
                                        progress.ThrowIfCancellationRequested();
                                        // Progress is capped at the end of the write span, so
                                        // steps beyond 40 never pass it.
                                        current = Math.Min(beginWriteProgress + writeDelta, current + progressDelta);
                                        // A null message updates only the progress position.
                                        progress.Report(current, null);
                                        nextAddress += addressInterval;
                                    }
                                }
                                break;
                        }
                    }
                }
            } catch (InvalidDataException exception) {
                // Parse errors and stream failures during writing are both wrapped as
                // FirmwareException.
                throw new FirmwareException("Firmware file invalid.", exception);
            } catch (IOException exception) {
                throw new FirmwareException("File I/O problem during firmware download.", exception);
            }

            // The last partial buffer is written synchronously, so its result is known before the
            // final error check.
            if (bufferedLength != 0)
                WriteBuffer(sourceAddress, bufferData, bufferedLength, false);
            // Picks up any error from earlier asynchronous writes before the partition is
            // activated.
            CheckRangeWriteErrors();

            progress.Report(current = beginWriteProgress + writeDelta, "Downloading the new firmware done.");

            // Finish transaction.
            progress.Report(current, "Verifying the firmware download…");
            using (new DeviceChangeSupressor(system)) {
                // Activates the written partition. The adapter is reset only for an application
                // download on the same hardware type, and the device must answer a ping
                // afterwards.
                ActivateFirmware(destination, destination);
                if (destination == FirmwareLocation.Application && isSameAdapter)
                    try {
                        adapter.TriaLinkAdapter.Reset();
                    } catch (TriaLinkAdapterException exception) {
                        throw new TamException("Failed to reset the connection.", exception);
                    }
                PingAfterRestart();
            }

            // Progress ends exactly at endFraction, which is where the next pass, if any, begins.
            progress.Report(current = endFraction, "Verifying the firmware download done; " + destination + " firmware active.");
        }

        /// <summary>
        /// Read the firmware id of the active image in the DSP.
        /// </summary>
        /// <returns>The firmware id.</returns>
        private uint ReadFirmwareId() {
            uint result;
            IIdentificationSession session;
            try {
                // Reads the identification from this station only; a Tria-Link failure is wrapped
                // as FirmwareException.
                session = _station.Link.ReadIdentifications(null, null, _station);
            } catch (TriaLinkException exception) {
                throw new FirmwareException("Could not read the STM firmware ID.", exception);
            }
            // A missing response is treated as failure; otherwise the DSP firmware id of the
            // response is returned.
            if (session.WaitResponse()) {
                result = session.IdentificationResponse.DspFirmwareId;
            } else {
                throw new FirmwareException("Could not read the STM firmware ID.");
            }
            session.Deactivate();
            return result;
        }

        /// <summary>
        /// Check if downloading the STM firmware on an observer is possible and reasonable.
        /// </summary>
        /// <returns><c>null</c> if everything is fine <see cref="String"/> otherwise.</returns>
        private string CheckObserver() {
            string result;
            var station = Device.Station;
            var triaLinkStation = station.TriaLinkStation;
            // Updating through an observer is refused only when the device has the same hardware
            // type as the adapter station.
            if (((TamFullAdapter)station.Link.Adapter).Role == TriaLinkRole.Observer
                && triaLinkStation.HardwareIdDetails.TypeWithoutOptions == triaLinkStation.GroupManager.AdapterStation.HardwareIdDetails.TypeWithoutOptions)
                result = "Cannot update master firmware via observer.";
            else
                result = null;
            return result;
        }

        /// <summary>
        /// Checks the integrity of <paramref name="file"/>.
        /// </summary>
        /// <returns><c>null</c> if integrity check is passed, issue description else.</returns>
        private string CheckFirmwareFile(SRecordFile file) {
            // result stays null while every check passes; blockType tracks the required order
            // Application, Base, Bootloader.
            string result = null;
            var blockType = Block.Unknown;
            try {
                foreach (var block in file) {
                    foreach (var record in block) {
                        var data = record.GetData();
                        if (record.RecordType == SRecordTypes.Header) {
                            var chars = new char[data.Length];
                            for (var i = 0; i < chars.Length; ++i) chars[i] = (char)data[i];
                            var headerString = new string(chars);
                            if (headerString.Contains(PalBaseHeader)) {
                                if (blockType != Block.Application) {
                                    if (result != null) break;
                                    result = "Application block expected at beginning.";
                                    break;
                                }
                                if (result == null) {
                                    // The base firmware id is the four bytes starting six bytes
                                    // from the end of the header.
                                    result = CheckFirmwareId(FirmwareLocation.Base, data, 6);
                                }
                                blockType = Block.Base;
                            } else if (headerString.Contains(PalBootloaderHeader)) {
                                if (blockType != Block.Base) {
                                    if (result != null) break;
                                    result = "Base block expected before boot-loader block.";
                                    break;
                                }
                                blockType = Block.Bootloader;
                            } else {
                                // The application header must be the very first block of the file.
                                if (blockType != Block.Unknown) {
                                    if (result != null) break;
                                    result = "Application image must be the first block.";
                                    break;
                                }
                                ushort hardwareRevision;
                                string targetType;
                                try {
                                    // Hardware revision and type are read live from the device; a
                                    // timeout returns its message at once.
                                    hardwareRevision = Device.Station.HardwareRevisionInternal;
                                    targetType = Device.Station.HardwareIdDetails.LegacyName;
                                } catch (TimeoutException exception) {
                                    // Device not available but required to read firmware Id.
                                    return exception.Message;
                                }
                                // The last six header bytes hold metadata, and the rest must equal
                                // the device's legacy name; a 20-byte header leaves a 14-character
                                // type name.
                                var targetString = headerString.Remove(headerString.Length - 6, 6);
                                if (targetString != targetType) {
                                    if (result != null) break;
                                    result = string.Format(CultureInfo.InvariantCulture, "Expected application image type {0}, but found type {1}.", targetType, targetString);
                                    break;
                                }
                                if (result == null) {
                                    // The application firmware id is the four bytes starting five
                                    // bytes from the end of the header, that is the fifth to
                                    // second last bytes.
                                    result = CheckFirmwareId(FirmwareLocation.Application, data, 5);
                                }
                                // The sixth last header byte is the image's hardware revision,
                                // compared with the device's.
                                var imageHardwareRevision = data[data.Length - 6];
                                if (result == null && imageHardwareRevision != hardwareRevision) {
                                    result = string.Format(CultureInfo.InvariantCulture, "Expected image for hardware revision {0}, but image is for revision {1}.", hardwareRevision, imageHardwareRevision);
                                    break;
                                }
                                // The last header byte must equal FirmwareDownloaderId, which is
                                // 6.
                                var downloaderVersion = data[data.Length - 1];
                                if (downloaderVersion != FirmwareDownloaderId) {
                                    if (result != null) break;
                                    result = string.Format(CultureInfo.InvariantCulture, "This downloader works with images of version {0}, but image has version {1}.", FirmwareDownloaderId, downloaderVersion);
                                    break;
                                }
                                blockType = Block.Application;
                            }
                        }
                    }
                }
            } catch (InvalidDataException exception) {
                // Parse and stream errors become a descriptive result instead of an exception.
                result = "Firmware file invalid. " + exception.Message;
            } catch (IOException exception) {
                result = "File I/O problem during firmware file check. " + exception.Message;
            }
            return result;
        }


        /// <summary>
        /// Checks the integrity of a firmware <paramref name="stream"/>.
        /// </summary>
        /// <returns><c>null</c> if integrity check is passed, issue description else.</returns>
        private string CheckFirmwareFile(Stream stream) {
            // The observer refusal is checked first, and the stream is parsed only when it passes.
            var result = CheckObserver();
            if (result == null) result = CheckFirmwareFile(new SRecordFile(stream));
            return result;
        }

        /// <summary>
        /// Checks if the active image has a different firmware id than the target image.
        /// </summary>
        /// <param name="targetLocation">The intended <see cref="FirmwareLocation"/> of the target image.</param>
        /// <param name="headerData">The target-image's header.</param>
        /// <param name="fwidStartIndexFromEnd">The index from end of the firmware id inside of the header.</param>
        /// <returns>Null if everything is fine, a string with a critical issue otherwise.</returns>
        private string CheckFirmwareId(FirmwareLocation targetLocation, byte[] headerData, int fwidStartIndexFromEnd) {
            string result = null;
            // Only check if we are going to overwrite the currently active image (only start is checked).
            if (ReadActiveFirmware().RawEquals(targetLocation)) {
                // BitConverter reads the four bytes in the machine's byte order.
                var targetFirmwareId = BitConverter.ToUInt32(headerData, headerData.Length - fwidStartIndexFromEnd);
                var currentFirmwareId = ReadFirmwareId();
                // UpdateIsPossible judges the step from the current to the new id; the flag tells
                // it whether the base partition is meant.
                if (!Device.Station.HardwareIdDetails.UpdateIsPossible(currentFirmwareId, targetFirmwareId, targetLocation.RawEquals(FirmwareLocation.Base)))
                    result = string.Format(CultureInfo.InvariantCulture, "Cannot update from {0} firmware revision {1} to {2} due to an incompatible change. Please use an all-embracing flash programmer.", targetLocation.ToString().ToLower(CultureInfo.InvariantCulture), currentFirmwareId, targetFirmwareId);
            }
            return result;
        }

        #region IFirmwareDownloader Members

        /// <summary>
        /// <see cref="FirmwareLocation.Base"/>
        /// </summary>
        public override FirmwareLocation Infrastructure => FirmwareLocation.Base;

        /// <summary>
        /// Gets the queries for matching firmware files.
        /// </summary>
        public override IEnumerable<FirmwareFileQuery> FileQueries {
            get {
                var typeInfo = Target.FirmwareInfo;
                // For a firmware name N and hardware compatibility 3, the pattern is "N_HR03_*"
                // with extension srec.
                var name = string.Format(CultureInfo.InvariantCulture, "{0}_HR{1:D2}_*", typeInfo.Name, typeInfo.HardwareCompatibility);
                yield return new FirmwareFileQuery(this, FirmwareFileQuery.Relevance.Best, "device", SrecFileExtension, name);
            }
        }

        /// <summary>
        /// Gets the device's currently active firmware location.
        /// </summary>
        /// <returns><see cref="FirmwareLocation"/> for device's active firmware revision.</returns>
        public override FirmwareLocation ReadActiveFirmware() => ReadStartCode(FirmwareLocation.Application) ? FirmwareLocation.Application : FirmwareLocation.Base;

        /// <summary>
        /// Download <paramref name="firmware"/> and signal <paramref name="progress"/>.
        /// </summary>
        /// <remarks>
        /// Following sequence diagram explains the internal chronology of the download process.
        /// <para>
        /// <img alt="Sequenze diagram of STM firmware download" src="Markup/StmFirmwareDownloadSequenceDiagram.png"/>
        /// </para>
        /// </remarks>
        protected override Task DownloadAsync(Stream firmware, ICancelableProgress<FirmwareProgressState> progress) {
            // Progress is split into thirds: the application pass gets two and the base pass one.
            const int partitionCount = 3;
            var fraction = 1f / partitionCount;

            // check whether application is active or not, then download
            if (ReadStartCode(FirmwareLocation.Application)) {
                // Application active: base is written over 0 to 1/3, then the application over 1/3
                // to 1.
                DoDownload(firmware, FirmwareLocation.Base, progress, 0, fraction);
                DoDownload(firmware, FirmwareLocation.Application, progress, fraction, 1);
            } else {
                // Base active: the application is written over 0 to 2/3, then base over 2/3 to 1.
                DoDownload(firmware, FirmwareLocation.Application, progress, 0, 2 * fraction);
                DoDownload(firmware, FirmwareLocation.Base, progress, 2 * fraction, 1);
            }

            // Both passes run synchronously on the caller's thread, so the returned task is
            // already complete.
            return Task.CompletedTask;
        }

        /// <summary>
        /// Checks integrity of the firmware file and possible transition from current firmware revision.
        /// </summary>
        /// <param name="firmwareFile">The path to the firmware file.</param>
        /// <param name="progress">Informs about progress.</param>
        /// <returns><c>null</c> if integrity is given, an clear text about an issue otherwise.</returns>
        public override string CheckFirmwareFile(string firmwareFile, IProgress<string> progress) {
            // Applies the same observer and header checks as a download, reading the file by path
            // without writing to the device.
            var result = CheckObserver();
            if (result == null) result = CheckFirmwareFile(new SRecordFile(firmwareFile));
            return result;
        }

        #endregion
    }
}
