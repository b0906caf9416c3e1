#nullable disable
namespace Melbenex.Firmware.Composition;

using System.ComponentModel;

/// <summary>
/// Defines from which sources a definition gets it's actual module versions.
/// </summary>
public enum DefinitionMode {
  /// <summary>
  /// From actual release folder.
  /// </summary>
  [Description("actual release folder")]
  Actual,
  /// <summary>
  /// From database.
  /// </summary>
  [Description("database")]
  Specified
}
