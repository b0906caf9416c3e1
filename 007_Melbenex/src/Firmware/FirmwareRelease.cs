using System;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using McSherry.SemanticVersioning;
using Melbenex.Configuration;

namespace Melbenex.Firmware {
    /// <summary>Enables instances to be compared according to the order in the firmware hierarchy.</summary>
    public abstract partial class FirmwareRelease: IFirmwareRelease {
        /// <summary>A value which denotes default or missing release version.</summary>
        public static readonly IFirmwareRelease Default;

        /// <summary>The mask applied to the serialized feature set id.</summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public const int FeatureSetIdSerializationMask = 0x3f;

        /// <summary>The bit offset to access the feature set.</summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public const int FeatureSetIdSerializationShift = 24;

        /// <summary>
        /// Distinguishes firmware for the same hardware, but exposing different functionality.
        /// </summary>
        [DisplayName("Feature set")]
        [Description("Distinguishes firmware for the same hardware, but exposing different functionality.")]
        [NonAdvanced]
        public IFeatureSet FeatureSet { get; }

        /// <summary>Create a serialization of this release.</summary>
        /// <returns>The serialized version.</returns>
        public abstract int Serialize();

        /// <summary>Create a <see cref="string"/> which expresses the version.</summary>
        public abstract string ToString(string? format, IFormatProvider? formatProvider);

        /// <summary>Create a new instance out of serializable data.</summary>
        /// <param name="version">The result of <see cref="Serialize"/>.</param>
        /// <param name="family">The firmware family to which the value belongs.</param>
        /// <returns>A deserialized instance.</returns>
        /// <exception cref="ArgumentException"><paramref name="family"/> is not a valid firmware predecessor.</exception>
        public static IFirmwareRelease Create(int version, string family) {
            // A major in bits 27 and up is the semantic layout of SemanticFirmwareRelease.Serialize,
            // unpacked as it packs; any other value unpacks bits 20 and up as major, bits 9 to 19
            // as minor and bits 0 to 8 as patch; 0x100203 gives 1.1.3.
            return version >> 27 != 0
                ? Create(
                    new SemanticVersion(version >> 27 & 0x1f, version >> 18 & 0x1ff, version >> 4 & 0xff,
                        SemanticVersionExtensions.Prereleases[version >> 12 & 0x3f], null),
                    family)
                : Create(
                    new SemanticVersion(version >> 20, version >> 9 & 0x7ff, version & 0x1ff),
                    family);
        }

        /// <summary>Try to parse a string representation of a version.</summary>
        /// <param name="format">A correctly formed version.</param>
        /// <param name="family">The firmware family to which the string belongs.</param>
        /// <param name="version">The parsed version, if <c>true</c> is returned, <c>null</c> otherwise.</param>
        /// <returns><c>true</c> if and only if s was converted successfully.</returns>
        public static bool TryParse(
            string format,
            string family,
            out IFirmwareRelease? version
        ) {
            // A blank family throws instead of returning false, unlike a bad format.
            if (string.IsNullOrWhiteSpace(family)) throw new ArgumentException(nameof(family));

            // Older-scheme text is tried first, and the hex form is used only when that parse
            // fails.
            if (SemanticVersionExtensions.TryParseBackwardsCompatible(format, out var v)) {
                version = Create(v, family);
                return true;
            }
            // Hex.Parse can throw for text that is not hexadecimal; such text returns false.
            int raw;
            try {
                raw = Melbenex.Numeric.Hex.Parse(format);
            } catch (Exception e) when (e is FormatException || e is OverflowException || e is ArgumentException) {
                version = null;
                return false;
            }
            return SpecialDspFirmwareRelease.TryCreate(raw, family, out version);
        }

        /// <summary>Tells the compare order for the specified <see cref="IFirmwareRelease"/>.</summary>
        /// <param name="other">Instance from which to evaluate the order.</param>
        /// <returns>
        ///   Less than zero if this instance is older than <paramref name="other"/>.
        ///   Zero if this instance is equal to <paramref name="other"/>.
        ///   Greater than zero if this instance is newer than <paramref name="other"/>.
        /// </returns>
        public int CompareTo(IFirmwareRelease other) =>
            other is FirmwareRelease release ? Serialize().CompareTo(release.Serialize()) : -other.CompareTo(this);

        /// <summary>Implements <see cref="IEquatable{IFirmwareRelease}"/>.</summary>
        /// <param name="other">The release to compare to.</param>
        public bool Equals(IFirmwareRelease other) => other is FirmwareRelease release && Serialize() == release.Serialize();

        /// <summary>Check for equality.</summary>
        /// <param name="first">Must not be <c>null</c>.</param>
        /// <param name="second">Must not be <c>null</c>.</param>
        /// <returns><c>true</c> iff the arguments are interpreted as representing an equal version.</returns>
        public static bool operator ==(FirmwareRelease first, FirmwareRelease second) => first.Equals(second);

