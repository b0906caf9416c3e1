namespace Melbenex.Tam.Registers {
  /// <summary>
  /// Texts shown by the register value converters.
  /// </summary>
  internal static class Strings {
    /// <summary>Shown for a MAC address without octets.</summary>
    internal const string MacAddressIsNull = "(no MAC address)";
  }
}
