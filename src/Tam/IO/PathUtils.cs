using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.IO;

namespace Melbenex.IO {
  /// <summary>
  /// Helper methods to handle paths.
  /// </summary>
  public static class PathUtils {
    /// <summary>
    /// The name that designates a parent directory.
    /// </summary>
    [SuppressMessage("Microsoft.Design", "CA1056:UriPropertiesShouldNotBeStrings", Justification = "We need a string, not a URL.")]
    public const string ParentDirectoryName = "..";


    /// <summary>
    /// Splits <paramref name="path"/> into an ordered list of path components.
    /// </summary>
    /// <param name="path">
    /// The absolute file system path.
    /// </param>
    /// <returns>
    /// An ordered list of the names of the path components.
    /// </returns>
    static IList<string> SplitPath(string path) {
      // Walks from the leaf to the root and then reverses it, so index 0 is the root; for example
      // C:\a\b gives "C:\", "a", "b".
      var result = new List<string>();
      var directoryInfo = new DirectoryInfo(path);

      while (directoryInfo != null) {
        result.Add(directoryInfo.Name);
        directoryInfo = directoryInfo.Parent;
      }

      result.Reverse();
      return result;
    }

    /// <summary>
    /// Computes the path of a file or directory relative
    /// to <paramref name="absoluteDirectory"/>.
    /// </summary>
    /// <param name="absolutePath">
    /// The absolute path we look for a relative representation.
    /// </param>
    /// <param name="absoluteDirectory">
    /// The absolute path to a directory.
    /// </param>
    /// <returns>
    /// The path of <paramref name="absolutePath"/>
    /// relative to <paramref name="absoluteDirectory"/>.
    /// If there is no common prefix of the two absolute
    /// paths, this is just <paramref name="absolutePath"/>.
    /// Otherwise, this path is built starting with the difference
    /// between <paramref name="absoluteDirectory"/> and the
    /// common prefix, followed by the difference between
    /// <paramref name="absolutePath"/> and the common prefix.
    /// </returns>
    /// <exception cref="System.ArgumentNullException">
    /// Either argument is <c>null</c>.
    /// </exception>
    /// <exception cref="System.ArgumentException">
    /// Either argument is a malformed path.
    /// </exception>
    /// <exception cref="System.Security.SecurityException">
    /// The caller does not have the required permission.
    /// </exception>
    /// <exception cref="System.ArgumentException">
    /// Either argument is an empty string, contains only white spaces,
    /// or one or more invalid characters.
    /// </exception>
    /// <exception cref="System.IO.PathTooLongException">
    /// Either argument contains a file-system object (directory
    /// or file) name that exceeds the system-defined maximum length.
    /// </exception>
    /// <exception cref="System.IO.DirectoryNotFoundException">
    /// Either argument is an invalid (for example, it is on an unmapped drive).
    /// </exception>
    public static string GetRelativePath(string absolutePath, string absoluteDirectory) {
      IList<string> path1Components = SplitPath(absoluteDirectory);
      var path2Components = SplitPath(absolutePath);
      var commonPrefix = 0;
      // Components are compared case-insensitively, so paths that differ only in case share a
      // prefix.
      for (var i = 0; i < Math.Min(path1Components.Count, path2Components.Count); i++) {
        if (!path1Components[i].Equals(path2Components[i], StringComparison.OrdinalIgnoreCase))
          break;

        commonPrefix++;
      }

      string result;
      // When the paths share no root, for example they are on different drives, no relative form
      // exists and the absolute path is returned.
      if (commonPrefix == 0)
        result = absolutePath;
      else {
        result = string.Empty;
        // Adds one ".." for each directory component beyond the prefix; for example C:\a\b\c
        // relative to C:\a\x gives ..\b\c.
        for (var i = commonPrefix; i < path1Components.Count; i++)
          result = Path.Combine(result, ParentDirectoryName);

        for (var i = commonPrefix; i < path2Components.Count; i++)
          result = Path.Combine(result, path2Components[i]);
      }

      return result;
    }

    /// <summary>
    /// Combines an absolute path with a relative one.
    /// </summary>
    /// <param name="absolutePath">
    /// The absolute path.
    /// </param>
    /// <param name="relativePath">
    /// The relative path.
    /// </param>
    /// <returns>
    /// A combination of <paramref name="absolutePath"/> and <paramref name="relativePath"/>.
    /// </returns>
    /// <exception cref="System.ArgumentNullException">
    /// Either argument is <c>null</c>.
    /// </exception>
    /// <exception cref="System.ArgumentException">
    /// Either argument is a malformed path.
    /// </exception>
    /// <exception cref="System.Security.SecurityException">
    /// The caller does not have the required permission.
    /// </exception>
    /// <exception cref="System.ArgumentException">
    /// Either argument is an empty string, contains only white spaces,
    /// or one or more invalid characters.
    /// </exception>
    /// <exception cref="System.IO.PathTooLongException">
    /// Either argument contains a file-system object (directory
    /// or file) name that exceeds the system-defined maximum length.
    /// </exception>
    /// <exception cref="System.IO.DirectoryNotFoundException">
    /// Either argument is an invalid (for example, it is on an unmapped drive).
    /// </exception>
    public static string Combine(string absolutePath, string relativePath) {
      // GetFullPath resolves any ".." segments that GetRelativePath produced.
      return Path.GetFullPath(Path.Combine(absolutePath, relativePath));
    }
  }
}
