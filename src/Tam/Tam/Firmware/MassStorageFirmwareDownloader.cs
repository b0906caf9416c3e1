/*
 * Picks a firmware downloader for a device and implements the mass-storage variant. Create tries
 * an HTTP form downloader first. Next it tries this class, which needs the feature-key registers
 * and a removable drive whose ident.txt holds the device's MAC. Otherwise it falls back to a
 * CpuFirmwareDownloader that carries speed advice; when no download progress register exists, it
 * returns a plain CPU downloader instead. A mass-storage download lets the base class reboot the
 * device and copies the image to firmware.bin on the drive. Under the flash erase lock it then
 * writes the feature key, sets the commit switch and polls until the device clears it, before
 * LetCpuPerformDownload takes over.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using Melbenex.Firmware;
using Melbenex.Firmware.Composition;
using Melbenex.Diagnostics;
using Melbenex.Tam.Registers;
using Melbenex.TriaLink.Sessions;
using Melbenex.TriaLink;

namespace Melbenex.Tam.Firmware {

    /// <summary>
    /// <para>Provides for firmware downloads to CPU DSP — via the connected mass-storage volume.</para>
    /// </summary>
    internal sealed class MassStorageFirmwareDownloader : AutonomousFirmwareDownloader {

        /// <summary>
        /// Looked for in the root of each removable drive; its "mac" entry ties the drive to one
        /// device.
        /// </summary>
        const string IdentificationFileName = "ident.txt";
        /// <summary>
        /// Name the image is stored under on the volume; an existing file of that name is
        /// overwritten.
        /// </summary>
        const string FirmwareFileName = "firmware.bin";

        const string FeatureKey = "FEATURE-KEY-PLACEHOLDER";
        /// <summary>
        /// Read-back value that counts as acceptance after the commit; any other text is reported
        /// as the rejection reason.
        /// </summary>
        const string FeatureKeyZero = "000000-000000-0000-0000-000000-000000";
        readonly DriveInfo _volume;
        readonly RegisterValueConverter _featureKeyReg;
        readonly ITamRegister<bool> _featureKeyCommitSwitch;

        MassStorageFirmwareDownloader(TamDevice target, DriveInfo volume, RegisterValueConverter featureKeyReg, ITamRegister<bool> featureKeyCommitSwitch, ITamReadonlyRegister<float> progressReg)
            : base(target, progressReg) {
            _volume = volume;
            _featureKeyReg = featureKeyReg;
            _featureKeyCommitSwitch = featureKeyCommitSwitch;
        }

        public static FirmwareDownloader Create(TamDevice target) {
            var reg = target.Reg;
            FirmwareDownloader result;
            // Every downloader except the plain CPU fallback needs the download progress register;
            // without it a CPU downloader without advice is returned.
            if (reg.GetDownloadProgress() is ITamReadonlyRegister<float> progressReg) {

                // The web path is tried first; TryCreate disposes its own web service when the
                // device reports no transfer support.
                if (HttpFormFirmwareDownloader.TryCreate(target, progressReg, out result))
                    return result;

                var featureKeyReg = reg.GetFeatureKey();
                var featureKeyCommitSwitch = reg.GetFeatureKeyCommit();
                var volume = SearchVolume(target);
                // All three pieces are required; a missing register or no matching drive drops to
                // the Tria-Link download, with advice text explaining its slower speed.
                if (featureKeyReg != null && featureKeyCommitSwitch != null && volume != null) {
                    result = new MassStorageFirmwareDownloader(target, volume, featureKeyReg.Converter, featureKeyCommitSwitch, progressReg);
                } else {
                    var advice = @"Download over Tria-Link protocol is 15 times slower compared to web- or file-based access.";
                    // When the device proxy is off, a hint is prepended whose wording depends on
                    // whether the entry assembly is TamSystemExplorer.
                    if (!target.Station.Link.Adapter.System.Topology.IsDeviceProxyEnabled) {
                        advice =
                            (Assembly.GetEntryAssembly()?.GetName().Name == "TamSystemExplorer")
                            ? @"Consider unchecking the 'Disable EoT' setting. " + advice
                            : @"EoT is not enabled. " + advice;
                    }
                    result = new CpuFirmwareDownloader(target, advice);
                }
            } else {
                result = new CpuFirmwareDownloader(target);
            }
            return result;
        }

        /// <summary>
        /// Search for a mac-address coinciding with the mac-address of an identified drive.
        /// </summary>
        /// <param name="target">The device with the mac-address.</param>
        /// <returns><see cref="DriveInfo"/> of identified and ready drive, else null.</returns>
        static DriveInfo SearchVolume(TamDevice target) {
            // Without a MAC register there is nothing to match drives against, so no volume is
            // chosen.
            var macReg = target.Reg.GetMacAddress();
            if (macReg == null)
                return null;

            ulong mac;
            try {
                // A read timeout is logged and treated as no volume, so Create falls back instead
                // of failing.
                mac = macReg.Read();
            } catch (TimeoutException e) {
                Log.Complain("Failed to determine mass-storage volume.", e);
                return null;
            }

            DriveInfo[] drives;
            try {
                drives = DriveInfo.GetDrives();
            } catch (IOException) {
                // this may happen when outdated HASP drivers interfere.
                // DriveInfo.GetDrives fails with ERROR_BAD_DEVICE (1200).
                return null;
            }
            foreach (var drive in drives) {
                // Only removable drives that report ready are examined; all others are skipped.
                if (drive.DriveType == DriveType.Removable && drive.IsReady) {
                    var path = Path.Combine(drive.RootDirectory.FullName, IdentificationFileName);
                    if (File.Exists(path)) {
                        try {
                            // Each line is split at '=' and the first key equal to "mac" decides;
                            // its value is parsed as hexadecimal, so "mac=0A1B2C3D4E5F" gives
                            // 0x0A1B2C3D4E5F. A mismatch or an unparsable value stops reading this
                            // file, and the search moves on to the next drive.
                            foreach (var line in File.ReadLines(path)) {
                                var entryParts = line.Split('=');
                                var key = entryParts[0].TrimEnd();
                                if (key == "mac") {
                                    if (!ulong.TryParse(entryParts[1], NumberStyles.HexNumber, CultureInfo.InvariantCulture, out var nextMac) || nextMac != mac)
                                        break;
                                    return drive;
                                }
                            }
                        } catch (Exception e) when (e is IOException || e is UnauthorizedAccessException) {
                            // We ignore corrupted ident.txt, missing access permissions, etc. 
                            Log.Complain(FormattableString.Invariant($"Failed to examine mass-storage volume {drive.Name}."), e);
                        }
                    }
                }
            }
            // No ready removable drive carried the device's MAC.
            return null;
        }

        #region IFirmwareDownloader Members

        /// <summary>
        /// <see cref="FirmwareLocation.Factory"/>
        /// </summary>
        public override FirmwareLocation Infrastructure => FirmwareLocation.Factory;

        public override IEnumerable<FirmwareFileQuery> FileQueries => Enumerable.Empty<FirmwareFileQuery>();

        public override string CheckFirmwareFile(string firmwareFile, IProgress<string> progress) => "Not implemented";

        protected internal override Stream Compose(IProgress<string> progress, Package package, FirmwareEntry mainEntry, out bool firmwareChangeExpected) {
            // The identity flag from the base class is ignored; a firmware change is always
            // reported as expected.
            var result = base.Compose(progress, package, mainEntry, out var applicationIdentical);
            firmwareChangeExpected = true;
            return result;
        }

        /// <summary>
        /// Download the supplied operating system into the device.
        /// </summary>
        /// <param name="firmware">The firmware image.</param>
        /// <param name="progress">Callback for progress reports.</param>
        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes", Justification = "We are going to re-throw always")]
        protected override async Task DownloadAsync(Stream firmware, ICancelableProgress<FirmwareProgressState> progress) {
            // make device reboot
            await base.DownloadAsync(firmware, progress).ConfigureAwait(false);

            // The drive may have been removed or dismounted since Create selected it.
            if (!_volume.IsReady)
                throw new FirmwareException(FormattableString.Invariant($"Drive {_volume.Name} is no longer ready."));

            var targetPath = Path.Combine(_volume.RootDirectory.FullName, FirmwareFileName);
            try {
                // copy file
                using (var targetStream = new FileStream(targetPath, FileMode.Create, FileAccess.Write)) {
                    // Copies in 81,920-byte chunks and observes cancellation during the copy.
                    await firmware.CopyToAsync(targetStream, 1024 * 80, progress.CancellationToken).ConfigureAwait(false);
                    // Flush(true) pushes the data through to the volume before the device is told
                    // to use it.
                    targetStream.Flush(true);
                }
            } catch (Exception exception) when (exception is IOException || exception is UnauthorizedAccessException) {
                throw new FirmwareException(@"Failed to copy image to mass-storage volume.");
            }
            progress.Report(0f, "Copied image to mass-storage volume.");
            // Last point at which cancellation stops the download before the device's registers
            // are changed.
            progress.ThrowIfCancellationRequested();

            // Write feature key and commit bit to ensure the DSP may access the downloaded firmware.
            using (await ((TamDevice)Target).FlashEraseLock.CreateAccessScopeAsync().ConfigureAwait(false)) {
                // Feature-key write, commit and read-back run inside the flash erase lock. The
                // commit switch is polled every 10 ms until it reads false or cancellation is
                // requested.
                try {
                    // write the feature key
                    _featureKeyReg.Write(FeatureKey);

                    // set the commit bit
                    _featureKeyCommitSwitch.Write(true);

                    // wait for the device to finish the action
                    while (_featureKeyCommitSwitch.Read())
                        await Task.Delay(10, progress.CancellationToken).ConfigureAwait(false);

                    // verify the device has accepted the feature key
                    var rejectReason = (string)_featureKeyReg.Read();
                    // Anything other than FeatureKeyZero read back after the commit is thrown as
                    // the message of the exception.
                    if (rejectReason != FeatureKeyZero)
                        throw new FirmwareException(rejectReason);
                } catch (TimeoutException exception) {
                    // A register timeout during the write, the polling or the read-back is
                    // reported as a failed feature-key write.
                    throw new FirmwareException("Failed to write feature key.", exception);
                }
            }

            // make the device do the job
            await LetCpuPerformDownload(progress).ConfigureAwait(false);
        }
        #endregion
    }
}
