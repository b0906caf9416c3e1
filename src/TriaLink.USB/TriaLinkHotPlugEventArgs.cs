using System;

namespace Melbenex.TriaLink.Adapter {

  /// <summary>
  /// Tells which Tria-Link was found when an adapter discovers a host.
  /// </summary>
  internal sealed class TriaLinkHotPlugEventArgs : EventArgs {

    /// <param name="link">The discovered link.</param>
    public TriaLinkHotPlugEventArgs(ITriaLink link) {
      Link = link ?? throw new ArgumentNullException(nameof(link));
    }

    /// <summary>
    /// Gets the discovered link.
    /// </summary>
    public ITriaLink Link { get; }
  }
}
