using System;
using System.IO;

namespace Melbenex.IO {
	internal static class PathTools {

		/// <summary>
		/// Adds the wildcards '*' and '?', which GetInvalidPathChars does not return.
		/// </summary>
		static readonly char[] AllInvalidPathChars =
			(new string(Path.GetInvalidPathChars()) + @"*?" as string).ToCharArray();

		static readonly char[] DirectorySeparatorChars
			= new[] { Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar };

		static string CanonicalizePath(string path) {
			// Trailing separators are removed so "C:\dir\" and "C:\dir" compare equal. Relative
			// paths resolve against the current directory.
			return Path.GetFullPath(path).TrimEnd(DirectorySeparatorChars);
		}

		/// <summary>
		/// Returns a copy of all characters considered to be illegal in paths.
		/// </summary>
		/// <returns></returns>
		internal static char[] GetAllInvalidPathChars() {
			// The array is cloned so callers cannot change the shared one.
			return (char[])AllInvalidPathChars.Clone();
		}

		/// <summary>
		/// Returns a temporary path with given extension.
		/// </summary>
		/// <param name="extension"></param>
		/// <returns></returns>
		internal static string GetTempPath(string extension) {
			// ChangeExtension replaces the random name's own extension. No file is created.
			return Path.ChangeExtension(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName()), extension);
		}

		/// <summary>
		/// Returns a value indicating whether two file paths are similar in a case insensitive, normalized manner.
		/// </summary>
		public static bool ArePathsEqual(string firstPath, string secondPath) {
			return string.Compare(CanonicalizePath(firstPath), CanonicalizePath(secondPath), StringComparison.OrdinalIgnoreCase) == 0;
		}
	}
}
