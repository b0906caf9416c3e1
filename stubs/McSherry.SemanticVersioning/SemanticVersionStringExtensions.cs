// Stand-in for the outside library McSherry.SemanticVersioning: only the members this project calls.
// Written for this project from its callers.
using System;

namespace McSherry.SemanticVersioning {
	/// <summary>Lenient parsing of version strings.</summary>
	/// <remarks>
	/// Accepts surrounding blanks, a leading 'v', one to three numeric components (the missing ones are 0),
	/// leading zeros, and a trailing '-' (an empty pre-release), besides everything the strict form accepts.
	/// </remarks>
	public static class SemanticVersionStringExtensions {
		/// <summary>Try to parse a version leniently.</summary>
		/// <returns><c>true</c> if and only if <paramref name="version"/> was parsed.</returns>
		public static bool TryParseVersion(this string version, out SemanticVersion semanticVersion) =>
			SemanticVersion.TryParseLenient(version, out semanticVersion);

		/// <summary>Parse a version leniently.</summary>
		/// <exception cref="ArgumentNullException"><paramref name="version"/> is <c>null</c>.</exception>
		/// <exception cref="FormatException"><paramref name="version"/> is not a version.</exception>
		public static SemanticVersion ParseSemanticVersion(this string version) {
			if (version == null) throw new ArgumentNullException(nameof(version));
			if (!SemanticVersion.TryParseLenient(version, out var result))
				throw new FormatException($"\"{version}\" is not a semantic version.");
			return result;
		}
	}
}
