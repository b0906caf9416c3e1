/*
 * Updates the monitor controller's firmware from an S-record file whose headers mark an
 * application block, then a base block, then an optional boot-loader block, using the device's
 * firmware control and write registers. DownloadAsync first checks that the device answers to a
 * ping. It then runs DoDownload once for each image, and the order of the two runs depends on
 * whether the application image reads as started. Each DoDownload run validates the whole file
 * with CheckFirmwareFile and erases its target image when the application header is reached. It
 * then streams that block's data records through a 20-byte buffer into WriteFirmwareRange, and
 * finally starts and verifies the image, reporting progress within the fraction range it was
 * given.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.IO;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;
using Melbenex.Firmware;
using Melbenex.IO.Srec;
using Melbenex.Tam.Periphery;
using Melbenex.TriaLink;
using Melbenex.TriaLink.Adapter;

namespace Melbenex.Tam.Firmware {

    public sealed class MonitorFirmwareDownloader : StagedFirmwareDownloader {

        /// <summary>
        /// Keeps the low 24 bits of an S-record address before it is sent to the device; for
        /// example 0x01008000 becomes 0x008000.
        /// </summary>
        const uint AddressMask = 0xFFFFFF;
        /// <summary>
        /// Compared with the last byte of the application header; CheckFirmwareFile rejects images
        /// whose version byte differs.
        /// </summary>
        public const byte FirmwareDownloaderId = 6;
        /// <summary>
        /// Header text marking the boot-loader block; a header matching neither this nor
        /// MonBaseHeader is treated as the application block.
        /// </summary>
        public const string MonBootLoaderHeader = "MonBootLoader";
        public const string MonBaseHeader = "BaseMon";
        public const string MonitorFileExtension = "srec";
        /// <summary>
        /// Pause after a start request before the control value is read back for verification.
        /// </summary>
        const int FirmwareVerificationTimeout = 500; // ms
        /// <summary>
        /// Upper bound for DeleteFirmware's ping polling after erasing the base image;
        /// ApplicationFirmwareDeleteTimeout is the bound for the application image and has the same
        /// length.
        /// </summary>
        const int BaseFirmwareDeleteTimeout = 2000; // ms
        const int ApplicationFirmwareDeleteTimeout = 2000; // ms
        // Ratio that determines the proportionof download time versus firmware writing time (erase + write + verify)
        const float BeginWriteFraction = 0.1f;
        // Ratio that determines the proportionof writing time spend writing (versus erasing and verifying)
        const float WriteFraction = 0.88f;
        /// <summary>
        /// Number of progress steps into which the write phase is divided, both as an address span
        /// and as a progress fraction.
        /// </summary>
        const int WriteProgressUpdateCount = 40;

        /// <summary>
        /// Null if the secondary device's Device is not a MonitorControllerDevice; every device
        /// operation in this class dereferences it.
        /// </summary>
        readonly MonitorControllerDevice _monitorPeripheryDevice;

        /// <summary>
        /// Runs once before the type is first used, so the srec extension is registered before any
        /// instance exists.
        /// </summary>
        static MonitorFirmwareDownloader() {
            RegisterExtension(MonitorFileExtension);
        }

        internal MonitorFirmwareDownloader(TamSecondaryDevice monitorDevice)
            : base(monitorDevice) {
            _monitorPeripheryDevice = monitorDevice.Device as MonitorControllerDevice;
        }

        /// <summary>
        /// Sends the first length bytes of buffer to the device at the masked address. A partly
        /// filled buffer is first copied into an array of exact size, and the sent bytes are then
        /// zeroed in buffer. For example, length 7 sends a 7-byte array, which WriteFirmwareRange
        /// pads to two words.
        /// </summary>
        void WriteBuffer(int destinationAddress, byte[] buffer, int length) {
            byte[] dataBuffer;
            // Ensure we write all available bytes in the case of the
            // remaining bytes being less than the buffer size.
            if (buffer.Length != length) {
                dataBuffer = new byte[length];
                Array.Copy(buffer, dataBuffer, length);
            } else {
                dataBuffer = buffer;
            }
            WriteFirmwareRange((uint)(destinationAddress & AddressMask), dataBuffer);
            for (int i = 0; i < length; i++) {
                buffer[i] = 0;
            }
        }

        /// <summary>
        /// Updates the destination image and reports progress from beginFraction to endFraction.
        /// The first 10% of the span covers checking and erasing, the next 88% the data writes in
        /// 40 steps, and the last 2% activation. For example, a span of 0 to 1/3 starts the writes
        /// at about 0.0333, advances in steps of about 0.00733, ends the writes at about 0.3267 and
        /// completes at 0.3333.
        /// </summary>
        void DoDownload(Stream firmware, FirmwareLocation destination, ICancelableProgress<FirmwareProgressState> progress, float beginFraction, float endFraction) {
            progress.ThrowIfCancellationRequested();
            var fraction = beginFraction;
            var progressIntervall = endFraction - beginFraction;
            var beginWriteFraction = beginFraction + BeginWriteFraction * progressIntervall;
            var writeIntervall = WriteFraction * progressIntervall;
            var writeProgressStep = writeIntervall / WriteProgressUpdateCount;
            progress.Report(fraction, "Opening and verifying the firmware file…");
            // The whole file is validated before anything is erased; warnings from the check are
            // reported at the current fraction, and an error message aborts the run.
            var paramString = CheckFirmwareFile(firmware, new Progress<string>(s => progress.Report(fraction, s)));
            if (paramString != null) {
                throw new FirmwareException(paramString);
            }
            var srecordFile = new SRecordFile(firmware);
            int lastProgressUpdateAddress = 0, progressStep = 0;
            // Base is the block written for every destination other than Application; boot-loader
            // data is never written.
            var neededBlock = destination.RawEquals(FirmwareLocation.Application) ? Block.Application : Block.Base;
            var targetBlock = Block.Unknown;
            // The 20-byte size is a multiple of four, so a full flush maps to five whole words.
            // writeBufferBase is the fill count and writeBufferAddress the device address of the
            // first buffered byte.
            var buffer = new byte[20];
            int writeBufferBase = 0, writeBufferAddress = 0;
            try {
                foreach (var record in srecordFile) {
                    foreach (var sr in record) {
                        var data = sr.GetData();
                        switch (sr.RecordType) {
                            case SRecordTypes.Header:
                                var chars = new char[data.Length];
                                for (int i = 0; i < chars.Length; i++)
                                    chars[i] = (char)data[i];
                                var nameString = new String(chars);
                                if (nameString.Contains(MonBaseHeader)) {
                                    targetBlock = Block.Base;
                                }
                                else if (nameString.Contains(MonBootLoaderHeader)) {
                                    targetBlock = Block.Bootloader;
                                }
                                else {
                                    // The application header, which the check requires to come
                                    // first, is where the destination image is erased, whichever
                                    // image destination names.
                                    var activateRole = destination.RawEquals(FirmwareLocation.Application);
                                    var newFw = activateRole ? FirmwareLocation.Base : FirmwareLocation.Application;
                                    // When downloading the application role,
                                    // and when the application firmware is started…
                                    if (activateRole && ReadStartCode(FirmwareLocation.Application)) {
                                        // … first start the base firmware.
                                        progress.Report(fraction, "Switching to " + newFw.ToString() + " image…");
                                        // With differing locations, ActivateFirmware writes a
                                        // control request for the application image with run false
                                        // and confirms the read-back before the erase.
                                        ActivateFirmware(newFw, destination);
                                        Thread.Sleep(100); // Wait some time for the firmware to be activated before erasing.
                                    }
                                    progress.Report(fraction, "Deleting the " + destination.ToString() + " firmware…");
                                    DeleteFirmware(destination);
                                    // After erasing, progress jumps to the start of the write
                                    // phase.
                                    fraction = beginWriteFraction;
                                    progress.Report(fraction, "Deleting the " + destination.ToString() + " firmware done.");
                                    progress.Report(fraction, "Downloading the new firmware…");
                                    // The following data records count as application data and are
                                    // buffered only when destination is Application; a later base
                                    // or boot-loader header switches away again.
                                    targetBlock = Block.Application;
                                }
                                break;
                            case SRecordTypes.Data:
                                // Records of other blocks are skipped, so for a Base destination
                                // the application data is parsed but not sent.
                                if (targetBlock == neededBlock) {
                                    // Filling the buffer with bytes. The buffer will
                                    // either be exhausted, or we'll run out of bytes
                                    // in this record.
                                    if (writeBufferBase == 0) {
                                        // An empty buffer starts at this record's address.
                                        writeBufferAddress = sr.Address;
                                    }
                                    else if (writeBufferAddress + writeBufferBase != sr.Address) {
                                        // A record that does not continue directly after the
                                        // buffered bytes first flushes them, so each write covers
                                        // one contiguous range. For example, 12 bytes buffered
                                        // from 0x100 followed by a record at 0x120 are written to
                                        // 0x100 first.
                                        WriteBuffer(writeBufferAddress, buffer, writeBufferBase);
                                        writeBufferBase = 0;
                                        writeBufferAddress = sr.Address;
                                    }
                                    for (int i = 0; i < data.Length; i++) {
                                        buffer[writeBufferBase++] = data[i];
                                        if (writeBufferBase == buffer.Length) {
                                            WriteBuffer(writeBufferAddress, buffer, writeBufferBase);
                                            writeBufferBase = 0;
                                            // The next buffered byte is data[i + 1], so its
                                            // address is the record address plus i + 1; for a
                                            // record at 0x100 that fills the buffer at i = 7,
                                            // refilling starts at 0x108.
                                            writeBufferAddress = sr.Address + i + 1;
                                        }
                                    }
                                    // The firmware size is in the image archive start record.
                                    if (lastProgressUpdateAddress == 0) {
                                        // For the first written record of the block, bytes 4 to 7
                                        // are read as a 32-bit value, so that record needs at
                                        // least eight data bytes. The distance from the record
                                        // address to that value, divided by 40, is the address
                                        // step between progress updates. For example, a value of
                                        // 0x10800 at address 0x800 gives 65536 / 40 = 1638.4,
                                        // rounded to 1638.
                                        progressStep = (int)Math.Round((.0m + new TamValue32(data[4], data[5], data[6], data[7]).AsInt32 - sr.Address) / WriteProgressUpdateCount);
                                        lastProgressUpdateAddress = sr.Address + progressStep;
                                    }
                                    // Update progress
                                    else if (sr.Address >= lastProgressUpdateAddress) {
                                        // Cancellation is checked only at these updates and before
                                        // the run starts, never during erase or verification; the
                                        // fraction is capped at the end of the write phase.
                                        progress.ThrowIfCancellationRequested();
                                        fraction = Math.Min(beginWriteFraction + writeIntervall, fraction + writeProgressStep);
                                        progress.Report(fraction);
                                        lastProgressUpdateAddress += progressStep;
                                    }
                                }
                                break;
                        }
                    }
                }
            }
            catch (InvalidDataException e) {
                // Parse failures arrive as InvalidDataException or IOException and are rethrown as
                // FirmwareException; FirmwareException from the device writes passes through
                // unchanged.
                throw new FirmwareException("Firmware file invalid.", e);
            }
            catch (IOException e) {
                throw new FirmwareException("File I/O problem during firmware download.", e);
            }
            // Bytes still buffered when the block ends, for example because the boot-loader header
            // follows, are written only here, after the loop.
            if (writeBufferBase != 0) {
                WriteBuffer(writeBufferAddress, buffer, writeBufferBase);
            }
            // 100% progress
            fraction = beginWriteFraction + writeIntervall;
            progress.Report(fraction, "Downloading the new firmware done.");
            progress.Report(fraction, "Verifying the firmware download…");
            // Equal locations make ActivateFirmware start the newly written image and check its
            // read-back after a pause.
            ActivateFirmware(destination, destination);
            Thread.Sleep(300); // Wait some time for the firmware to be activated and verified.
            progress.Report(fraction = endFraction, "Verifying the firmware download done; application firmware active.");
        }

        /// <summary>
        /// Walks every header record and returns null if the file is acceptable, or else the first
        /// error message found. A header may only follow the block before it in the order
        /// application, base, boot-loader. The application header must name this device's firmware,
        /// hardware revision and downloader version. Each break leaves only the current record, so
        /// later records are still read, but an error once set is never replaced.
        /// </summary>
        string CheckFirmwareFile(Stream firmware, IProgress<string> progress) {
            string error = null;
            var srecordFile = new SRecordFile(firmware);
            // Check file format
            var currentBlock = Block.Unknown;
            try {
                foreach (var record in srecordFile) {
                    foreach (var sr in record) {
                        var data = sr.GetData();
                        if (sr.RecordType == SRecordTypes.Header) {
                            var chars = new char[data.Length];
                            for (int i = 0; i < chars.Length; i++)
                                chars[i] = (char)data[i];
                            var nameString = new String(chars);
                            if (nameString.Contains(MonBaseHeader)) {
                                if (currentBlock != Block.Application) {
                                    if (error != null) {
                                        break;
                                    }
                                    error = "Application block expected at beginning.";
                                    break;
                                }
                                currentBlock = Block.Base;
                            }
                            else if (nameString.Contains(MonBootLoaderHeader)) {
                                if (currentBlock != Block.Base) {
                                    if (error != null) {
                                        break;
                                    }
                                    error = "Base block expected before boot-loader block.";
                                    break;
                                }
                                currentBlock = Block.Bootloader;
                            }
                            // Application firmware.
                            else {
                                if (currentBlock != Block.Unknown) {
                                    if (error != null) {
                                        break;
                                    }
                                    error = "Application image must be the first block.";
                                    break;
                                }

                                byte hwId;
                                uint fwId;
                                try {
                                    // A device read failure ends the check at once with the
                                    // exception's message, even when an earlier error was
                                    // recorded.
                                    hwId = (byte)_monitorPeripheryDevice.HardwareRevisionId.ReadValue();
                                    fwId = _monitorPeripheryDevice.HardwareId.ReadValue();
                                }
                                catch (TamException e) {
                                    return e.Message;
                                }

                                var fwIdString = TamStation.GetFirmwareName(fwId);
                                // The header text ends with six metadata bytes, so the name is
                                // everything before them; a header shorter than six bytes makes
                                // Remove throw, and that exception is not caught here. For
                                // example, a 14-byte header leaves an 8-character name.
                                var headerName = nameString.Remove(nameString.Length - 6, 6);
                                if (headerName != fwIdString) {
                                    if (error != null) {
                                        break;
                                    }
                                    error = string.Format(CultureInfo.InvariantCulture,
                                        "Expected application image type {0}, but found type {1}.",
                                        fwIdString, headerName);
                                    break;
                                }

                                // The first of the six trailing bytes is the hardware revision.
                                // When FirmwareDownloader.PermitAnomalies is set, a mismatch is
                                // only reported as a message prefixed with a backslash and w;
                                // otherwise it becomes the error.
                                var hardwareRevision = data[data.Length - 6];
                                if (hardwareRevision != hwId) {
                                    var message = string.Format(CultureInfo.InvariantCulture,
                                        "Expected image for hardware revision {0}, but it is for revision {1}.",
                                        hwId, hardwareRevision);
                                    if (FirmwareDownloader.PermitAnomalies) {
                                        progress.Report("\\w" + message);
                                    }
                                    else if (error == null) {
                                        error = message;
                                        break;
                                    }
                                }

                                // The last header byte is the image version.
                                var version = data[data.Length - 1];
                                if (version != FirmwareDownloaderId) {
                                    if (error != null) {
                                        break;
                                    }
                                    error = string.Format(CultureInfo.InvariantCulture,
                                        "This downloader works with images of version {0}, but image has version {1}.",
                                        FirmwareDownloaderId, version);
                                    break;
                                }
                                currentBlock = Block.Application;
                            }
                        }
                    }
                }
            }
            catch (InvalidDataException e) {
                // Parse failures become the returned message instead of an exception.
                error = "Firmware file invalid. " + e.Message;
            }
            catch (IOException e) {
                error = "File I/O problem during firmware file check. " + e.Message;
            }
            return error;
        }

        /// <summary>
        /// Sets the device write address, then sends the bytes as 32-bit words with the lowest
        /// address in the lowest byte, zero-padding the final word. For example, six bytes give (6
        /// + 3) / 4 = 2 words, and bytes 01 02 03 04 become 0x04030201.
        /// </summary>
        void WriteFirmwareRange(uint rangeOffset, byte[] byteRange) {
            if (byteRange == null)
                throw new ArgumentNullException("byteRange");

            try {
                _monitorPeripheryDevice.FirmwareWriteAddressRequest.WriteValue(rangeOffset);
            }
            catch (TamException e) {
                throw new FirmwareException("Failed to write the firmware range address.", e);
            }

            uint rangeLength = (uint)(byteRange.Length + 3) / 4;
            if (byteRange.Length != rangeLength * 4) {
                // Pad the last word with zeros.
                Array.Resize(ref byteRange, (int)rangeLength * 4);
            }
            try {
                for (uint i = 0; i < rangeLength; i++) {
                    var byteRangeOffset = i * 4;
                    var word = (uint)(
                         (byteRange[byteRangeOffset + 3] << 24) |
                         (byteRange[byteRangeOffset + 2] << 16) |
                         (byteRange[byteRangeOffset + 1] << 8 ) |
                          byteRange[byteRangeOffset    ]);
                    _monitorPeripheryDevice.FirmwareWriteRequest.WriteValue(word);
                }
            }
            catch (TamException e) {
                throw new FirmwareException("Failed to write the firmware range.", e);
            }
        }

        /// <summary>
        /// Returns the device's ping result; only a timeout is turned into FirmwareException, and
        /// other exceptions propagate.
        /// </summary>
        bool PingMonitor() {
            try {
                return _monitorPeripheryDevice.Ping();
            }
            catch (TimeoutException e) {
                throw new FirmwareException("Failed to ping " + _monitorPeripheryDevice.Name + ".", e);
            }
        }

        /// <summary>
        /// Writes the control value built from (baseImage, false, true, false) for the selected
        /// image and returns the StartCode flag read back afterwards. Callers use it on the
        /// application image to tell which image is started.
        /// </summary>
        bool ReadStartCode(FirmwareLocation destination) {
            bool startCode;
            try {
                var baseImage = destination.RawEquals(FirmwareLocation.Base);
                var request = new MonitorFirmwareControl(baseImage, false, true, false);
                _monitorPeripheryDevice.FirmwareDownloadControl.WriteValue(request);
                startCode = _monitorPeripheryDevice.FirmwareDownloadControl.ReadValue().StartCode;
            }
            catch (TamException e) {
                throw new FirmwareException("Failed to request the active firmware status.", e);
            }
            return startCode;
        }

        /// <summary>
        /// Requests erasure of the selected image and tolerates a lost answer while the node
        /// reboots, but a timeout on the request fails at once. It then polls Ping without delay
        /// until the device answers or two seconds pass, and pings once more. Finally it requires
        /// the control value read back to equal the request exactly.
        /// </summary>
        void DeleteFirmware(FirmwareLocation destination) {
            var request = (MonitorFirmwareControl)0u;
            try {
                var baseImage = destination.RawEquals(FirmwareLocation.Base);
                request = new MonitorFirmwareControl(baseImage, true, false, false);
                _monitorPeripheryDevice.FirmwareDownloadControl.WriteValue(request);
            }
            catch (TimeoutException e) {
                throw new FirmwareException("Failed to delete the firmware.", e);
            }
            catch (TamException) {
                // it is expected to loose response while the node reboots
            }
            var waitTime = destination == FirmwareLocation.Base ?
                TimeSpan.FromMilliseconds(BaseFirmwareDeleteTimeout) :
                TimeSpan.FromMilliseconds(ApplicationFirmwareDeleteTimeout);
            var deleteTimeout = DateTime.Now;
            do {
            } while (!_monitorPeripheryDevice.Ping() && (DateTime.Now - deleteTimeout) < waitTime);
            if (!_monitorPeripheryDevice.Ping())
                throw new FirmwareException("Unable to ping device after issuing the delete firmware command.");
            // Verify operation success.
            MonitorFirmwareControl comparisonResponse;
            try {
                comparisonResponse = _monitorPeripheryDevice.FirmwareDownloadControl.ReadValue();
            }
            catch (TamException e) {
                throw new FirmwareException("The delete firmware command could not be sent.", e);
            }
            if (comparisonResponse != request)
                throw new FirmwareException("The firmware could not be deleted.");
        }

        /// <summary>
        /// With equal locations, sends a control request with run true in its last two flags and
        /// ignores a lost answer during reboot. It then waits FirmwareVerificationTimeout and
        /// requires the read-back to have Delete clear, StartCode and Verify equal to run, and
        /// BaseImage matching. With differing locations, it sends the same request with run false
        /// and checks the read-back at once, without waiting.
        /// </summary>
        void ActivateFirmware(FirmwareLocation destination, FirmwareLocation affectedFirmware) {
            var run = destination.RawEquals(affectedFirmware);
            var baseImage = affectedFirmware == FirmwareLocation.Base;
            if (run) {
                // Hardware upgrade begin.
                try {
                    var request = new MonitorFirmwareControl(baseImage, false, run, run);
                    _monitorPeripheryDevice.FirmwareDownloadControl.WriteValue(request);
                }
                catch (TimeoutException e) {
                    throw new FirmwareException("The firmware could not be activated.", e);
                }
                catch (TamException) {
                    // it is expected to loose response while the node reboots
                }
                Thread.Sleep(FirmwareVerificationTimeout); // Wait some time for the firmware to be activated and verified.

                // Verify activation success.
                try {
                    var comparisonResponse = _monitorPeripheryDevice.FirmwareDownloadControl.ReadValue();
                    if (comparisonResponse.Delete || comparisonResponse.StartCode != run || comparisonResponse.Verify != run || comparisonResponse.BaseImage != baseImage) {
                        throw new FirmwareException("The firmware activation was not successful.");
                    }
                }
                catch (TamException e) {
                    throw new FirmwareException("The firmware could not be activated.", e);
                }
            }
            else {
                try {
                    var request = new MonitorFirmwareControl(baseImage, false, run, run);
                    _monitorPeripheryDevice.FirmwareDownloadControl.WriteValue(request);

                    var comparisonResponse = _monitorPeripheryDevice.FirmwareDownloadControl.ReadValue();
                    if (comparisonResponse.Delete || comparisonResponse.StartCode != run || comparisonResponse.Verify != run || comparisonResponse.BaseImage != baseImage) {
                        throw new FirmwareException("The firmware could not be deactivated.");
                    }
                }
                catch (TamException e) {
                    throw new FirmwareException("The firmware could not be deactivated.", e);
                }
            }
        }

        public override FirmwareLocation Infrastructure {
            get { return FirmwareLocation.Base; }
        }
        /// <summary>
        /// The application image counts as active only when its start code reads true.
        /// </summary>
        public override FirmwareLocation ReadActiveFirmware() {
            if (!ReadStartCode(FirmwareLocation.Application)) {
                // Base is needed for updating the application.
                return FirmwareLocation.Base;
            }
            else {
                return FirmwareLocation.Application;
            }
        }

        /// <summary>
        /// Yields one primary query for srec files whose pattern is built from the target's
        /// firmware name and two-digit hardware compatibility; compatibility 3, for example, gives
        /// a pattern ending in _HR03_*.
        /// </summary>
        public override IEnumerable<FirmwareFileQuery> FileQueries {
            get {
                var firmwareInfo = Target.FirmwareInfo;
                var monitorFirmwareBaseName = string.Format(CultureInfo.InvariantCulture,
                    "{0}_HR{1:D2}_*", firmwareInfo.Name, firmwareInfo.HardwareCompatibility);
                yield return new FirmwareFileQuery(this, FirmwareFileQuery.Relevance.Primary, "device", MonitorFileExtension, monitorFirmwareBaseName, null);
            }
        }

        protected internal override string SlownessReason {
            // Prefers the link adapter's reason and falls back to the FIFO reason when that is
            // null.
            get { return ((TamStation)_monitorPeripheryDevice.Layout.Owner).Link.Adapter.TriaLinkAdapter.SlownessReason ?? TriaLinkFifos.SlownessReason; }
        }

        protected override async Task DownloadAsync(Stream firmware, ICancelableProgress<FirmwareProgressState> progress) {
            var station = (TamStation)_monitorPeripheryDevice.Layout.Owner;
            var device = station.Device;
            var tamDevice = device as TamDevice;
            IDisposable eraseScope;
            // The flash erase lock is taken only for a TamDevice whose local bus access is CPU
            // bound; otherwise the scope is null, which using accepts.
            if (tamDevice != null && station.Link.Protocol.Link.LocalBusAccessIsCpuBound) {
                eraseScope = await tamDevice.FlashEraseLock.CreateAccessScopeAsync().ConfigureAwait(false);
            } else {
                eraseScope = null;
            }
            using (eraseScope) {
                progress.ThrowIfCancellationRequested();
                // The safe torque off could be active which can prevent the later firmware update
                // Therefore, do a test ping which might provide error information.
                if (!PingMonitor()) {
                    // Acknowledge STO errors
                    if (tamDevice != null) {
                        // A failed ping gets one retry after faults are acknowledged; a second
                        // failure aborts before anything is erased.
                        await tamDevice.AcknowledgeFaultsAsync(true).ConfigureAwait(false);
                    }
                    // Try again
                    if (!PingMonitor()) {
                        // Finally do an error notification
                        throw new FirmwareException(_monitorPeripheryDevice.Name + " is not available, for example because safe torque off is active.");
                    }
                }
                // Each run gets a share of the progress range: one third for the first image when
                // the application is started, two thirds otherwise, and the rest for the second
                // image. When the application start code reads true, the base image is updated
                // first, so the application is never the first image erased while it reads as
                // started.
                float singleWay = 1.0f / 3.0f; // Controls duration versus download duration.
                // UpdateControl response.
                bool isRunning = ReadStartCode(FirmwareLocation.Application);
                if (isRunning) {  // High to low update.
                                  // Base download, from 0 to 1/3, with erase and verify, from 0 to 2/3
                    DoDownload(firmware, FirmwareLocation.Base, progress, 0.0f, singleWay);
                    // Application download, from 1/3 to 2/3, with erase and verify, from 2/3 to 1.
                    DoDownload(firmware, FirmwareLocation.Application, progress, singleWay, 1.0f);
                }
                else {  // Low to high update.
                        // Application download, from 0 to 2/3, with erase and verify, from 0 to 4/3
                    DoDownload(firmware, FirmwareLocation.Application, progress, 0.0f, 2.0f * singleWay);
                    // Base download, from 2/3 to 4/3, with erase and verify, from 4/3 to 2.
                    DoDownload(firmware, FirmwareLocation.Base, progress, 2.0f * singleWay, 1.0f);
                }
                // Acknowledge STO errors.
                if (tamDevice != null) {
                    // Reached only when both runs succeed; an exception from either run skips this
                    // step, while using still releases the erase scope.
                    await tamDevice.AcknowledgeFaultsAsync(false).ConfigureAwait(false);
                }
            }
        }

        /// <summary>
        /// Opens the file for reading and returns null or the first problem found. Open failures of
        /// these three kinds are returned as messages, other exceptions propagate, and the stream
        /// is closed after the check.
        /// </summary>
        public override string CheckFirmwareFile(string firmwareFile, IProgress<string> progress) {
            Stream firmware;
            try {
                firmware = File.OpenRead(firmwareFile);
            }
            catch (IOException e) {
                return e.FullMessage();
            }
            catch (UnauthorizedAccessException e) {
                return e.FullMessage();
            }
            catch (NotSupportedException e) {
                return e.FullMessage();
            }
            using (firmware) {
                return CheckFirmwareFile(firmware, progress);
            }
        }

        /// <summary>
        /// Unknown means that no header has been seen yet.
        /// </summary>
        enum Block {
            Unknown,
            Bootloader,
            Base,
            Application
        }
    }
}