        /// <summary>Check for inequality.</summary>
        /// <param name="first">Must not be <c>null</c>.</param>
        /// <param name="second">Must not be <c>null</c>.</param>
        /// <returns><c>true</c> iff the arguments are not interpreted as representing an equal version.</returns>
        public static bool operator !=(FirmwareRelease first, FirmwareRelease second) => !first.Equals(second);

        /// <summary>Check whether a version is newer than another version.</summary>
        /// <param name="first">Must not be <c>null</c>.</param>
        /// <param name="second">Must not be <c>null</c>.</param>
        /// <returns><c>true</c> iff the arguments are interpreted as representing sequential versions.</returns>
        public static bool operator >(FirmwareRelease first, FirmwareRelease second) => first.CompareTo(second) > 0;

        /// <summary>Check whether a version is older than another version.</summary>
        /// <param name="first">Must not be <c>null</c>.</param>
        /// <param name="second">Must not be <c>null</c>.</param>
        /// <returns><c>true</c> iff the arguments are interpreted as representing sequential versions.</returns>
        public static bool operator <(FirmwareRelease first, FirmwareRelease second) => first.CompareTo(second) < 0;

        /// <summary>Check whether a version is at least or equal to another version.</summary>
        /// <param name="left">Must not be <c>null</c>.</param>
        /// <param name="right">Must not be <c>null</c>.</param>
        /// <returns><c>true</c> iff the arguments are interpreted as representing sequential versions.</returns>
        public static bool operator >=(FirmwareRelease left, FirmwareRelease right) => left.CompareTo(right) >= 0;

        /// <summary>Check whether a version is at most or equal to another version.</summary>
        /// <param name="left">Must not be <c>null</c>.</param>
        /// <param name="right">Must not be <c>null</c>.</param>
        /// <returns><c>true</c> iff the arguments are interpreted as representing sequential versions.</returns>
        public static bool operator <=(FirmwareRelease left, FirmwareRelease right) => left.CompareTo(right) <= 0;

        /// <summary>
        /// Tells the compare order for the specified <see cref="FirmwareRelease"/>. Useful for sorting of firmware.
        /// </summary>
        /// <param name="first">Instance for which to evaluate the order.</param>
        /// <param name="second">Instance from which to evaluate the order.</param>
        /// <returns>The compare order for instances.</returns>
        public static int Compare(FirmwareRelease first, FirmwareRelease second) => first.CompareTo(second);

        /// <inheritdoc/>
        public override bool Equals(object? obj) {
            // The reference check also covers the case where obj and this are the same instance.
            if (ReferenceEquals(this, obj))
                return true;
            if (!(obj is FirmwareRelease release))
                return false;
            return Equals(release);
        }

        /// <summary>Serves as a hash function for a particular type.</summary>
        public sealed override int GetHashCode() => Serialize().GetHashCode();

        /// <summary>Create a new instance out of serializable data.</summary>
        /// <param name="version">
        /// A <see cref="SemanticVersion"/> using this library as firmware updates schema.
        /// </param>
        /// <param name="family">The firmware family to which the value belongs.</param>
        /// <returns>A deserialized instance.</returns>
        public static FirmwareRelease Create(SemanticVersion version, string family) {
            // Values that do not round-trip through the older scheme get the bit-packed old-style
            // layout.
            if (version.IsOldStyleVersion())
                return OldStyleFirmwareRelease.Create(version, family);
            else
                return SemanticFirmwareRelease.Create(version, family);
        }

        /// <inheritdoc/>
        public sealed override string ToString() => ToString("G", CultureInfo.CurrentCulture);

        internal partial class OldStyleFirmwareRelease : FirmwareRelease {
            /// <summary>
            /// Upper bound of the old-style packed value.
            /// </summary>
            public const int MaxVersion = 0x9ff;

            /// <summary>The number which identifies the release.</summary>
            [Description("The number which identifies the release.")]
            [NonAdvanced]
            public int Version { get; }

            /// <summary>
            /// Uses the same bit layout as Create(int, string).
            /// </summary>
            internal static Version CreateVersion(int version) => new Version(
                version >> 20,
                version >> 9 & 0x7ff,
                version & 0x1ff);

            /// <summary>
            /// The serialized value is shown as 24 binary digits; Convert.ToUInt32 throws for a
            /// negative value.
            /// </summary>
            protected string FormatVersion(IFormatProvider formatProvider) =>
                Convert
                    .ToUInt32(Serialize())
                    .ToString("b24", formatProvider);

            /// <summary>
            /// The packed major, minor and patch integer is both the ordering key and the hash.
            /// </summary>
            public override int Serialize() => Version;

            public override string ToString(string format, IFormatProvider formatProvider) {
                switch (format) {
                case "":
                case null:
                case "g":
                case "G":
                case "v":
                case "V":
                    // The fields are unpacked the same way as in Create(int, string).
                    return string.Format(
                        "{0}.{1}.{2}",
                        Version >> 20,
                        Version >> 9 & 0x7ff,
                        Version & 0x1ff);
                case "f":
                case "F":
                    return FormatVersion(formatProvider);
                default:
                    throw new ArgumentException($"The format \"{format}\" is not supported.", nameof(format));
                }
            }

