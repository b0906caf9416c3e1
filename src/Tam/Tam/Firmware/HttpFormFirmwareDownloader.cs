using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using Melbenex.Firmware;
using Melbenex.Firmware.Composition;
using Melbenex.Tam.Net;
using Melbenex.Tam.Registers;
using Melbenex.TriaLink;

namespace Melbenex.Tam.Firmware {
    /// <summary>
    /// Provides for firmware downloads with HTTP/HTML forms.
    /// </summary>
    internal sealed class HttpFormFirmwareDownloader : AutonomousFirmwareDownloader {

        private const string FirmwareName = "firmwareMain.bin";
        private readonly DeviceWebService _webService;


        private HttpFormFirmwareDownloader(TamDevice target, DeviceWebService webService, ITamReadonlyRegister<float> progressReg)
            : base(target, progressReg) => _webService = webService;

        protected override void Dispose(bool disposing) {
            if (disposing) _webService.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Returns false when the device has no web service or the service reports no transfer
        /// support; in both cases no service instance is left open.
        /// </summary>
        public static bool TryCreate(TamDevice target, ITamReadonlyRegister<float> progressReg, out FirmwareDownloader downloader) {
            var webService = DeviceWebService.Create(target);

            // if we have a web service, and it says it doesn't support transfers, dispose it.
            if (webService != null)
                if (webService.GetTransferToDeviceSupportAsync().Result)
                    downloader = new HttpFormFirmwareDownloader(target, webService, progressReg);
                else {
                    // The downloader owns the service only once constructed, so a rejected service
                    // must be released here.
                    webService.Dispose();
                    downloader = null;
                }
            else
                downloader = null;
            return downloader != null;
        }

        #region IFirmwareDownloader implementation

        public override FirmwareLocation Infrastructure => FirmwareLocation.Factory;

        public override IEnumerable<FirmwareFileQuery> FileQueries => Enumerable.Empty<FirmwareFileQuery>();

        public override string CheckFirmwareFile(string firmwareFile, IProgress<string> progress) => "Not implemented";

        /// <summary>
        /// The device reflashes itself from the uploaded file, so a change is always reported even
        /// when the base composer found the application identical.
        /// </summary>
        protected internal override Stream Compose(IProgress<string> progress, Package package, FirmwareEntry mainEntry, out bool firmwareChangeExpected) {
            var result = base.Compose(progress, package, mainEntry, out var isApplicationIdentical);
            firmwareChangeExpected = true;
            return result;
        }

        #endregion

        /// <summary>
        /// Tries to upload the supplied stream to the argument target.
        /// </summary>
        /// <param name="source">The firmware image.</param>
        /// <param name="targetName">The name of the file the device shall store the image under.</param>
        /// <param name="ct">The token to observe.</param>
        internal static async Task UploadAsync(DeviceWebService netService, Stream source, string targetName, CancellationToken ct) {
            try {
                await netService.TransferToDeviceAsync(source, targetName, ct).ConfigureAwait(false);
            } catch (Exception exception) when (exception is HttpRequestException || exception is OperationCanceledException) {
                // Cancellation is wrapped as well, so callers see a FirmwareException whether the
                // upload failed or was cancelled.
                throw new FirmwareException("Firmware upload failed.", exception);
            }
        }

        /// <summary>
        /// Download the supplied operating system into the device.
        /// </summary>
        /// <param name="firmware">The firmware image.</param>
        /// <param name="progress">Callback for progress reports.</param>
        protected override async Task DownloadAsync(Stream firmware, ICancelableProgress<FirmwareProgressState> progress) {
            // make device reboot
            await base.DownloadAsync(firmware, progress).ConfigureAwait(false);
            // upload file
            using (await ((TamDevice)Target).FlashEraseLock.CreateAccessScopeAsync().ConfigureAwait(false))
                await UploadAsync(_webService, firmware, FirmwareName, progress.CancellationToken).ConfigureAwait(false);
            // Progress restarts at zero because the device itself reports the flashing progress
            // that follows.
            progress.Report(0f, "Upload completed.");

            // make the device do the job
            await LetCpuPerformDownload(progress).ConfigureAwait(false);
        }

    }
}
