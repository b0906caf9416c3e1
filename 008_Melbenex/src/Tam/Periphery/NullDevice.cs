namespace Melbenex.Tam.Periphery {
  /// <summary>
  /// A device that is just there to occupy the first device addresses.
  /// </summary>
  /// <remarks>
  /// Since device <see cref="Null"/> is not supposed to exist, this type
  /// is deliberately not public.
  /// </remarks>
  sealed class NullDevice : PeripheryDevice {
    /// <summary>
    /// Register of the placeholder device that only occupies the first device addresses.
    /// </summary>
    public PeripheryRegister Null { get; }
  } // NullDevice
} // Melbenex.Tam.Periphery
