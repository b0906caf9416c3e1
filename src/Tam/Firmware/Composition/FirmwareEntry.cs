using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.Text.RegularExpressions;
using McSherry.SemanticVersioning;

namespace Melbenex.Firmware.Composition
{
    /// <summary>
    /// Describes one individual firmware.
    /// </summary>
    public sealed class FirmwareEntry
    {
        const string CaptureId = "id";
        readonly ZipArchiveEntry _entry;
        readonly Match _fileMatch;

        internal FirmwareEntry(ZipArchiveEntry entry)
        {
            _entry = entry;
            // The match is taken once; if the name does not fit the pattern, the group-based
            // properties yield empty values or defaults.
            _fileMatch = FirmwareRange.FileRegex.Match(_entry.Name);
        }

        /// <summary>
        /// The name of the firmware.
        /// </summary>
        public string Name => Path.GetFileName(_entry.Name);

        /// <summary>
        /// Opens the firmware for reading.
        /// </summary>
        /// <returns>A read-only stream of the firmware contents.</returns>
        public Stream Read()
        {
            try
            {
                return new ZipEntryStream(_entry);
            }
            catch (IOException ex)
            {
                throw new FirmwareException("Failed to open individual firmware.", ex);
            }
            catch (InvalidDataException ex)
            {
                // Open errors, whether IO or corrupt data, are wrapped so that callers handle only
                // FirmwareException.
                throw new FirmwareException("Failed to open individual firmware.", ex);
            }
        }

        /// <summary>
        /// The firmware type of the firmware.
        /// </summary>
        public string FirmwareType => _fileMatch.Groups["FwType"].Value;

        /// <summary>
        /// The hardware compatibility of the firmware. <c>0xFF</c> when the value is invalid.
        /// </summary>
        public byte HardwareCompatibility => byte.TryParse(_fileMatch.Groups["HwCompat"].Value, out var result) ? result : (byte)0xFF;

        /// <summary>
        /// Gets the release of the firmware.
        /// </summary>
        public SemanticVersion Release => FirmwareBaseSpec.ParseVersion(_entry.Name, _fileMatch);

        /// <summary>
        /// Gets an embedded ID from the firmware file.
        /// </summary>
        /// <param name="id">The short name of the embedded firmware ID.</param>
        /// <returns>The corresponding embedded firmware ID.</returns>
        public int this[string id]
        {
            get
            {
                var ids = _fileMatch.Groups["Ids"].Value;
                // The id text is put into the pattern unescaped and matches anywhere in the Ids
                // group; e.g. id "A" in "A12B3" gives 12.
                var match = Regex.Match(ids, FormattableString.Invariant($"{id}(?<{CaptureId}>[0-9]+)"));
                if (!match.Success)
                    throw new KeyNotFoundException(FormattableString.Invariant($"{id}ID not present."));
                // Only digits are captured, but a value beyond int range would still throw
                // OverflowException here.
                return int.Parse(match.Groups[CaptureId].Value, CultureInfo.InvariantCulture);
            }
        }
    }
}
