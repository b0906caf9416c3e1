using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Text;
using Melbenex.Firmware.Composition;

namespace Melbenex.Firmware {
    /// <summary>How to query meta data for <see cref="FirmwareDownloader"/>&apos;s composition.</summary>
    public sealed class FirmwareFileQuery {
        /// <summary>Gets the type of settings.</summary>
        public static readonly Type DefaultSettingsArtifactType = typeof(DefinitionMode);
        /// <summary>Describes the firmware files a downloader accepts.</summary>
        /// <param name="downloader">The downloader the files are for.</param>
        /// <param name="relevance">How much the files matter to the download.</param>
        /// <param name="area">The flash area name for which the firmware applies.</param>
        /// <param name="extension">The file extension; the default firmware extension if <c>null</c>.</param>
        /// <param name="pattern">The file search pattern; all files if <c>null</c>.</param>
        /// <param name="settingArtifactType">The respective setting artifact type; <see cref="DefaultSettingsArtifactType"/> if <c>null</c>.</param>
        /// <param name="next">The query of a further file downloaded together with this one, or <c>null</c>.</param>
        /// <param name="legacy">Whether the files are single legacy firmware files rather than packages.</param>
        public FirmwareFileQuery(FirmwareDownloader downloader, Relevance relevance, string area, string extension, string pattern,
            Type settingArtifactType = null, FirmwareFileQuery next = null, bool legacy = false) {
            Downloader = downloader ?? throw new ArgumentNullException(nameof(downloader));
            RelevanceValue = relevance;
            Area = area ?? "Unknown";
            Extension = extension ?? FirmwareDownloader.DefaultFileExtension;
            Pattern = pattern ?? "*";
            SettingArtifactType = settingArtifactType ?? DefaultSettingsArtifactType;
            Next = next;
            IsLegacy = legacy;
        }

        /// <summary>Gets whether the files are single legacy firmware files rather than packages.</summary>
        public bool IsLegacy { get; }

        /// <summary>Gets the topmost parent.</summary>
        public FirmwareDownloader Downloader { get; }

        /// <summary>Gets the relevance of the query.</summary>
        public Relevance RelevanceValue { get; }

        /// <summary>Gets where the file to open is located.</summary>
        public string Area { get; }

        /// <summary>Gets the file extension (with heading '.')</summary>
        public string Extension { get; }

        /// <summary>Gets the name filter.</summary>
        public string Pattern { get; }

        /// <summary>Gets the artfact base type to select, such as firmware or profile from where to pick the file.</summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Type SettingArtifactType { get; }

        /// <summary>Gets a link to a chained file query, if any.</summary>
        public FirmwareFileQuery Next { get; }

        /// <summary>Gets the complete area name.</summary>
        public string AreaClosure {
            // Concatenates the areas from this query through every Next, in chain order, with no
            // separator.
            get {
                var closure = new StringBuilder();
                for (var query = this; query != null; query = query.Next)
                    closure.Append(query.Area);
                return closure.ToString();
            }
        }

        /// <summary>Check a firmware file against constraints.</summary>
        /// <param name="path">An absolute path to the firmware file to check.</param>
        /// <param name="progress">Reporter of any issue, detected on the file.</param>
        /// <returns>The path to a firmware file, at which it can be loaded.</returns>
        public string CheckFile(string path, IProgress<string> progress) {
            // Empty paths throw ArgumentNullException as well as null ones.
            if (string.IsNullOrEmpty(path))
                throw new ArgumentNullException(nameof(path));
            // Files that do not contain the sequence are returned unchanged; this reads the whole
            // file, and a missing file throws.
            if (!File.ReadLines(path).Any(line => line.IndexOf(FirmwareDownloader.EscapeSequenceWarning, StringComparison.Ordinal) >= 0))
                return path;
            // Progress may be null; the check still goes on to the downloader.
            progress?.Report($"The file {path} contains the sequence {FirmwareDownloader.EscapeSequenceWarning}.");
            // The downloader decides which path is returned for files with the sequence.
            return Downloader.CheckFirmwareFile(path, progress);
        }

        /// <summary>How relevant a file query is.</summary>
        public enum Relevance {
            /// <summary>
            /// Relevance levels; their order is their numeric value.
            /// </summary>
            Standard,
            Legacy,
            Advanced,
            /// <summary>The files are the best choice for the area.</summary>
            Best,
            /// <summary>The files are the main firmware of the target.</summary>
            Primary,
            /// <summary>The files must be given.</summary>
            Required,
            /// <summary>Same as <see cref="Required"/>.</summary>
            Obligatory = Required,
            /// <summary>The files may be given.</summary>
            Suggested,
        }
    }
}
