namespace Melbenex.Tam.Configuration.Resolving;

/// <summary>
/// Determines whether the resolve step involves a user interaction.
/// </summary>
public enum ResolveUserInteraction {
  /// <summary>No user dialog.</summary>
  No,
  /// <summary>Dialog enabled allowing handled settings as of <see cref="MatchException.IsCultural"/>.</summary>
  Yes,
  /// <summary>Dialog enabled doing no exceptions.</summary>
  Force
}
