namespace Melbenex.Tam;

/// <summary>
/// Enumerates the boot states of a <see cref="ITamDevice"/>.
/// </summary>
public enum BootState {
  /// <summary>The device is in reset state.</summary>
  Reset,

  /// <summary>The device is booting.</summary>
  Booting,

  /// <summary>The device has booted.</summary>
  Booted,
}
