/*
 * Lazily enumerates module info for every port across the organized port lists. Each entry is
 * tagged with the link index and the first backplane bit index reported by the port's manager.
 */
using Melbenex.Firmware;
using Melbenex.Tam.Resources;
using Melbenex.TriaLink;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;

namespace Melbenex.Tam.Modules {
  [SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling", Justification = "This is handled by files modularity.")]
  public sealed partial class ModuleManager {
    IEnumerable<TamModuleInfo> GetModuleInfos() {
      foreach (var list in OrganizedPorts)
        foreach (ITamModulePort module in list) {
          // Only adapters are allowed to have no manager, and they then get bit index 0. Other
          // ports dereference GetManager directly, so a null manager there throws when the
          // sequence is enumerated.
          if (module is TamAdapter) {
            // initializes the module manager, even in absence of a TAM link
            var manager = module.GetManager();
            if (manager == null)
              // can only see ESI or adapter
              yield return new TamModuleInfo(TamLinkIndex, module, 0);
            else
              yield return new TamModuleInfo(TamLinkIndex, module, manager.FirstBackplaneBitIndex);
          } else
            yield return new TamModuleInfo(TamLinkIndex, module, module.GetManager().FirstBackplaneBitIndex);
        }
    }
  }
}
