/*
 * Models firmware release numbers in three encodings and converts them between a packed 32-bit
 * integer, text and comparable values. Create decodes an integer in a fixed order. It tries the
 * special DSP form first, a decimal release times ten plus a feature digit. Otherwise it picks the
 * semantic form when the low 24 bits exceed 2559, and the old-style single number if not. TryParse
 * sends text without a dot down the integer path and dotted text to the semantic parser. Each form
 * keeps its number in a System.Version and its feature set apart, and equality, hashing and
 * ordering look only at the Version.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace Melbenex.Firmware {
	/// <summary>
	/// A firmware release.
	/// </summary>
	abstract class FirmwareRelease : IFirmwareRelease, IEquatable<IFirmwareRelease>, IComparable<IFirmwareRelease>, IFormattable {
		/// <summary>
		/// Feature set ids take six bits, 24 through 29, of the packed integer, so they range from
		/// 0 to 63.
		/// </summary>
		const int FeatureSetIdSerializationMask = 0x3F;
		internal const int FeatureSetIdSerializationShift = 0x18;

		private static readonly char[] SemanticVersionSeparators = new[] { '.', '-', '+' };

		public static readonly IFirmwareRelease Default = new OldStyleFirmwareRelease(0);

		readonly Version _version;

		public abstract int Serialize();

		public abstract string ToString(string format, IFormatProvider formatProvider);

		protected FirmwareRelease(Version version, IFeatureSet featureSet) {
			_version = version;
			FeatureSet = featureSet;
		}

		[DisplayName("Feature set"),
		Description("Distinguishes firmware for the same hardware, but exposing different functionality. A lock symbol indicates that the device can only be updated with a firmware exposing the same feature set."), Melbenex.Configuration.NonAdvancedAttribute]
		public IFeatureSet FeatureSet { get; }

		/// <summary>
		/// Inverse of SerializeFeatureSet: the packed value 0x05010203 yields 5.
		/// </summary>
		static byte DeserializeFeatureSetId(int version) => (byte)((version >> FeatureSetIdSerializationShift) & FeatureSetIdSerializationMask);

		static int SerializeFeatureSet(IFeatureSet featureSet) => featureSet.Serialize() << FeatureSetIdSerializationShift;

		/// <summary>
		/// With format R, feature set text T renders as +T, the form TryParse reads back; other
		/// formats render it as " (T)", and an empty feature set text adds nothing.
		/// </summary>
		string FormatFeatureSet(string format, IFormatProvider formatProvider) {
			string result;
			var featureSetText = FeatureSet.ToString(format, formatProvider);
			if (featureSetText.Length > 0) {
				if (format == "R") {
					result = "+" + featureSetText;
				} else {
					result = " (" + featureSetText + ")";
				}
			} else {
				result = string.Empty;
			}
			return result;
		}

		protected FirmwareRelease(Version version, byte featureSetId) : this(version, new FeatureSetImpl(featureSetId)) { }

		/// <summary>
		/// The special DSP check must come first because its raw values, such as 10401, exceed 2559
		/// and would otherwise decode as semantic. Only the low 24 bits choose between semantic and
		/// old style, so feature set bits never push an old-style number into the semantic branch.
		/// </summary>
		public static IFirmwareRelease Create(int version) {
			IFirmwareRelease result;
			if (!SpecialDspFirmwareRelease.TryCreate(version, out result)) {
				if ((version & 0xFFFFFF) > OldStyleFirmwareRelease.MaxVersion) {
					result = new SemanticFirmwareRelease(version);
				} else {
					result = new OldStyleFirmwareRelease(version);
				}
			}

			return result;
		}

		/// <summary>
		/// Creates the release of a serialized <paramref name="version"/> of a firmware of <paramref name="family"/>.
		/// The serialization carries the feature set, so the family is not needed to decode it.
		/// </summary>
		public static IFirmwareRelease Create(int version, string family) => Create(version);

		/// <summary>
		/// Creates the release of a semantic <paramref name="version"/> of a firmware of <paramref name="family"/>.
		/// </summary>
		/// <exception cref="FormatException"><paramref name="version"/> cannot be expressed as a firmware release.</exception>
		public static IFirmwareRelease Create(McSherry.SemanticVersioning.SemanticVersion version, string family) {
			if (version == null) {
				throw new ArgumentNullException(nameof(version));
			}
			// Build metadata is dropped and the family is not used. Because the text is parsed
			// like input, a component above 255 or a prerelease other than proto, alpha or beta
			// makes this throw FormatException.
			var text = version.Major.ToString(System.Globalization.CultureInfo.InvariantCulture) + "." +
				version.Minor.ToString(System.Globalization.CultureInfo.InvariantCulture) + "." +
				version.Patch.ToString(System.Globalization.CultureInfo.InvariantCulture) +
				(version.Prerelease.Length > 0 ? "-" + version.Prerelease : string.Empty);
			if (!SemanticFirmwareRelease.TryParse(text, out var release)) {
				throw new FormatException("The version " + version + " is not a firmware release.");
			}
			return release;
		}

		/// <summary>
		/// Text without a dot is an integer, optionally followed by + and a feature set; for
		/// 1200+T, T's id is packed into bits 24 to 29 before Create decodes it. In that branch the
		/// out value comes from Create even when the number fails to parse (raw is then zero), so
		/// only the return value reports success.
		/// </summary>
		public static bool TryParse(string format, out IFirmwareRelease version) {
			if (format == null) {
				throw new ArgumentNullException(nameof(format));
			}

			bool parseSucceeded;
			if (!format.Contains(".")) {
				int raw;
				var tokens = format.Split('+');
				var number = tokens[0];
				parseSucceeded = int.TryParse(number, out raw);
				if (tokens.Length > 1) {
					raw |= SerializeFeatureSet(new FeatureSetImpl(tokens[1]));
				}
				version = Create(raw);
			} else {
				parseSucceeded = SemanticFirmwareRelease.TryParse(format, out version);
			}

			return parseSucceeded;
		}

		/// <summary>
		/// Two FirmwareRelease instances compare by Version, so semantic releases sort by major,
		/// minor, patch, then prerelease index. Any other IFirmwareRelease is compared by ordinal
		/// text, with null treated as an empty string.
		/// </summary>
		public int CompareTo(IFirmwareRelease other) {
			var otherRelease = other as FirmwareRelease;
			int result;
			if (ReferenceEquals(otherRelease, null)) {
				var thisText = ToString();
				var otherText = other?.ToString() ?? string.Empty;
				result = string.CompareOrdinal(thisText, otherText);
			} else {
				result = _version.CompareTo(otherRelease._version);
			}
			return result;
		}

		/// <summary>
		/// Feature sets are ignored, so releases that differ only in feature set are equal. For
		/// another implementation the decision is handed to that object's own Equals.
		/// </summary>
		public bool Equals(IFirmwareRelease other) {
			if (ReferenceEquals(other, null)) {
				return false;
			}

			var otherRelease = other as FirmwareRelease;
			bool result;
			if (ReferenceEquals(otherRelease, null)) {
				result = other.Equals((IFirmwareRelease)this);
			} else {
				result = _version == otherRelease._version;
			}
			return result;
		}

		/// <summary>
		/// Two nulls are equal; a null left side equals nothing else.
		/// </summary>
		public static bool operator ==(FirmwareRelease first, FirmwareRelease second) {
			if (ReferenceEquals(first, null)) {
				return ReferenceEquals(second, null);
			}
			return first.Equals((IFirmwareRelease)second);
		}

		public static bool operator !=(FirmwareRelease first, FirmwareRelease second) {
			if (ReferenceEquals(first, null)) {
				return !ReferenceEquals(second, null);
			}
			return !first.Equals((IFirmwareRelease)second);
		}

		public static bool operator >(FirmwareRelease first, FirmwareRelease second) {
			if (ReferenceEquals(first, null)) {
				return false;
			}
			return first.CompareTo(second) > 0;
		}

		/// <summary>
		/// Null sorts first: null &lt; x is true for any non-null x, null &gt; x is always false,
		/// and Compare returns -1 for a null first argument unless both are null.
		/// </summary>
		public static bool operator <(FirmwareRelease first, FirmwareRelease second) {
			if (ReferenceEquals(first, null)) {
				return !ReferenceEquals(second, null);
			}
			return first.CompareTo(second) < 0;
		}

		public static int Compare(FirmwareRelease first, FirmwareRelease second) {
			if (ReferenceEquals(first, null)) {
				return ReferenceEquals(second, null) ? 0 : -1;
			}
			return first.CompareTo(second);
		}

		/// <summary>
		/// Falls back to reference equality for objects that are not an IFirmwareRelease.
		/// </summary>
		public override bool Equals(object obj) => Equals(obj as IFirmwareRelease) || base.Equals(obj);

		/// <summary>
		/// Hashes only the Version, matching Equals, which also ignores the feature set.
		/// </summary>
		public sealed override int GetHashCode() => -930009502 + EqualityComparer<Version>.Default.GetHashCode(_version);

		public sealed override string ToString() => ToString(null, null);

		sealed class SemanticFirmwareRelease : FirmwareRelease {
			SemanticFirmwareRelease(Version version, IFeatureSet featureSet) : base(version, featureSet) { }

			/// <summary>
			/// Unpacks bits 16 to 23 as major, 8 to 15 as minor, 2 to 7 as patch and 0 to 1 as
			/// prerelease index. For example, 66063 (0x01020F) gives 1.2.3 with index 3, a full
			/// release.
			/// </summary>
			public SemanticFirmwareRelease(int version) : base(
				new Version(
					(version >> 0x10) & 0xFF,
					(version >> 0x08) & 0xFF,
					(version >> 0x02) & 0x3F,
					version & 0x03
				),
				DeserializeFeatureSetId(version)
			) { }

			/// <summary>
			/// The order matters. The index is stored as the Version's fourth part, so 1.2.3-beta
			/// (index 2) sorts before 1.2.3 (index 3), and every index must fit the two bits
			/// Serialize gives it.
			/// </summary>
			static readonly IList<string> Prereleases = new[] { "-proto", "-alpha", "-beta", string.Empty };
			static readonly int IndexOfRelease = Prereleases.IndexOf(string.Empty);

			/// <summary>
			/// Splits on dot, hyphen and plus and needs major, minor and patch, each from 0 to 255.
			/// With a hyphen, the fourth token must be a known prerelease and a fifth, if any, is
			/// the feature set, as in 1.2.3-beta+T; without one, the fourth token is the feature
			/// set, as in 1.2.3+T.
			/// </summary>
			public static bool TryParse(string format, out IFirmwareRelease version) {
				bool parseSucceeded;

				var tokens = format.Split(SemanticVersionSeparators);
				var tokenCount = tokens.Length;
				if (tokenCount < 3) {
					parseSucceeded = false;
					version = null;
				} else {
					byte major;
					byte minor;
					byte patch;
					try {
						major = byte.Parse(tokens[0]);
						minor = byte.Parse(tokens[1]);
						patch = byte.Parse(tokens[2]);
						parseSucceeded = true;
					} catch (FormatException) {
						parseSucceeded = false;
						major = 0;
						minor = 0;
						patch = 0;
					} catch (OverflowException) {
						parseSucceeded = false;
						major = 0;
						minor = 0;
						patch = 0;
					}
					int prerelease;
					FeatureSetImpl featureSet;
					if (tokenCount > 3) {
						int expectedFeatureSetIndex;
						if (format.IndexOf('-') > 0) {
							prerelease = GetPrereleaseId(tokens[3]);
							parseSucceeded &= prerelease >= 0;
							expectedFeatureSetIndex = tokenCount > 4 ? 4 : 0;
						} else {
							prerelease = IndexOfRelease;
							featureSet = FeatureSetImpl.Default;
							expectedFeatureSetIndex = 3;
						}

						if (expectedFeatureSetIndex > 0) {
							featureSet = new FeatureSetImpl(tokens[expectedFeatureSetIndex]);
						} else {
							featureSet = FeatureSetImpl.Default;
						}
					} else {
						prerelease = IndexOfRelease;
						featureSet = FeatureSetImpl.Default;
					}
					if (parseSucceeded) {
						version = new SemanticFirmwareRelease(new Version(major, minor, patch, prerelease), featureSet);
					} else {
						version = null;
					}
				}

				return parseSucceeded;
			}

			[Description("The identifier which increments in case of braking changes."), Melbenex.Configuration.NonAdvancedAttribute]
			public int Major {
				get { return _version.Major; }
			}

			[Description("The identifier which increments when new features are added."), Melbenex.Configuration.NonAdvancedAttribute]
			public int Minor {
				get { return _version.Minor; }
			}
			[Description("The identifier which increments when bugs are fixed."), Melbenex.Configuration.NonAdvancedAttribute]
			public int Patch {
				get { return _version.Build; }
			}

			[Description(
				"The identifier which reflects the maturity of the firmware.\r\n" +
				"Pre-release firmware shouldn't be used in a production environment.\r\n" +
				"proto indicates a prototype with limited functionality.\r\n" +
				"alpha indicates a release for early testing.\r\n" +
				"beta  indicates a release candidate."), Melbenex.Configuration.NonAdvancedAttribute]
			public string Prerelease {
				get {
					// Maps the stored index back through Prereleases and strips the hyphen, so a
					// full release gives an empty string.
					var result = Prereleases[_version.Revision];
					return result.Length <= 0 ? result : result.Substring(1);
				}
			}

			static int GetPrereleaseId(string prerelease) {
				// Prefixes the hyphen before the lookup, so names are matched without it; an
				// unknown name yields -1.
				return Prereleases.IndexOf(prerelease.Length == 0 ? prerelease : ("-" + prerelease));
			}

			/// <summary>
			/// Inverse of the int constructor plus the feature set bits: 1.2.3 as a full release
			/// with feature set id 0 gives 66063.
			/// </summary>
			public override int Serialize() {
				return (_version.Major << 0x10) | (_version.Minor << 0x08) | (_version.Build << 0x02) | _version.Revision | SerializeFeatureSet(FeatureSet);
			}

			public override string ToString(string format, IFormatProvider formatProvider) {
				// Prints three parts, such as 1.2.3-beta, then the feature set, so format R yields
				// text that TryParse accepts.
				return _version.ToString(3) + Prereleases[_version.Revision] + FormatFeatureSet(format, formatProvider);
			}
		}

		class OldStyleFirmwareRelease : FirmwareRelease {
			/// <summary>
			/// Largest number kept as old style; Create treats larger low-24-bit values as
			/// semantic.
			/// </summary>
			public const int MaxVersion = 2559;
			public const int SemVerMajorCode = int.MaxValue;

			protected OldStyleFirmwareRelease(Version version, IFeatureSet featureSet) : base(version, featureSet) { }

			[Description("The number which identifies the release."), Melbenex.Configuration.NonAdvancedAttribute]
			public int Version {
				get { return _version.Revision; }
			}

			public OldStyleFirmwareRelease(int version) : base(CreateVersion(version), DeserializeFeatureSetId(version)) { }

			/// <summary>
			/// The number sits in the Version's fourth part so that ordering follows it; the top
			/// byte is masked off because it carries the feature set.
			/// </summary>
			internal static Version CreateVersion(int version) => new Version(0, 0, 0, version & 0xFFFFFF);

			protected string FormatVersion(IFormatProvider formatProvider) {
				return _version.Revision.ToString(formatProvider);
			}

			public override int Serialize() {
				// Round-trips with the int constructor: the number goes in the low bits and the
				// feature set id in bits 24 to 29.
				return _version.Revision | SerializeFeatureSet(FeatureSet);
			}

			public override string ToString(string format, IFormatProvider formatProvider) {
				return FormatVersion(formatProvider) + FormatFeatureSet(format, formatProvider);
			}
		}

		sealed class SpecialDspFirmwareRelease : OldStyleFirmwareRelease {
			const int MinVersion = 1033;
			const int MaxVersion = 1047;

			/// <summary>
			/// Reuses the old-style layout: release 1040 with id 1 stores 1040 as the number and 1
			/// as the feature set id.
			/// </summary>
			SpecialDspFirmwareRelease(int release, int featureSetId) : base(release | (featureSetId << FeatureSetIdSerializationShift)) { }

			public SpecialDspFirmwareRelease(Version version, IFeatureSet featureSet) : base(version, featureSet) { }

			/// <summary>
			/// Accepts raw values whose decimal form is a release from 1033 to 1047 followed by a
			/// digit 1 or 2. 10401 gives release 1040 and feature 1; 10403 and 10501 are rejected.
			/// </summary>
			public static bool TryCreate(int raw, out IFirmwareRelease instance) {
				int remainder;
				var release = Math.DivRem(raw, 10, out remainder);
				var feature = (byte)remainder;
				var recognized = release >= MinVersion && release <= MaxVersion && feature >= 1 && feature <= 2;
				if (recognized) {
					instance = new SpecialDspFirmwareRelease(release, feature);
				} else {
					instance = null;
				}
				return recognized;
			}

			public override int Serialize() {
				// Inverse of TryCreate: the feature set's serialized value becomes the last
				// decimal digit, so release 1040 gives 10401 rather than the base class bit
				// layout.
				return _version.Revision * 10 + FeatureSet.Serialize();
			}

			public override string ToString(string format, IFormatProvider formatProvider) {
				// Format R joins the number and feature set directly; other formats put an
				// underscore between them.
				return FormatVersion(formatProvider) + (format == "R" ? string.Empty : "_") + FeatureSet;
			}
		}
	}
}
