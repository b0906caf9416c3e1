using System;
using System.IO;

namespace Melbenex.IO {

	/// <summary>
	/// Provides tools for existing path strings.
	/// </summary>
	internal static class PathTools {

		/// <summary>
		/// Returns a randomly named file path in the temporary directory, with its extension changed to extension.
		/// </summary>
		/// <param name="extension">The extension to give the random file name.</param>
		/// <returns>A random path in the temporary directory with the given extension.</returns>
		internal static string GetTempPath(string extension) =>
			Path.ChangeExtension(
				Path.Combine(
					Path.GetTempPath(),
					Path.GetRandomFileName()),
				extension);

		/// <summary>
		/// This method allows to check if two paths are case insensitive equal or not. 
		/// </summary>
		public static bool ArePathsEqual(string firstPath, string secondPath) =>
			string.Compare(
				CanonicalizePath(firstPath),
				CanonicalizePath(secondPath),
				StringComparison.OrdinalIgnoreCase) == 0;

		/// <summary>
		/// Full paths with trailing separators removed, so "C:\data\" and "C:\data" compare equal;
		/// relative paths resolve against the current directory.
		/// </summary>
		static string CanonicalizePath(string path) => 
			Path.GetFullPath(path).TrimEnd(DirectorySeparatorChars);

		/// <summary>
		/// Returns a copy so callers cannot alter the shared array.
		/// </summary>
		internal static char[] GetAllInvalidPathChars() => (char[])(AllInvalidPathChars.Clone());

		/// <summary>
		/// Adds the wildcard characters '*' and '?' to the platform's invalid path characters.
		/// </summary>
		private static readonly char[] AllInvalidPathChars = (new string(Path.GetInvalidPathChars()) + "*?").ToCharArray();

		/// <summary>
		/// Both separators are trimmed, so a path ending in either form canonicalizes the same way.
		/// </summary>
		private static readonly char[] DirectorySeparatorChars = {
			Path.DirectorySeparatorChar,
			Path.AltDirectorySeparatorChar
		};

	}

}
