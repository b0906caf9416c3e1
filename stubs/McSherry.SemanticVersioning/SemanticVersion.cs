// Stand-in for the outside library McSherry.SemanticVersioning: only the members this project calls.
// Written for this project from its callers; follows Semantic Versioning 2.0.0 (https://semver.org).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;

namespace McSherry.SemanticVersioning {
	/// <summary>A semantic version (major.minor.patch, pre-release and build metadata), ordered by SemVer 2.0 precedence.</summary>
	public sealed class SemanticVersion : IComparable<SemanticVersion>, IComparable, IEquatable<SemanticVersion> {
		const string Identifier = "[0-9A-Za-z-]+";
		const string Number = "0|[1-9][0-9]*";

		/// <summary>The strict SemVer 2.0 grammar.</summary>
		static readonly Regex StrictPattern = new Regex(
			"^(?<major>" + Number + ")\\.(?<minor>" + Number + ")\\.(?<patch>" + Number + ")" +
			"(?:-(?<pre>" + Identifier + "(?:\\." + Identifier + ")*))?" +
			"(?:\\+(?<build>" + Identifier + "(?:\\." + Identifier + ")*))?$",
			RegexOptions.CultureInvariant);

		/// <summary>The lenient grammar: surrounding blanks, a leading 'v', one to three components, leading zeros and a bare '-'.</summary>
		static readonly Regex LenientPattern = new Regex(
			"^\\s*[vV]?(?<major>[0-9]+)(?:\\.(?<minor>[0-9]+)(?:\\.(?<patch>[0-9]+))?)?" +
			"(?:-(?<pre>(?:" + Identifier + "(?:\\." + Identifier + ")*)?))?" +
			"(?:\\+(?<build>" + Identifier + "(?:\\." + Identifier + ")*))?\\s*$",
			RegexOptions.CultureInvariant);

		static readonly Regex PrereleasePattern = new Regex("^(?:" + Identifier + "(?:\\." + Identifier + ")*)?$", RegexOptions.CultureInvariant);

		/// <summary>Create a version major.minor.0.</summary>
		public SemanticVersion(int major, int minor) : this(major, minor, 0) { }

		/// <summary>Create a version major.minor.patch without pre-release and build metadata.</summary>
		public SemanticVersion(int major, int minor, int patch) : this(major, minor, patch, null, null) { }

		/// <summary>Create a version.</summary>
		/// <param name="major">Major version, not negative.</param>
		/// <param name="minor">Minor version, not negative.</param>
		/// <param name="patch">Patch version, not negative.</param>
		/// <param name="prerelease">Dot-separated pre-release identifiers; <c>null</c> or empty for none.</param>
		/// <param name="build">Dot-separated build metadata identifiers; <c>null</c> or empty for none.</param>
		public SemanticVersion(int major, int minor, int patch, string prerelease, string build) {
			if (major < 0) throw new ArgumentOutOfRangeException(nameof(major));
			if (minor < 0) throw new ArgumentOutOfRangeException(nameof(minor));
			if (patch < 0) throw new ArgumentOutOfRangeException(nameof(patch));
			if (!PrereleasePattern.IsMatch(prerelease ?? string.Empty))
				throw new ArgumentException($"\"{prerelease}\" is not a valid pre-release.", nameof(prerelease));
			if (!PrereleasePattern.IsMatch(build ?? string.Empty))
				throw new ArgumentException($"\"{build}\" is not valid build metadata.", nameof(build));
			Major = major;
			Minor = minor;
			Patch = patch;
			Prerelease = prerelease ?? string.Empty;
			Build = new BuildMetadata(build);
		}

		/// <summary>The major version.</summary>
		public int Major { get; }

		/// <summary>The minor version.</summary>
		public int Minor { get; }

		/// <summary>The patch version.</summary>
		public int Patch { get; }

		/// <summary>The pre-release identifiers joined by dots; empty when the version is a release.</summary>
		public string Prerelease { get; }

		/// <summary>The build metadata; its <see cref="BuildMetadata.ToString"/> is <c>null</c> when there is none.</summary>
		public BuildMetadata Build { get; }

		/// <summary>Parse a version in the strict SemVer 2.0 form.</summary>
		/// <exception cref="ArgumentNullException"><paramref name="version"/> is <c>null</c>.</exception>
		/// <exception cref="FormatException"><paramref name="version"/> is not a semantic version.</exception>
		public static SemanticVersion Parse(string version) {
			if (version == null) throw new ArgumentNullException(nameof(version));
			if (!TryParse(version, out var result))
				throw new FormatException($"\"{version}\" is not a semantic version.");
			return result;
		}

		/// <summary>Try to parse a version in the strict SemVer 2.0 form.</summary>
		/// <returns><c>true</c> if and only if <paramref name="version"/> was parsed.</returns>
		public static bool TryParse(string version, out SemanticVersion result) => TryParse(version, StrictPattern, out result);

		/// <summary>Parse leniently: see <see cref="LenientPattern"/>; missing minor and patch are 0.</summary>
		internal static bool TryParseLenient(string version, out SemanticVersion result) => TryParse(version, LenientPattern, out result);

