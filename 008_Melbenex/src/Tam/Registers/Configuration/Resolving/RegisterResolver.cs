/*
 * Applies groups of register upgrade or downgrade instructions to a device configuration, in list
 * order, after recording the layout id the configuration had before.
 */
using System.Collections.ObjectModel;
using System.Diagnostics.CodeAnalysis;
using System.Security;
using Melbenex.Diagnostics;
using Melbenex.Tam.Configuration;
using Melbenex.Tam.Subscriptions;
using Melbenex.Tam.Topology;
using Melbenex.Tam.Modules;
using Melbenex.TriaLink;

namespace Melbenex.Tam.Registers.Configuration.Resolving {
  /// <summary>
  /// Represents a provider of upgrade or down grade instructions for a register set.
  /// </summary>
  public abstract partial class RegisterResolver : ReadOnlyCollection<RegisterUpdateGroup> {

    public uint PreviousRegisterLayoutId { get; private set; }

    public virtual void Resolve(TamDeviceConfiguration configuration) {
      // Captured before any group runs, so it holds the value from before the groups' updates.
      PreviousRegisterLayoutId = configuration.RegisterLayoutId;
      foreach (RegisterUpdateGroup group in Items)
        group.Resolve(configuration);
    }
  }
}
