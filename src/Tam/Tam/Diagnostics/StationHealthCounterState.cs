namespace Melbenex.Tam.Diagnostics;

/// <summary>
/// Represents the state of a diagnostics counter for a <see cref="TamStation"/>.
/// </summary>
///
/// <seealso cref="TamStation.ReadStationHealthCounterState"/>
public enum StationHealthCounterState {
  /// <summary>The counter is normal.</summary>
  Normal = 0,

  /// <summary>There were receive errors.</summary>
  Error = 1,

  /// <summary>The link was down.</summary>
  LinkDown = 2,

  /// <summary>The counter reached its maximum value.</summary>
  Saturated = 3,
}
