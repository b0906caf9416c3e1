namespace Melbenex.Configuration;

/// <summary>
/// Interface for configuration objects.
/// </summary>
public interface IApplicableConfiguration {
  /// <summary>
  /// Gets the configuration target.
  /// </summary>
  object? Target { get; }

  /// <summary>
  /// Gets the version of the configuration target required by this configuration.
  /// </summary>
  string? ExpectedVersion { get; }

  /// <summary>
  /// Does post deserialization tasks.
  /// </summary>
  /// <param name="configurationFile">The configuration file path.</param>
  void DoPostDeserialization(string configurationFile);

  /// <summary>
  /// Matches the given <paramref name="configuredInstance"/> to the <see cref="Target"/> owned by this object.
  /// </summary>
  /// <param name="configuredInstance">The instance to match.</param>
  /// <returns>A object containing the result of the match.</returns>
  MatchResult Match(object configuredInstance);

  /// <summary>
  /// Applies a previously successful performed match to the target stored in the <see
  /// cref="Target"/> property.
  /// </summary>
  /// <param name="matchResult">The result of the match.</param>
  void Apply(MatchResult matchResult);
}
