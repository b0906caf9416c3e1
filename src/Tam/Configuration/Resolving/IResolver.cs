using System.Collections;

namespace Melbenex.Configuration.Resolving;

/// <summary>
/// Defines operations to resolve configuration mismatches of type <see cref="MismatchKind.Mismatch"/>.
/// </summary>
public interface IResolver {
  /// <summary>
  /// Codes this resolver handles; non-generic, so elements may be of any type.
  /// </summary>
  IEnumerable SupportedCodes { get; }

  bool Resolve(MatchException mismatch);
}
