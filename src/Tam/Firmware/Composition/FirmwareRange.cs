using System;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text.RegularExpressions;

namespace Melbenex.Firmware.Composition {
	/// <summary>
	/// Describes firmware ranges provided by main as well as optional firmware units.
	/// </summary>
	public sealed class FirmwareRange : FirmwareBaseSpec {

		/// <summary>
		/// The pattern of the firmware file name.
		/// </summary>
		public static readonly Regex FileRegex = new Regex(FormattableString.Invariant(
			$"(?<{CaptureFirmwareType}>[^-]+)-HC(?<{CaptureHardwareCompatibility}>\\d+)-(?<{CaptureFirmwareRelease}>[0-9.]*[0-9](?:-({string.Join("|",
			SemanticVersionExtensions.Prereleases)}))?)(?:\\+(?<{CaptureFeatureSet}>[0-9a-zA-Z._]*[0-9a-zA-Z]))?(?<{CaptureIds}>(?:-[a-zA-Z]+[0-9]+)+)?[.]"),
			RegexOptions.Compiled);

		/// <summary>
		/// Evaluated as a base-constructor argument, so a null product support throws
		/// ArgumentNullException before its other members are read.
		/// </summary>
		private static string CheckedGetFirmwareType(ProductSupport productSupport)
			=> productSupport != null
			? productSupport.FirmwareType
			: throw new ArgumentNullException(nameof(productSupport));

		private FirmwareRange(string name, byte hardwareCompatibilityId, string firmwareReleaseRangeSpecifier, IFeatureSet featureSet)
			  : base(name, hardwareCompatibilityId, firmwareReleaseRangeSpecifier) {
			FeatureSet = featureSet;
		}

		private FirmwareRange(string name, byte hardwareCompatibilityId, FirmwareReleaseRange releaseRange, IFeatureSet featureSet)
			: base(name, hardwareCompatibilityId, releaseRange) {
			FeatureSet = featureSet;
		}

		internal FirmwareRange(ProductSupport productSupport, IFeatureSet featureSet)
			: base(
			  CheckedGetFirmwareType(productSupport),
			  productSupport.HardwareCompatibilityId,
			  productSupport.ReleaseRangeSpecifier
			) {
			// Unlike the private constructors, this one rejects a null feature set; use
			// FeatureSetImpl.UnknownFeatureSet to mean "any feature set".
			FeatureSet = featureSet ?? throw new ArgumentNullException(nameof(featureSet));
		}

		internal static FirmwareRange Create(FirmwareUnit productInfo, string name, byte hardwareCompatibility, IFeatureSet featureSet, FirmwareDatabase db)
			=> new FirmwareRange(productInfo.QuerySupport(name, hardwareCompatibility, db), featureSet);

		/// <summary>
		/// Creates a range for a <see cref="FirmwareUnit"/>.
		/// </summary>
		public static FirmwareRange Create(FirmwareUnit product, IFlashArea flashArea, FirmwareDatabase db) {

			if (product == null) throw new ArgumentNullException(nameof(product));
			if (flashArea == null) throw new ArgumentNullException(nameof(flashArea));

			var info = flashArea.FirmwareInfo;
			var flashAreaName = flashArea.FlashName;
			// A flash area that names its flash is resolved through the database alone; otherwise
			// the range comes from the firmware info it carries, including its feature set.
			return flashAreaName != null
				? Create(product, flashAreaName, db)
				: Create(product, info.Name, info.HardwareCompatibility, info.Release.FeatureSet, db);
		}

		/// <summary>
		/// Creates a range for a <see cref="FirmwareUnit"/>.
		/// </summary>
		public static FirmwareRange Create(FirmwareUnit productInfo, string flashArea, FirmwareDatabase db) {
			if (productInfo == null) throw new ArgumentNullException(nameof(productInfo));

			var support = productInfo.QuerySupport(flashArea, db);
			return new FirmwareRange(support, FeatureSetImpl.UnknownFeatureSet);
		}

		internal IFeatureSet FeatureSet { get; }

		/// <summary>
		/// An empty specifier gives an unbounded release range, so the result matches any release
		/// of this type and hardware compatibility.
		/// </summary>
		internal FirmwareRange ToUnspecific() => new FirmwareRange(Name, HardwareCompatibilityId, string.Empty, FeatureSetImpl.UnknownFeatureSet);

		internal FirmwareRange IgnoreFeatureSet() => new FirmwareRange(Name, HardwareCompatibilityId, ReleaseRange, FeatureSetImpl.UnknownFeatureSet);

		/// <summary>
		/// Every check must pass: type name, hardware compatibility, a release that parses and lies
		/// in range, and the feature set unless it is unknown.
		/// </summary>
		internal bool IsImplementedBy(string fileName) {
			var match = FileRegex.Match(fileName);
			return
				match.Success &&
				match.Groups[CaptureFirmwareType].Value == Name &&
				byte.Parse(match.Groups[CaptureHardwareCompatibility].Value, CultureInfo.InvariantCulture) == HardwareCompatibilityId &&
				SemanticVersionExtensions.TryParseBackwardsCompatible(match.Groups[CaptureFirmwareRelease].Value, out var version) &&
				ReleaseRange.IsSatisfiedBy(version) &&
				(FeatureSet == FeatureSetImpl.UnknownFeatureSet || FileFeatureSet(match) == FeatureSet.Name);
		}

		/// <summary>
		/// Only entries directly inside a "firmware" folder count; an entry at the root or in a
		/// nested folder never matches.
		/// </summary>
		internal bool Matches(ZipArchiveEntry entry) => Path.GetDirectoryName(entry.FullName) == "firmware" && IsImplementedBy(entry.Name);

		/// <summary>
		/// Returns a text representation of this object.
		/// </summary>
		public override string ToString() {
			var result = base.ToString();
			// An empty feature set name adds nothing, so the text stays the same as the base
			// representation.
			if (FeatureSet.Name.Length > 0) {
				result += ", feature set " + FeatureSet;
			}
			return result;
		}
	}

	/// <summary>
	/// A range specification for versions of a <see cref="FirmwareBaseSpec"/>.
	/// </summary>
	public sealed class FirmwareReleaseRange {

		private static readonly char[] s_comparisonChars = new char[] { '<', '=', '>' };
		private static readonly char[] s_splitChars = new char[] { ' ' };

		/// <summary>
		/// The minimal version.
		/// </summary>
		public static readonly McSherry.SemanticVersioning.SemanticVersion MinVersion = new McSherry.SemanticVersioning.SemanticVersion(0, 0);

		/// <summary>
		/// The maximal version.
		/// </summary>
		public readonly static McSherry.SemanticVersioning.SemanticVersion MaxVersion = new McSherry.SemanticVersioning.SemanticVersion(99, 99, 99);

		private static readonly string s_minVersionSpec = FormattableString.Invariant($">={MinVersion}");
		private static readonly string s_maxVersionSpec = FormattableString.Invariant($"<={MaxVersion}");

		internal FirmwareReleaseRange(string range) {
			// The bounds ">=0.0" and "<=99.99.99" add no restriction, so they are dropped along
			// with duplicate parts; if nothing else is left the range is unbounded.
			var parsedRange = string.Join(" ", range.Split(' ').Where(r => r != s_minVersionSpec && r != s_maxVersionSpec).Distinct());
			if (!string.IsNullOrWhiteSpace(parsedRange)) {
				// Left null for an unbounded range; IsSatisfiedBy checks IsUnbounded first, so it
				// never reaches the null range.
				_range = McSherry.SemanticVersioning.Ranges.VersionRange.Parse(parsedRange);
			}
			_text = ToBackwardsCompatibleRangeSpecifier(parsedRange);
		}
		readonly McSherry.SemanticVersioning.Ranges.VersionRange _range;
		readonly string _text;

		/// <summary>
		/// <c>True</c> if the range is fully open, meaning that the range is specified by an empty string.
		/// </summary>
		public bool IsUnbounded => _text.Length == 0;

		/// <summary>
		/// <c>True</c> if the range constitutes exactly one version (eg [1.2.3,1.2.3] or =1.2.3).
		/// </summary>
		public bool IsSpecific => !IsUnbounded && _text.IndexOf(' ') < 0 && _text.IndexOf('<') < 0 && _text.IndexOf('>') < 0;

		/// <summary>
		/// <c>True</c> if this specification is "no release is available".
		/// </summary>
		public bool IsEmpty => _text == ProductSupport.UnsupportedReleaseRangeSpecifier;

		/// <summary>
		/// Rewrites each version in a specifier to its backwards-compatible form, keeping the
		/// comparison prefix; a part whose version does not parse is kept as written.
		/// </summary>
		private static string ToBackwardsCompatibleRangeSpecifier(string specifier) {
			var parts = specifier.Split(s_splitChars, StringSplitOptions.RemoveEmptyEntries);
			return string.Join(" ",
				parts.Select(s => {
					// LastIndexOfAny returns -1 with no operator, so the index becomes 0 and the
					// whole part is read as the version.
					var comparisonIndex = s.LastIndexOfAny(s_comparisonChars) + 1;
					return McSherry.SemanticVersioning.SemanticVersion.TryParse(s.Substring(comparisonIndex), out var version)
						? s.Substring(0, comparisonIndex) + version.ToBackwardsCompatible()
						: s;
				}));
		}

		/// <summary>
		/// Returns <c>True</c> if this range satisfies the given version.
		/// </summary>
		public bool IsSatisfiedBy(McSherry.SemanticVersioning.SemanticVersion version)
			=> IsUnbounded
			|| IsSpecific && _range.SatisfiedBy(version)
			|| !IsSpecific && _range.SatisfiedBy(version);

		/// <summary>
		/// Returns a string representation of this object.
		/// </summary>
		public override string ToString() => _text;
	}
}
