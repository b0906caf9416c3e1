/*
 * Small path helpers: a fresh copy of the invalid path characters plus the * and ? wildcards, a
 * random file path in the temp folder with a chosen extension, and path equality that resolves
 * both paths to full form before comparing them.
 */
using System;
using System.IO;

namespace Melbenex.IO
{
    static class PathTools
    {
        static readonly char[] AllInvalidPathChars = (new string(Path.GetInvalidPathChars()) + "*?").ToCharArray();

        static readonly char[] DirectorySeparatorChars = { Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar };

        static string CanonicalizePath(string path)
        {
            return Path.GetFullPath(path).TrimEnd(DirectorySeparatorChars);
        }

        internal static char[] GetAllInvalidPathChars()
        {
            return (char[])AllInvalidPathChars.Clone();
        }

        internal static string GetTempPath(string extension)
        {
            return Path.ChangeExtension(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName()), extension);
        }
        public static bool ArePathsEqual(string firstPath, string secondPath)
        {
            // Trailing separators and case are ignored, so C:\Data\ equals c:\data.
            return 0 == string.Compare(CanonicalizePath(firstPath), CanonicalizePath(secondPath), StringComparison.OrdinalIgnoreCase);
        }
    }
}
