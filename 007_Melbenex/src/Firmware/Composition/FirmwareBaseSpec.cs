using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using McSherry.SemanticVersioning;
using Melbenex.Numeric;
using static System.Text.RegularExpressions.RegexOptions;

namespace Melbenex.Firmware.Composition {
    /// <summary>
    /// Parse information from files according to veteran firmware release files syntax.
    /// </summary>
    /// <remarks>
    /// Files which will parse to the same hardware and release as named by the given argument.
    /// "Hello_HW100_FW1110_Rac_V2.0.0" -> "HW100_FW1110.*.2.0.0.*"
    /// </remarks>
    public abstract class FirmwareBaseSpec {
        /// <summary>The capture which contains the feature set.</summary>
        protected internal const string CaptureFeatureSet = "FeatureSet";

        /// <summary>The capture which contains the firmware type.</summary>
        protected internal const string CaptureFirmwareType = "FwType";

        /// <summary>The capture which identifies hardware compatibility.</summary>
        protected internal const string CaptureHardwareCompatibility = "HwCompat";

        /// <summary>The capture which contains the firmware release.</summary>
        protected internal const string CaptureFirmwareRelease = "FwRelease";

        /// <summary>The group which identifies some old style IDs.</summary>
        protected internal const string CaptureIds = "Ids";

        /// <summary>
        /// The id is written in decimal, so 3 and "FW1" give "HW3_FW1".
        /// </summary>
        public static string FormatFirmware(string name, byte hardwareCompatibilityId) =>
            $"HW{hardwareCompatibilityId}_{name}";

        /// <summary>Identifies the firmware&apos;s functionality.</summary>
        public string Name { get; }

        /// <summary>Identifies the hardware compatibility.</summary>
        public byte HardwareCompatibilityId { get; }

        /// <summary>The range of releases to which the specification applies.</summary>
        protected internal FirmwareReleaseRange ReleaseRange { get; }

        /// <summary>
        /// Without a feature set capture, the text before the first underscore is used; a name
        /// without an underscore makes Substring throw.
        /// </summary>
        protected static string FileFeatureSet(string firmware, Match fileMatch) =>
            fileMatch.HasCaptured(FirmwareBaseSpec.CaptureFeatureSet, out var featureSet)
                ? featureSet
                : firmware.Substring(0, firmware.IndexOf('_'));

        /// <summary>
        /// A captured release wins; after that any id pattern gives a fixed 1.1.1, and last of all
        /// a "V" followed by digits and dots.
        /// </summary>
        public static SemanticVersion ParseVersion(string firmware, Match fileMatch) {
            if (fileMatch.HasCaptured(FirmwareBaseSpec.CaptureFirmwareRelease, out var fileRelease))
                return SemanticVersionExtensions.ParseBackwardsCompatible(fileRelease);
            var idsMatch = Regex.Match(firmware,
                @"(?<Ids>[\d]{5,6})_[\d]{6}_[\d]{3}_[\d]{3}_[\d]{1,3}", 
                RegexOptions.IgnoreCase);
            // Every file name matching the id pattern maps to the same version 1.1.1.
            if (idsMatch.Success)
                return new SemanticVersion(1, 1, 1);
            var versionMatch = Regex.Match(firmware, @"V(?<v>[\d\.]+)");
            // A name that has neither a release capture nor a "V" version throws a FormatException
            // with no message.
            if (!versionMatch.Success)
                throw new FormatException();
            return versionMatch.Groups["v"].Value.ParseSemanticVersion();
        }

        /// <summary>
        /// With a hardware compatibility capture, the feature set comes from the name of the parent
        /// directory rather than from the file name.
        /// </summary>
        protected string FileFeatureSet(Match fileMatch) =>
            FileFeatureSet(
                fileMatch.HasCaptured(FirmwareBaseSpec.CaptureHardwareCompatibility)
                    ? Path.GetFileName(Path.GetDirectoryName(fileMatch.Groups[0].Value))
                    : Path.GetFileName(fileMatch.Groups[0].Value),
                fileMatch);

        /// <inheritdoc />
        public override string ToString() => $"{Name} [{ReleaseRange}]";
    }

    /// <summary>Something like 0.*.*, where the * are wild cards.</summary>
    public sealed partial class FirmwareReleaseRange {
        /// <summary>
        /// The lowest bound: 0.0.0 with the "proto" prerelease.
        /// </summary>
        public static readonly SemanticVersion MinVersion = new SemanticVersion(0, 0, 0, "proto", null);

        /// <summary>
        /// The minor is taken with a shift of 9 here, as Create uses.
        /// </summary>
        public static readonly SemanticVersion MaxVersion =
            new SemanticVersion(FirmwareRelease.OldStyleFirmwareRelease.MaxVersion >> 20, FirmwareRelease.OldStyleFirmwareRelease.MaxVersion >> 9 & 0x7ff, 0x1ff).ToString().ParseSemanticVersion();

        /// <summary>
        /// Tells whether a version is accepted which is behind what is covered by the instance.
        /// </summary>
        public bool IsUnbounded => Start <= MinVersion && End >= MaxVersion;

        /// <summary>Tells whether the instance refers to a single version number.</summary>
        public bool IsSpecific => Start == End;

        /// <summary>
        /// Both bounds are inclusive.
        /// </summary>
        public bool IsSatisfiedBy(SemanticVersion version) => Start <= version && version <= End;

        /// <summary>The <i>dotted decimal</i> string represetation.</summary>
        public override string ToString() =>
            IsSpecific
                ? Start.ToString()
                : Start.Prerelease == End.Prerelease
                    ? Start > MinVersion
                        ? Start < MaxVersion
                            ? $"{Start}-{End}"
                            : $"{Start}+"
                        : $"{End}-"
                    : string.Empty;
    }
}
