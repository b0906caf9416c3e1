using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;

namespace Melbenex.TriaLink.Adapter.Pipes {

  /// <summary>
  /// Describes the pipes that a <see cref="PipeServer"/> offers for one Tria-Link: an asynchronous
  /// pipe carrying packets both ways and an isochronous pipe carrying publications to the client.
  /// </summary>
  sealed class PipeInfo {
    /// <summary>
    /// Every pipe name of a server starts with this prefix.
    /// </summary>
    internal const string Prefix = "Melbenex.TriaLink.";

    const string IsochronousSuffix = ".iso";

    PipeInfo(string pipeName, string site) {
      PipeName = pipeName;
      Site = site;
    }

    /// <summary>
    /// Gets the name of the asynchronous pipe.
    /// </summary>
    internal string PipeName { get; }

    /// <summary>
    /// Gets the name of the isochronous pipe.
    /// </summary>
    internal string IsochronousPipeName => PipeName + IsochronousSuffix;

    /// <summary>
    /// Gets a text naming the process and link the pipes lead to.
    /// </summary>
    internal string Site { get; }

    /// <summary>
    /// Creates the description of the pipes for a link served by this process.
    /// </summary>
    internal static PipeInfo ForServer(ITriaLink link) {
      var process = Process.GetCurrentProcess();
      var id = unchecked((uint)System.Runtime.CompilerServices.RuntimeHelpers.GetHashCode(link));
      var name = FormattableString.Invariant($"{Prefix}{process.Id}.{id:X8}");
      return new PipeInfo(name, FormattableString.Invariant($"{link.Name} of {process.ProcessName} ({process.Id})"));
    }

    /// <summary>
    /// Finds the pipes offered by the servers of other processes.
    /// </summary>
    internal static IEnumerable<PipeInfo> Detect() {
      string[] names;
      try {
        // Windows lists its named pipes as files of this folder. Where the folder cannot be
        // listed, no pipes are found.
        names = Directory.GetFiles(@"\\.\pipe\");
      }
      catch (Exception x) when (x is IOException || x is UnauthorizedAccessException || x is ArgumentException || x is NotSupportedException) {
        return Enumerable.Empty<PipeInfo>();
      }
      var ownPrefix = FormattableString.Invariant($"{Prefix}{Process.GetCurrentProcess().Id}.");
      return names
        .Select(Path.GetFileName)
        .Where(name => name != null && name.StartsWith(Prefix, StringComparison.Ordinal)
          && !name.EndsWith(IsochronousSuffix, StringComparison.Ordinal)
          && !name.StartsWith(ownPrefix, StringComparison.Ordinal))
        .Select(name => new PipeInfo(name, "Tria-Link of process " + name.Substring(Prefix.Length).Split('.')[0]))
        .ToArray();
    }
  }
}
