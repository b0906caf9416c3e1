using System;
using System.Text.RegularExpressions;
using Melbenex.Firmware.Properties;
using McSherry.SemanticVersioning;

namespace Melbenex.Firmware.Composition {
    /// <summary>
    /// Provides basic firmware specification and filtering services.
    /// </summary>
    public abstract class FirmwareBaseSpec {
        /// <summary>
        /// Designates the capture of the feature set.
        /// </summary>
        protected internal const string CaptureFeatureSet = "FeatureSet";
        /// <summary>
        /// Designates the capture of the firmware type.
        /// </summary>
        protected internal const string CaptureFirmwareType = "FwType";
        /// <summary>
        /// Designates the capture of the hardware compatibility of a firmware file.
        /// </summary>
        protected internal const string CaptureHardwareCompatibility = "HwCompat";
        /// <summary>
        /// Designates the capture of the firmware revisions in a firmware file.
        /// </summary>
        protected internal const string CaptureFirmwareRelease = "FwRelease";
        /// <summary>
        /// Designates the capture of the list of baked-in IDs in a firmware file.
        /// </summary>
        protected internal const string CaptureIds = "Ids";

        /// <summary>
        /// Initializes a new instance of the <see cref="FirmwareBaseSpec"/> class.
        /// </summary>
        /// <param name="name">The <see cref="FirmwareType"/>.</param>
        /// <param name="hardwareCompatibilityId">See <see cref="FirmwareBaseSpec.HardwareCompatibilityId"/>.</param>
        /// <param name="firmwareReleaseRangeSpecifier">Defines the <see cref="ReleaseRange"/>.</param>
        protected FirmwareBaseSpec(string name, byte hardwareCompatibilityId, string firmwareReleaseRangeSpecifier) {
            Name = name;
            HardwareCompatibilityId = hardwareCompatibilityId;
            // The release range string is required; a null string throws before any parsing.
            ReleaseRange = new FirmwareReleaseRange(firmwareReleaseRangeSpecifier ?? throw new ArgumentNullException(nameof(firmwareReleaseRangeSpecifier)));
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="FirmwareBaseSpec"/> class.
        /// </summary>
        /// <param name="name">The <see cref="FirmwareType"/>.</param>
        /// <param name="hardwareCompatibilityId">See <see cref="FirmwareBaseSpec.HardwareCompatibilityId"/>.</param>
        /// <param name="releaseRange">Defines the <see cref="ReleaseRange"/>.</param>
        protected FirmwareBaseSpec(string name, byte hardwareCompatibilityId, FirmwareReleaseRange releaseRange) {
            Name = name;
            HardwareCompatibilityId = hardwareCompatibilityId;
            ReleaseRange = releaseRange ?? throw new ArgumentNullException(nameof(releaseRange));
        }

        /// <summary>
        /// Formats a firmware type together with a hardware compatibility.
        /// </summary>
        /// <param name="name">The firmware type.</param>
        /// <param name="hardwareCompatibilityId">The hardware compatibility ID.</param>
        public static string FormatFirmware(string name, byte hardwareCompatibilityId) {
            return FormattableString.Invariant($"{name} HC{hardwareCompatibilityId}");
        }

        /// <summary>
        /// The name <see cref="FirmwareType"/>.
        /// </summary>
        public string Name { get; }

        /// <summary>
        /// The prefix specified in the compatibility field of the firmware.
        /// </summary>
        public byte HardwareCompatibilityId { get; }

        /// <summary>
        /// The specification of which firmware release numbers are acceptable.
        /// </summary>
        protected internal FirmwareReleaseRange ReleaseRange { get; }

        /// <summary>
        /// Determines the feature set of a firmware from it's regex match.
        /// </summary>
        /// <param name="firmware">The firmware file name.</param>
        /// <param name="fileMatch">The regex match.</param>
        /// <returns>The feature set.</returns>
        protected static string FileFeatureSet(string firmware, Match fileMatch) {
            if (firmware == null) {
                throw new ArgumentNullException(nameof(firmware));
            }

            if (fileMatch == null) {
                throw new ArgumentNullException(nameof(fileMatch));
            }

            var featureSet = fileMatch.Groups[CaptureFeatureSet].Value;

            // Only names starting with "FpgaTiob" map feature set numbers 2 and 3 to names; other
            // values pass through unchanged.
            if (firmware.StartsWith("FpgaTiob", StringComparison.Ordinal)) {
                switch (featureSet) {
                    case "2":
                        featureSet = "EnDat";
                        break;

                    case "3":
                        featureSet = "PulseTrain";
                        break;
                }
            }

            return featureSet;
        }

        /// <summary>
        /// Parses a version from the file name according to its match.
        /// </summary>
        /// <param name="firmware">The name of the firmware file.</param>
        /// <param name="fileMatch">The match for the firmware file.</param>
        /// <returns>The version of the firmware.</returns>
        public static SemanticVersion ParseVersion(string firmware, Match fileMatch) {
            var version = fileMatch ?? throw new ArgumentNullException(nameof(fileMatch));
            var fileRelease = version.Groups[CaptureFirmwareRelease];
            // A missing release capture parses as "0", so the version is still created from the
            // feature set alone.
            var versionText = fileRelease.Success ? fileRelease.Value : "0";
            var featureSet = FileFeatureSet(firmware, fileMatch);
            if (featureSet.Length > 0) {
                // The feature set becomes semantic version build metadata, e.g. release "1.2" with
                // feature set 2 of an FpgaTiob file gives "1.2+EnDat".
                versionText += "+" + featureSet;
            }

            return versionText.ParseBackwardsCompatible();
        }

        /// <summary>
        /// Determines the feature set of a firmware from its regex match.
        /// </summary>
        /// <param name="fileMatch">The regex match.</param>
        /// <returns>The feature set.</returns>
        protected string FileFeatureSet(Match fileMatch) => FileFeatureSet(Name, fileMatch);

        /// <inheritdoc />
        public override string ToString() {
            var description = FormatFirmware(Name, HardwareCompatibilityId);

            // An unbounded range is left out, so the text reads just "Name HCn", e.g. "Foo HC3".
            if (!ReleaseRange.IsUnbounded)
                description += " " + ReleaseRange;

            return description;
        }
    }
}
