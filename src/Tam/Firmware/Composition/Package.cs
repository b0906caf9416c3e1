using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Security.Cryptography;
using Melbenex.Firmware.Composition.Serialization;
using McSherry.SemanticVersioning;

namespace Melbenex.Firmware.Composition
{
    /// <summary>
    /// Describes a firmware package with a manifest and firmware payload files.
    /// </summary>
    public sealed class Package: IDisposable
    {
        /// <summary>
        /// The version of the firmware layout that this software is intended to work with.
        /// </summary>
        public static readonly SemanticVersion LayoutVersion = new SemanticVersion(1, 0, 1);
        internal const string FirmwareSubDirectory = "firmware";
        /// <summary>
        /// Designates the entry in a firmware package where the manifest is kept.
        /// </summary>
        public const string ManifestEntry = "manifest.xml";

        private readonly ZipArchive _archive;
        private readonly string _path;
        PackageManifest _manifest;
        /// <summary>
        /// A message-less exception marks a successful load; null means the manifest has not been
        /// read yet.
        /// </summary>
        CompositionException _manifestLoadResult;

        /// <summary>
        /// Opens a firmware package for composition.
        /// </summary>
        /// <param name='path'>Path to firmware package file on disk.</param>
        public Package(string path) {
            _path = path;
            try {
                _archive = ZipFile.OpenRead(path);
            } catch (Exception ex) when (ex is IOException || ex is UnauthorizedAccessException || ex is InvalidDataException || ex is NotSupportedException) {
                throw new CompositionException("Cannot open the package.", ex);
            }
        }

        /// <summary>
        /// Opens a firmware package for composition.
        /// </summary>
        /// <param name='stream'>Firmware package stream.</param>
        public Package(Stream stream) {
            try {
                _archive = new ZipArchive(stream, ZipArchiveMode.Read);
            } catch (InvalidDataException ex) {
                throw new CompositionException("Cannot open the package.", ex);
            }
        }

        /// <summary>
        /// Closes the firmware package and releases all resources it uses.
        /// </summary>
        public void Dispose() => _archive.Dispose();

        /// <summary>
        /// The composite version of the package.
        /// </summary>
        public SemanticVersion Release {
            get {
                var loadResult = EnsureManifest();
                // With a failed manifest load, Release reports 0.0 instead of throwing.
                var release = loadResult.Message.Length <= 0 ? _manifest.PackageRelease : new SemanticVersion(0, 0);
                return release;
            }
        }

        /// <summary>
        /// The production family a firmware package is aimed at.
        /// </summary>
        public string Family {
            get {
                var manifestError = EnsureManifest();
                if (manifestError.Message.Length > 0) {
                    return string.Empty;
                }

                var family = _manifest.Family;
                if (family == null) {
                    // if no family is defined, return "name" part of the file name
                    // up to the first hyphen
                    var fileName = _path != null ? Path.GetFileNameWithoutExtension(_path) : null;
                    // A stream-opened package has no path, so without a manifest family the result
                    // is empty.
                    if (fileName == null) {
                        return string.Empty;
                    }

                    // Despite the variable name this splits at the first hyphen, e.g.
                    // "drive-2.1.zip" gives "drive"; without a hyphen the whole name is used.
                    var dotIndex = fileName.IndexOf('-');
                    family = dotIndex >= 0 ? fileName.Substring(0, dotIndex) : fileName;
                }
                return family;
            }
        }

        void InitializeManifest() {
            ZipArchiveEntry manifestEntry;
            try {
                manifestEntry = _archive.GetEntry(ManifestEntry);
            } catch (InvalidDataException ex) {
                _manifestLoadResult = new CompositionException("Failed to retrieve package manifest.", ex);
                return;
            }

            if (manifestEntry == null) {
                _manifestLoadResult = new CompositionException("Package manifest is missing.");
                return;
            }

            Stream manifestStream;
            try {
                manifestStream = manifestEntry.Open();
            } catch (Exception ex) when (ex is InvalidDataException || ex is IOException) {
                _manifestLoadResult = new CompositionException("Failed to open package manifest.", ex);
                return;
            }
            using (manifestStream) {
                try {
                    _manifest = PackageManifest.Load(manifestStream);
                } catch (CompositionException ex) {
                    _manifestLoadResult = ex;
                    return;
                }
            }
            // Marks success with an empty message so that EnsureManifest does not load again.
            _manifestLoadResult = new CompositionException(string.Empty);
        }