            /// <summary>
            /// Packs major at bit 20, minor at bit 9 and patch in the low 9 bits; a minor above
            /// 0x7ff or patch above 0x1ff overlaps the next field.
            /// </summary>
            public static new FirmwareRelease Create(SemanticVersion version, string family) {
                var versionString = version.ToString();
                return new OldStyleFirmwareRelease(
                    (version.Major << 20) | (version.Minor << 9) | version.Patch,
                    family,
                    versionString == version.ToBackwardsCompatible());
            }
        }

        private sealed partial class SemanticFirmwareRelease : FirmwareRelease {
            /// <summary>The identifier which increments in case of braking changes.</summary>
            [Description("The identifier which increments in case of braking changes.")]
            [NonAdvanced]
            public int Major { get; }

            /// <summary>The identifier which increments when new features are added.</summary>
            [Description("The identifier which increments when new features are added.")]
            [NonAdvanced]
            public int Minor { get; }

            /// <summary>The identifier which increments when bugs are fixed.</summary>
            [Description("The identifier which increments when bugs are fixed.")]
            [NonAdvanced]
            public int Patch { get; }

            /// <summary>The identifier which reflects the maturity of the firmware.</summary>
            /// <remarks>
            /// Pre-release firmware shouldn't be used in a production environment.
            /// proto indicates a prototype with limited functionality.
            /// alpha indicates a release for early testing.
            /// beta  indicates a release candidate.
            /// </remarks>
            [Description("The identifier which reflects the maturity of the firmware.\r\n" +
                        "Pre-release firmware shouldn't be used in a production environment.\r\n"+
                        "proto indicates a prototype with limited functionality.\r\n"+
                        "alpha indicates a release for early testing.\r\n"+
                        "beta  indicates a release candidate.")]
            [NonAdvanced]
            public string? Prerelease { get; }

            /// <summary>
            /// ConstrainedPrerelease throws for a null or unknown prerelease, so only conforming
            /// versions reach this type.
            /// </summary>
            public static new FirmwareRelease Create(SemanticVersion version, string family) =>
                new SemanticFirmwareRelease(
                    version.Major,
                    version.Minor, version.Patch,
                    version.ConstrainedPrerelease(),
                    family,
                    version.ToString() == version.ToBackwardsCompatible());

            /// <summary>
            /// Major at bit 27, minor at bit 18, prerelease index at bit 12 and patch at bit 4, so
            /// the prerelease sorts between minor and patch.
            /// </summary>
            public override int Serialize() =>
                (Major << 27) |
                (Minor << 18) |
                (Prerelease != null ? SemanticVersionExtensions.Prereleases.IndexOf(Prerelease) << 12 : 0) |
                (Patch << 4);

            public override string ToString(string format, IFormatProvider formatProvider) {
                // The Default instance is shown by name rather than by its numbers.
                if (ReferenceEquals(this, Default))
                    return "Default";
                switch (format) {
                case "":
                case null:
                case "g":
                case "G":
                case "v":
                case "V":
                    // Prerelease index is added to the patch as 0xa0 plus 16 per step; patch 3
                    // with "beta" shows as 0.1.179 since 3 | 0xb0 is 0xb3.
                    return string.Format(
                        "{0}.{1}.{2}",
                        Major,
                        Minor,
                        Patch | (Prerelease != null
                            ? 0xa0 + SemanticVersionExtensions.Prereleases.IndexOf(Prerelease) * 0x10
                            : 0)) +
                        (Major == 0 && Minor <= 1 && Patch < 0xa0 ? "." + Prerelease : null);
                // Only general and version formats are accepted, unlike the old-style "f" format.
                default:
                    throw new ArgumentException(
                        $"The format \"{format}\" is not supported by {nameof(SemanticFirmwareRelease)}.", nameof(format));
                }
            }
        }

        private sealed partial class SpecialDspFirmwareRelease : OldStyleFirmwareRelease {
            public static bool TryCreate(int raw, string family, out IFirmwareRelease instance) {
                // Only the fourth hex digit decides whether the value is a special DSP release; it
                // has to be "f".
                var hexVersion = Numeric.Hex.ToString(raw, 2);
                // The digit comparison ignores case, so "F" also matches.
                if (string.Compare(hexVersion.Substring(3, 1), "f", StringComparison.OrdinalIgnoreCase) != 0) {
                    instance = null!;
                    return false;
                }
                instance = new SpecialDspFirmwareRelease(raw, family);
                return true;
            }

            /// <summary>
            /// Serializes the raw parsed value unchanged.
            /// </summary>
            public override int Serialize() => Version;

            public override string ToString(string format, IFormatProvider formatProvider) {
                // Any format other than "P" falls back to the old-style formats.
                if (!string.Equals("P", format, StringComparison.OrdinalIgnoreCase))
                    return base.ToString(format, formatProvider);

                return Numeric.Hex.ToString(Version, 2);
            }
        }
    }
}
