/*
 * Provides path helpers: a list of characters invalid in paths, including the wildcards, and a
 * random file path in the temp folder.
 */
namespace Melbenex.IO {
	using System.IO;

	static class PathUtils {
		static readonly char[] AllInvalidPathChars = (new string(Path.GetInvalidPathChars()) + "*?").ToCharArray();

		internal static char[] GetAllInvalidPathChars() {
			// Returns a clone so callers cannot change the shared static array.
			return (char[])AllInvalidPathChars.Clone();
		}

		internal static string GetTempPath(string extension) {
			// ChangeExtension replaces the random name's own extension with the given one.
			return Path.ChangeExtension(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName()), extension);
		}
	}
}