		static bool TryParse(string version, Regex pattern, out SemanticVersion result) {
			result = null;
			if (version == null) return false;
			var match = pattern.Match(version);
			if (!match.Success ||
				!TryParseComponent(match.Groups["major"], out var major) ||
				!TryParseComponent(match.Groups["minor"], out var minor) ||
				!TryParseComponent(match.Groups["patch"], out var patch))
				return false;
			var pre = match.Groups["pre"];
			var build = match.Groups["build"];
			// Numeric pre-release identifiers have no leading zeros in the strict form.
			if (pattern == StrictPattern && pre.Success &&
				pre.Value.Split('.').Any(id => id.Length > 1 && id[0] == '0' && id.All(IsDigit)))
				return false;
			result = new SemanticVersion(major, minor, patch, pre.Success ? pre.Value : null, build.Success ? build.Value : null);
			return true;
		}

		static bool TryParseComponent(Group group, out int value) {
			value = 0;
			return !group.Success || int.TryParse(group.Value, NumberStyles.None, CultureInfo.InvariantCulture, out value);
		}

		static bool IsDigit(char c) => c >= '0' && c <= '9';

		/// <summary>Compare by SemVer 2.0 precedence; build metadata does not count.</summary>
		public int CompareTo(SemanticVersion other) {
			if (other is null) return 1;
			var result = Major.CompareTo(other.Major);
			if (result == 0) result = Minor.CompareTo(other.Minor);
			if (result == 0) result = Patch.CompareTo(other.Patch);
			return result != 0 ? result : ComparePrerelease(Prerelease, other.Prerelease);
		}

		int IComparable.CompareTo(object obj) {
			if (obj is null) return 1;
			if (obj is SemanticVersion version) return CompareTo(version);
			throw new ArgumentException("The object is not a semantic version.", nameof(obj));
		}

		/// <summary>A release ranks above its pre-releases; identifiers compare left to right.</summary>
		static int ComparePrerelease(string left, string right) {
			if (left.Length == 0 || right.Length == 0)
				return right.Length.CompareTo(left.Length) == 0 ? 0 : left.Length == 0 ? 1 : -1;
			var leftIdentifiers = left.Split('.');
			var rightIdentifiers = right.Split('.');
			for (var i = 0; i < Math.Min(leftIdentifiers.Length, rightIdentifiers.Length); i++) {
				var result = CompareIdentifier(leftIdentifiers[i], rightIdentifiers[i]);
				if (result != 0) return result;
			}
			return leftIdentifiers.Length.CompareTo(rightIdentifiers.Length);
		}

		/// <summary>Numeric identifiers compare numerically and rank below alphanumeric ones, which compare in ASCII order.</summary>
		static int CompareIdentifier(string left, string right) {
			var leftNumeric = left.All(IsDigit);
			var rightNumeric = right.All(IsDigit);
			if (leftNumeric && rightNumeric) {
				left = left.TrimStart('0');
				right = right.TrimStart('0');
				var result = left.Length.CompareTo(right.Length);
				return result != 0 ? result : string.CompareOrdinal(left, right);
			}
			if (leftNumeric) return -1;
			if (rightNumeric) return 1;
			return Math.Sign(string.CompareOrdinal(left, right));
		}

		/// <summary>Equal when all parts, build metadata included, are equal.</summary>
		public bool Equals(SemanticVersion other) =>
			!(other is null) && CompareTo(other) == 0 && Prerelease == other.Prerelease && Build.ToString() == other.Build.ToString();

		/// <inheritdoc/>
		public override bool Equals(object obj) => Equals(obj as SemanticVersion);

		/// <inheritdoc/>
		public override int GetHashCode() => ToString().GetHashCode();

		/// <summary>The version in the SemVer 2.0 form, e.g. 1.2.3-beta.1+build.5.</summary>
		public override string ToString() =>
			string.Format(CultureInfo.InvariantCulture, "{0}.{1}.{2}", Major, Minor, Patch) +
			(Prerelease.Length > 0 ? "-" + Prerelease : string.Empty) +
			(Build.ToString() != null ? "+" + Build : string.Empty);

		/// <summary>Equality, see <see cref="Equals(SemanticVersion)"/>.</summary>
		public static bool operator ==(SemanticVersion left, SemanticVersion right) => left is null ? right is null : left.Equals(right);

		/// <summary>Inequality, see <see cref="Equals(SemanticVersion)"/>.</summary>
		public static bool operator !=(SemanticVersion left, SemanticVersion right) => !(left == right);

		/// <summary>Precedence: <c>null</c> ranks lowest.</summary>
		public static bool operator <(SemanticVersion left, SemanticVersion right) => Compare(left, right) < 0;

		/// <summary>Precedence: <c>null</c> ranks lowest.</summary>
		public static bool operator >(SemanticVersion left, SemanticVersion right) => Compare(left, right) > 0;

		/// <summary>Precedence: <c>null</c> ranks lowest.</summary>
		public static bool operator <=(SemanticVersion left, SemanticVersion right) => Compare(left, right) <= 0;

		/// <summary>Precedence: <c>null</c> ranks lowest.</summary>
		public static bool operator >=(SemanticVersion left, SemanticVersion right) => Compare(left, right) >= 0;

		static int Compare(SemanticVersion left, SemanticVersion right) =>
			left is null ? (right is null ? 0 : -1) : left.CompareTo(right);
	}

	/// <summary>The build metadata of a <see cref="SemanticVersion"/>.</summary>
	public sealed class BuildMetadata {
		readonly string _text;

		internal BuildMetadata(string text) {
			_text = string.IsNullOrEmpty(text) ? null : text;
		}

		/// <summary>The build identifiers joined by dots, or <c>null</c> when the version has no build metadata.</summary>
		public override string ToString() => _text;
	}
}
