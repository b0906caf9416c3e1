using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Threading.Tasks;
using Melbenex.Firmware.Properties;
using Melbenex.Threading;

namespace Melbenex.Firmware {
    /// <summary>Composes and downloads firmware to a target.</summary>
    public abstract class FirmwareDownloader : Component {
        /// <summary>The default file extension for firmware files.</summary>
        public const string DefaultFileExtension = "TAMfw";

        /// <summary>The desired warning, upon a wrongly escaped sequence.</summary>
        public const string EscapeSequenceWarning = @"\w";

        /// <summary>Prefix of a progress message that is a warning: it is shown, but the download goes on.</summary>
        protected internal const string WarnPrefix = EscapeSequenceWarning;

        /// <summary>Prefix of a readiness message that only cautions, since anomalies are permitted.</summary>
        protected internal const string CautionPrefix = EscapeSequenceWarning;

        /// <summary>Initializes a downloader of <paramref name="target"/>.</summary>
        /// <param name="target">The flash area to download to.</param>
        protected FirmwareDownloader(IFlashArea target) {
            Target = target ?? throw new ArgumentNullException(nameof(target));
        }

        /// <summary>To which flash area this downloader belongs.</summary>
        /// <remarks>Null if this downloader isn&apos;t initialized.</remarks>
        [Browsable(false)]
        public IFlashArea Target {
            // Has no setter, so the value is never assigned in the shown code.
            get;
        }

        /// <summary>
        /// Gets whether this Downloader is busy. I.e whether it is currently composing and downloading to his device.
        /// </summary>
        [Browsable(false)]
        public bool IsBusy {
            get;
        }

        /// <summary>Do download <paramref name="firmware"/> to its target.</summary>
        /// <param name="firmware">The stream of the firmware to download.</param>
        /// <param name="progress">The lens through which progress should be seen.</param>
        protected abstract Task DownloadAsync(Stream firmware, ICancelableProgress<FirmwareProgressState> progress);

        /// <summary>
        /// Register an extension as being known to the firmware downloaders meta-data.
        /// Overriding downloader can use just that extension.
        /// </summary>
        /// <param name="extension">The extension which shall be known firmware files.</param>
        protected static void RegisterExtension(string extension) => knownExtensions.Add(extension);

        /// <summary>Do download a composed firminware.</summary>
        /// <param name="firmware">The composed firmware to download.</param>
        /// <param name="progress">The lens through which progress should be seen.</param>
        /// <param name="originPaths">Indicates the source of the firminware.</param>
        /// <remarks>For firmware to run smoothly, the target needs to be reset after download.</remarks>
        public void DoDownload(Stream firmware, ICancelableProgress<FirmwareProgressState> progress, params string[] originPaths) =>
            DoDownloadAsync(firmware, progress, true, originPaths).WaitAsynchronousOperation();

        /// <summary>Do download a firminware from a compression-aware-stream.</summary>
        /// <param name="firmware">The composed firmware to download.</param>
        /// <param name="originPaths">Indicates the source of the firminware.</param>
        /// <remarks>For firmware to run smoothly, the target needs to be reset after download.</remarks>
        public void DoDownload(Stream firmware, params string[] originPaths) =>
            DoDownload(firmware, new FirmwareProgress(), originPaths);

        /// <summary>Do download a compression-aware-stream to its target.</summary>
        /// <param name="paths">Arguments to <see cref="Compose(IProgress{FirmwareProgressState}, string[])"/>.</param>
        /// <remarks>For firmware to run smoothly, the target needs to be reset after download.</remarks>
        public void DoDownload(params string[] paths) => DoDownload(new FirmwareProgress(), paths);

        /// <summary>Do download a compression-aware-stream to its target.</summary>
        /// <param name="progress">The lens through which progress should be seen.</param>
        /// <param name="paths">Arguments to <see cref="Compose(IProgress{FirmwareProgressState}, string[])"/>.</param>
        /// <remarks>For firmware to run smoothly, the target needs to be reset after download.</remarks>
        public void DoDownload(ICancelableProgress<FirmwareProgressState> progress, params string[] paths) =>
            DoDownload(Compose(AsyncHelper.DeafProgress<FirmwareProgressState>(), paths), progress, paths);

        /// <summary>This property is ignored, the download is now always forced.</summary>
        [Obsolete("This property is ignored, the download is now always forced.")]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public bool ForceDownloadWhenIdentical { get; set; } = true;

        /// <summary>Deprecated, do not use. Shall be used for backwards compatibility with .NET4.0 only.</summary>
        [Obsolete("Call FileQueries.First().Extension instead.")]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public string FileExtension => FileQueries.ThrowIfEmpty(nameof(FileQueries)).First().Extension;

