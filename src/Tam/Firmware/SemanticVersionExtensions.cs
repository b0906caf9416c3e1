using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Text.RegularExpressions;
using McSherry.SemanticVersioning;

namespace Melbenex.Firmware {
    /// <summary>Extensions which does Melbenex-specific version handling.</summary>
    public static class SemanticVersionExtensions {
        /// <summary>Quality indicators of firmware versions.</summary>
        public static readonly IList<string> Prereleases =
            new[] { "proto", "alpha", "beta", string.Empty };

        /// <summary>
        /// A version counts as old style when it does not round-trip through ToBackwardsCompatible,
        /// carries build data, or has a prerelease outside Prereleases.
        /// </summary>
        internal static bool IsOldStyleVersion(this SemanticVersion version) =>
            version.ToString() != version.ToBackwardsCompatible() || version.Build.ToString() != null ||
                version.Prerelease != null && !Prereleases.Contains(version.Prerelease);

        /// <summary>Assert that the version has a prerelease conforming to Melbenex conventions.</summary>
        /// <param name="version">The version which shall have a Melbenex prerelease string.</param>
        /// <exception cref="ArgumentException">
        /// The prerelease is <c>null</c>, has <i>build</i> data, or <see cref="Prerelease"/> isn&apos;t in
        ///   {&quot;&quot;, &quot;proto&quot;, &quot;alpha&quot;, &quot;beta&quot;}.
        /// </exception>
        public static void AssertPrereleaseConstraints(this SemanticVersion version) {
            // A null prerelease is rejected here, so callers such as StripPrerelease throw for it
            // too.
            if (version.Prerelease == null)
                throw new ArgumentException("Prerelease information is not set.");
            // The empty string is in Prereleases, so a version with an empty prerelease passes
            // this check.
            if (!Prereleases.Contains(version.Prerelease))
                throw new ArgumentException(string.Format(
                    "Prerelease information ({0}) is unknown. Known information: {{{1}}}.",
                    version.Prerelease,
                    string.Join(", ", Prereleases)), nameof(version));
            // Build data is rejected after the prerelease checks, so a version failing both
            // reports the prerelease problem.
            if (version.Build.ToString() != null)
                throw new ArgumentException(string.Format(
                    "Build information ({0}) is not allowed.",
                    version.Build));
        }

        /// <summary>The prerelease portion of the version string assuming Melbenex firmware conventions.</summary>
        /// <param name="version">A version with prerelease information.</param>
        public static string ConstrainedPrerelease(this SemanticVersion version) {
            // Throws before the lookup below, so once it returns the prerelease is always one of
            // Prereleases.
            version.AssertPrereleaseConstraints();
            return Prereleases.Contains(version.Prerelease) ? version.Prerelease : string.Empty;
        }

        /// <summary>
        /// Get the string which uniquely presents the version using the previously used assume scheme.
        /// </summary>
        /// <param name="semanticVersion">The semantic version to convert.</param>
        /// <returns>The version as dotted decimal, empty prefix or <c>proto</c> suffix, no build part.</returns>
        public static string ToBackwardsCompatible(this SemanticVersion semanticVersion) {
            string result;
            // Only major version 0 is mapped to the older scheme; any other major is formatted as
            // plain semantic text.
            if (semanticVersion.Major == 0)
                switch (semanticVersion.Minor) {
                // 0.0.0 maps to "proto", and 0.0.0 with a prerelease such as "alpha" maps to
                // "proto-alpha".
                case 0 when semanticVersion.Patch == 0:
                    switch (semanticVersion.Prerelease) {
                    case "":
                    case null:
                        result = "proto";
                        break;
                    default:
                        result = "proto-" + semanticVersion.Prerelease;
                        break;
                    }
                    break;
                // 0.9.9 without a prerelease maps to "master", the name
                // TryParseBackwardsCompatible turns back into 0.9.9.
                case 9 when semanticVersion.Patch == 9 && semanticVersion.Prerelease is null:
                    result = "master";
                    break;
                default:
                    // Otherwise the form is minor.patch, so 0.1.5 becomes "1.5".
                    result = string.Format("{0}.{1}", semanticVersion.Minor, semanticVersion.Patch);
                    switch (semanticVersion.Prerelease) {
                    case "":
                    case "beta":
                    case null when semanticVersion.Patch == 9:
                    // Minor above 1 or patch of 0xa0 or more never gets the "beta-" prefix,
                    // whatever the prerelease.
                    case var _ when semanticVersion.Minor > 1:
                    case var _ when semanticVersion.Patch >= 0xa0:
                        break;
                    default:
                        // A remaining prerelease such as "alpha" on 0.1.5 gives "beta-1.5", and
                        // the prerelease text itself is dropped.
                        result = "beta-" + result;
                        break;
                    }
                    break;
                }
            else
                result = semanticVersion.ToString();
            return result;
        }

        /// <summary>Parse a version string, and handle Melbenex firmware version semantic.</summary>
        /// <param name="version">A version string.</param>
        /// <param name="semanticVersion">The parsed semantic version.</param>
        /// <returns><c>true</c> if and only if the version could have been parsed.</returns>
        public static bool TryParseBackwardsCompatible(
            this string version,
            out SemanticVersion semanticVersion
        ) {
            // "master" becomes 0.9.9, and the other inputs lose every "track" and
            // "locked" substring before parsing.
            if (version == "master")
                version = "0.9.9";
            else
                version = Regex.Replace(version, "track|locked", string.Empty);

            // A bare "proto" is rewritten with a trailing dash so that it parses with an empty
            // prerelease.
            if (Regex.IsMatch(version, @"^\s*proto\s*$"))
                version = "proto-";
            if (!version.TryParseVersion(out semanticVersion))
                return false;
            // Build data makes the parse fail here rather than throw later in StripPrerelease.
            if (semanticVersion.Build.ToString() != null) return false;
            // StripPrerelease can still throw for a null or unknown prerelease, so this method can
            // throw despite being a Try method.
            semanticVersion = semanticVersion.StripPrerelease();
            return true;
        }

        /// <summary>Parse a version string, and handle Melbenex firmware version semantic.</summary>
        /// <param name="version">A version string.</param>
        /// <returns>The parsed semantic version.</returns>
        public static SemanticVersion ParseBackwardsCompatible(this string version) {
            // FormatException is thrown only when parsing fails; exceptions from StripPrerelease
            // pass through unchanged.
            if (!TryParseBackwardsCompatible(version, out var result))
                throw new FormatException($"Could not convert \"{version}\" to a semantic version.");
            return result;
        }

        /// <summary>Parse a version string, and handle Melbenex firmware version semantic.</summary>
        /// <param name="version">The version which shall lose the prerelease information.</param>
        /// <returns>A version without prerelease information.</returns>
        /// <exception cref="ArgumentNullException">Prerelease and build are null.</exception>
        /// <exception cref="ArgumentException">Prerelease is not known to Melbenex.</exception>
        public static SemanticVersion StripPrerelease(this SemanticVersion version) {
            version.ConstrainedPrerelease(); // Asserts prerelease part is adequate, may throw.
            // The result keeps major, minor and patch only, so 1.2.3-beta and 1.2.3 become equal.
            return new SemanticVersion(version.Major, version.Minor, version.Patch);
        }
    }
}
