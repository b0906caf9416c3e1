namespace Melbenex.Tam;

/// <summary>
/// Selects how a motor torque limit engages in momentary torque limiting.
/// </summary>
public enum TorqueLimitMode {
  /// <summary>Momentary torque limiting off.</summary>
  Off,

  /// <summary>
  /// Limits the torque when it should cause the motor to increasingly deviate from the desired target position.
  /// </summary>
  MoveLimited
}