        /// <summary>The more general substitute for FirmwarePath.</summary>
        /// <remarks>The extension is the <i>raison d&apos;&ecirc;tre</i> for <see cref="RegisterExtension"/>.</remarks>
        public abstract IEnumerable<FirmwareFileQuery> FileQueries { get; }

        /// <summary>Obsolete.</summary>
        [Obsolete("Pass the path directly to the DoDownload method instead.", true)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public string FirmwarePath {
            // ThrowIfEmpty guards against an empty FileQueries before First is called.
            get => FileQueries.ThrowIfEmpty(nameof(FileQueries)).First().Pattern;
            set { }
        }

        /// <summary>Obsolete.</summary>
        [Obsolete("The result is now passed up the natural call chain.", true)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public event RunWorkerCompletedEventHandler DownloadCompleted {
            // The handlers are discarded, and the event is never raised.
            add { }
            remove { }
        }

        /// <summary>Obsolete.</summary>
        [Obsolete("Progress is reported using the progress argument.\r\nChange your handler's signature and pass it to a new FirmwareProgress instance, which you can pass as argument.", true)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public event ProgressChangedEventHandler DownloadProgressChanged {
            // The handlers are discarded, and progress goes only to the progress argument.
            add { }
            remove { }
        }

        /// <summary>Contains all known extensions so far.</summary>
        public static IEnumerable<string> KnownExtensions => knownExtensions;

        /// <summary>Do download a composed firminware.</summary>
        /// <param name="firmware">The composed firmware to download.</param>
        /// <param name="progress">The lens through which progress should be seen.</param>
        internal void DoDownload(Stream firmware, ICancelableProgress<FirmwareProgressState> progress) =>
            DoDownloadAsync(firmware, progress, new string[] { }).WaitAsynchronousOperation();

        /// <summary>
        /// Passes no origin paths and keeps the default of running the epilogue.
        /// </summary>
        internal Task DoDownloadAsync(Stream firmware, ICancelableProgress<FirmwareProgressState> progress) =>
            DoDownloadAsync(firmware, progress, new string[] { });

        /// <summary>Check an existing firmware file, done during <see cref="DoDownloadAsync(string[])"/>.</summary>
        /// <param name="firmwareFile">File path to the file to check.</param>
        public string CheckFirmwareFile(string firmwareFile) => CheckFirmwareFile(firmwareFile, null);

        /// <summary>Check an existing firmware file by path.</summary>
        /// <param name="firmwareFile">Path to the firmware file.</param>
        /// <param name="progress">Reporter of any issue, detected on the file.</param>
        /// <returns>Path to firmware file.</returns>
        public abstract string CheckFirmwareFile(string firmwareFile, IProgress<string> progress);

        /// <summary>How a downloader determines whether the target is intact.</summary>
        /// <returns><c>true</c> only if the target is certainly operational.</returns>
        protected internal virtual bool IsTargetIntact() => false;

        /// <summary>Handler called after a successful firmware download.</summary>
        /// <param name="progress">Where to give feedback to.</param>
        /// <param name="isRootDownload">whether this is the first call to the current execution branch</param>
        protected internal virtual void Epilogue(IProgress<FirmwareProgressState> progress, bool isRootDownload) { }

        /// <summary>Gets the reason why the target is slow to respond after a download.</summary>
        /// <returns>The reason for the slowness or <c>null</c>.</returns>
        protected internal virtual string SlownessReason => null;

        /// <summary>Gets whether to permit anomalies such as needless replacement by an older file.</summary>
        /// <remarks>Anomalies are considered problematic, such as using a session file from a different product.</remarks>
        protected static bool PermitAnomalies => Settings.Default.PermitAnomalies;

        /// <summary>Caches the content of a stream in memory.</summary>
        /// <param name="original">The stream to cache.</param>
        /// <returns>A stream holding the content of <paramref name="original"/>, positioned at its start.</returns>
        protected static Stream Cache(Stream original) {
            // The whole stream is buffered in memory, so memory use grows with the firmware size.
            var cache = new MemoryStream();
            original.CopyTo(cache);
            // Rewinds after the copy, so the caller reads from the start rather than from the end.
            cache.Position = 0;
            return cache;
        }

        /// <summary>When overridden in a concrete class, composes a compression-aware-stream.</summary>
        /// <param name="progress">To which instance of <see cref="FirmwareProgressState"/> to report progress.</param>
        /// <param name="paths">Absolute path(s) to the artifact(s) in question. Contents may be used to construct the stream.</param>
        /// <returns>A compression-aware-stream containing the files composed on top of the given argument.</returns>
        protected virtual Stream Compose(IProgress<FirmwareProgressState> progress, string[] paths) =>
            throw new NotSupportedException(nameof(Compose) + " not supported!");

        /// <summary>Composes the stream to download from <paramref name="mainEntry"/> of <paramref name="package"/>.</summary>
        /// <param name="progress">To which composition messages are reported.</param>
        /// <param name="package">The package holding the entry.</param>
        /// <param name="mainEntry">The firmware entry to download.</param>
        /// <param name="firmwareChangeExpected">Whether the composed firmware differs from the entry, i.e. something was composed.</param>
        /// <returns>The stream to download; the plain entry unless a derived downloader composes it.</returns>
        protected internal virtual Stream Compose(IProgress<string> progress, Composition.Package package, Composition.FirmwareEntry mainEntry, out bool firmwareChangeExpected) {
            if (mainEntry == null) throw new ArgumentNullException(nameof(mainEntry));
            firmwareChangeExpected = false;
            return mainEntry.Read();
        }

        /// <summary>Read the target&apos;s readiness from the device, without knowing whether it was compatible.</summary>
        /// <returns>
        /// <c>null</c> iff the target is operational, or a user-readable string of the readiness state.
        /// </returns>
        protected internal virtual string GetTargetReadiness() => null;

        /// <summary>Lists the files of the firmware composed from the given paths.</summary>
        public virtual string GetTransferInformation(params string[] paths) {
            // Compose must return a readable zip stream here; the default Compose throws
            // NotSupportedException.
            using (var archive = new ZipArchive(Compose(AsyncHelper.DeafProgress<FirmwareProgressState>(), paths), ZipArchiveMode.Read))
                return string.Join(Environment.NewLine, archive.Entries.Select(entry => entry.FullName));
        }

        /// <summary>Do download <paramref name="firmware"/> to its target.</summary>
        /// <param name="firmware">The composed firmware to download.</param>
        /// <param name="progress">The lens through which progress should be seen.</param>
        /// <param name="executeEpilogue">Whether to call <see cref="Epilogue"/> after the download.</param>
        /// <param name="originPaths">Indicates the source of the firminware.</param>
        public async Task DoDownloadAsync(
            Stream firmware,
            ICancelableProgress<FirmwareProgressState> progress,
            bool executeEpilogue,
            params string[] originPaths
        ) {
            // Checked before the stream is used, so a cancelled call still leaves the firmware
            // stream undisposed.
            progress.CancellationToken.ThrowIfCancellationRequested();
            // The firmware stream is always disposed once the download has started, even when
            // DownloadAsync throws.
            using (firmware)
                await DownloadAsync(firmware, progress).ConfigureAwait(false);

            // Checked again after the download so that a cancellation requested during the
            // transfer skips the epilogue.
            progress.CancellationToken.ThrowIfCancellationRequested();
            // Epilogue receives isRootDownload as true for every call made through this method.
            if (executeEpilogue)
                Epilogue(progress, true);
        }

        /// <summary>Do download <paramref name="firmware"/> to its target.</summary>
        /// <param name="firmware">The composed firmware to download.</param>
        /// <param name="progress">The lens through which progress should be seen.</param>
        /// <param name="originPaths">Indicates the source of the firminware.</param>
        public Task DoDownloadAsync(Stream firmware, ICancelableProgress<FirmwareProgressState> progress, params string[] originPaths) =>
            DoDownloadAsync(firmware, progress, true, originPaths);

        /// <summary>Do download a firminware from a compression-aware-stream.</summary>
        /// <param name="firmware">The firmware stream to download.</param>
        /// <param name="originPaths">Optional argument to state where the firmware came from.</param>
        public Task DoDownloadAsync(Stream firmware, params string[] originPaths) =>
            DoDownloadAsync(firmware, new FirmwareProgress(), originPaths);

        /// <summary>Do download a compression-aware-stream to its target.</summary>
        /// <param name="progress">The lens through which progress should be seen.</param>
        /// <param name="paths">Arguments to <see cref="Compose(IProgress{FirmwareProgressState}, string[])"/>.</param>
        /// <remarks>For firmware to run smoothly, the target needs to be reset after download.</remarks>
        public Task DoDownloadAsync(ICancelableProgress<FirmwareProgressState> progress, params string[] paths) => Task.Run(async () => {
            // Task.Run moves the synchronous Compose call off the calling thread, so a failure
            // there shows up in the returned task.
            await DoDownloadAsync(Compose(AsyncHelper.DeafProgress<FirmwareProgressState>(), paths), progress, paths).ConfigureAwait(false);
        });

        /// <summary>Do download a compression-aware-stream to its target.</summary>
        /// <remarks>For firmware to run smoothly, the target needs to be reset after download.</remarks>
        /// <param name="paths">Arguments to <see cref="Compose(IProgress{FirmwareProgressState}, string[])"/>.</param>
        public Task DoDownloadAsync(params string[] paths) => DoDownloadAsync(new FirmwareProgress(), paths);

        /// <summary>Gets all known extensions</summary>
        private static readonly HashSet<string> knownExtensions = new HashSet<string> { DefaultFileExtension };
    }
}
