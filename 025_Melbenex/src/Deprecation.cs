#pragma warning disable CA1067 // custom equality
#pragma warning disable CA1034 // nested classes
namespace Melbenex;

using Melbenex.Collections;
using Melbenex.Firmware;
using Melbenex.Firmware.Composition;

/// <summary>
/// Deprecation messages.
/// </summary>
static class Deprecation {
  /// <summary>
  /// Common beginning of deprecation messages.
  /// </summary>
  public const string Prolog = "This function is now obsolete. ";
}
