using System.Drawing;

namespace Melbenex.Tam;

/// <summary>
/// Enumerates the node types that have an image.
/// </summary>
/// <remarks>
/// Don't reuse different objects for the same image. This affects the <see cref="Image"/> conversion operator!
/// </remarks>
/// <seealso cref="ITamNode.PredefinedImage"/>
public enum TamNodeImage {
  /// <summary>The node has not defined a predefined image.</summary>
  None,
  /// <summary>Indicates <see cref="ITamTopology"/>.</summary>
  TamTopology,
  /// <summary>Indicates <see cref="TamSystem"/>.</summary>
  TamSystem,
  /// <summary>Indicates <see cref="TamAdapter"/>.</summary>
  TamAdapter,
  /// <summary>Indicates a USB adapter.
  /// <para>The actual image depends on the platform.</para></summary>
  TamUsbAdapter,
  /// <summary>Indicates <see cref="TamLink"/>.</summary>
  TamLink,
  /// <summary>Indicates <see cref="TamStation"/>.</summary>
  TamStation,
  /// <summary>Indicates an <see cref="ITamDevice"/>.</summary>
  TamDevice,
  /// <summary>Indicates an <see cref="ITamDrive"/>.</summary>
  TamDrive,
  /// <summary>Indicates a double drive.</summary>
  TamDoubleDrive,
  /// <summary>Indicates a monitor device.</summary>
  TamMonitorDevice,
  /// <summary>Indicates <see cref="RegisterComposite"/>.</summary>
  RegisterComposite,
  /// <summary>Indicates <see cref="RegisterComponentArray{TComponent}"/>.</summary>
  RegisterComponentArray,
  /// <summary>Indicates <see cref="TamRegister"/>.</summary>
  TamRegister,
  /// <summary>Indicates <see cref="TamArray"/>.</summary>
  TamArray,
  /// <summary>Indicates <see cref="Tama"/>.</summary>
  Tama,
  /// <summary>Indicates <see cref="TamaFile"/>.</summary>
  TamaFile,
  /// <summary>Indicates <see cref="Modules.TamModule"/>.</summary>
  TamModule,
  /// <summary>Indicates <see cref="Modules.IModuleComponent"/>.</summary>
  ModuleComponent,
  /// <summary>Indicates <see cref="TamLinkObserver"/>.</summary>
  TamLinkObserver,
  /// <summary>Indicates <see cref="RotaryEncoder"/>.</summary>
  RotaryEncoder,
  /// <summary>Indicates <see cref="InputOutput"/>.</summary>
  InputOutput,
  /// <summary>Indicates <see cref="TamNetworkAdapter"/>.</summary>
  TamNetworkAdapter,
  /// <summary>Indicates <see cref="TamSerialAdapter"/>.</summary>
  TamSerialAdapter
}
