using System.Collections.ObjectModel;
using Melbenex.Diagnostics;
using Melbenex.Tam.Configuration;
using Melbenex.Tam.Subscriptions;
using Melbenex.TriaLink;

namespace Melbenex.Tam.Registers.Configuration.Resolving {
  /// <summary>
  /// Represents a group of updates for a given firmware version.
  /// </summary>
  public sealed partial class RegisterUpdateGroup : ReadOnlyCollection<RegisterUpdate> {
    /// <summary>
    /// Resolves the updates to the suitable values for the given configuration.
    /// </summary>
    /// <param name="configuration">The configuration used to resolve updates.</param>
    internal void Resolve(RegisterCompositeConfiguration configuration) {
      // Updates are resolved in list order.
      foreach (var i in Items)
        i.Resolve(configuration);
    }

    public string Title { get; internal set; }

    public string Description { get; internal set; }
  }
}