        CompositionException EnsureManifest() {
            if (_manifestLoadResult == null) {
                InitializeManifest();
            }

            return _manifestLoadResult;
        }

        /// <summary>
        /// Determines the package path for a firmware.
        /// </summary>
        /// <param name="fileName">Name of file within firmware directory of the package.</param>
        /// <returns>Path within the package.</returns>
        public static string GetFirmwareEntry(string fileName) => Path.Combine(FirmwareSubDirectory, fileName);

        /// <summary>
        /// Verifies the firmware package.
        /// </summary>
        /// <returns>A string describing a verification failure or the empty string if the package is verified.</returns>
        /// <seealso href="https://www.microsoft.com/en-us/download/details.aspx?id=12770"/>
        public string Verify() {
            var loadResult = EnsureManifest();
            if (loadResult.Message.Length > 0) {
                return loadResult.FullMessage();
            }

            // Only the major layout version must match; minor and patch differences are accepted.
            var major = _manifest.Version.Major;
            if (major != LayoutVersion.Major)
                return @"The firmware file is not supported. " +
                    FormattableString.Invariant($"Found major layout version {major}, but require version {LayoutVersion.Major}.");

            // One hash algorithm instance is reused for every payload file.
            using (var algorithm = PayloadManifestEntry.CreateHashAlgorithm()) {
                foreach (var file in _manifest.Payload) {
                    var entry = _archive.GetEntry(file.Name);
                    Stream stream;
                    try {
                        // An entry listed in the manifest but absent from the archive leaves the
                        // stream null, which is reported as modification.
                        stream = entry?.Open();
                    } catch (Exception ex) when (ex is IOException || ex is InvalidDataException) {
                        throw new FirmwareException("Failed to read the firmware signature.", ex);
                    }
                    using (stream) {
                        try {
                            if (stream is null || !file.Verify(stream, algorithm)) {
                                return "A payload file was modified after Melbenex signed the firmware file.";
                            }
                        } catch (IOException ex) {
                            throw new FirmwareException("Failed to verify the firmware.", ex);
                        }
                    }
                }
            }

            return string.Empty;
        }

        /// <summary>
        /// Determines whether a <see cref="FirmwareEntry"/> for a <see cref="FirmwareRange"/> is contained in this package.
        /// </summary>
        /// <param name='specification'>The specification for the firmware.</param>
        /// <param name="ignoreFeatureSet">Whether to consider a firmware from a different feature set as compatible. True to ignore the feature set; false to use full precision.</param>
        /// <returns>True if a matching <see cref="FirmwareEntry"/> was found; false otherwise.</returns>
        public bool Contains(FirmwareRange specification, bool ignoreFeatureSet) =>
            _archive.Entries.Any(entry => (specification ?? throw new ArgumentNullException(nameof(specification))).Matches(entry) || ignoreFeatureSet && specification.IgnoreFeatureSet().Matches(entry));

        /// <summary>
        /// Retrieves a firmware.
        /// </summary>
        /// <param name="specification">The specification for the firmware.</param>
        /// <returns>The <see cref="FirmwareEntry"/> if it is contained in this package; null otherwise.</returns>
        public FirmwareEntry GetFirmware(FirmwareRange specification) {
            if (specification is null)
                throw new System.ArgumentNullException(nameof(specification));
            var entries = _archive.Entries;
            // An exact match is tried first; only if none exists is the unspecific form of the
            // range used.
            var entry = entries.FirstOrDefault(specification.Matches) ?? entries.FirstOrDefault(specification.ToUnspecific().Matches);
            if (entry is null)
                return null;
            return new FirmwareEntry(entry);
        }

        /// <summary>
        /// Retrieves the contents of the package.
        /// </summary>
        public IEnumerable<FirmwareEntry> Contents =>
            _archive.Entries.Where(entry => entry.FullName.StartsWith($"{FirmwareSubDirectory}\\", System.StringComparison.Ordinal)).Select(entry => new FirmwareEntry(entry));
    }
}
