using System.ComponentModel;

namespace Melbenex.Tam;

/// <summary>
/// Determines the execution type of a Tama virtual machine.
/// </summary>
public enum TamaVirtualMachineType {
  /// <summary>
  /// Asynchronously executed Tama virtual machine.
  /// </summary>
  [Description("Asynchronously executed Tama virtual machine.")]
  Asynchronous,

  /// <summary>
  /// Isochronously executed Tama virtual machine.
  /// </summary>
  [Description("Isochronously executed Tama virtual machine.")]
  Isochronous,
}
