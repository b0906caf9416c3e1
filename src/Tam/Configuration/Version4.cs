using System;

namespace Melbenex.Configuration {
	/// <summary>
	/// Parses versions of one to four numeric components, as found in folder names and workspace files
	/// (e.g. "6" or "6.1.2.3").
	/// </summary>
	internal static class Version4 {
		/// <summary>
		/// Parses <paramref name="text"/>; missing minor components count as 0.
		/// </summary>
		/// <returns>Whether <paramref name="text"/> is such a version; <paramref name="version"/> is <see langword="null"/> otherwise.</returns>
		public static bool TryParse(string text, out Version version) {
			version = null;
			if (string.IsNullOrWhiteSpace(text)) {
				return false;
			}
			var parts = text.Trim().Split('.');
			if (parts.Length > 4) {
				return false;
			}
			var numbers = new int[4];
			for (var i = 0; i < parts.Length; i++) {
				if (!int.TryParse(parts[i], System.Globalization.NumberStyles.None, System.Globalization.CultureInfo.InvariantCulture, out numbers[i])) {
					return false;
				}
			}
			version = parts.Length <= 2 ? new Version(numbers[0], numbers[1])
				: parts.Length == 3 ? new Version(numbers[0], numbers[1], numbers[2])
				: new Version(numbers[0], numbers[1], numbers[2], numbers[3]);
			return true;
		}
	}
}
