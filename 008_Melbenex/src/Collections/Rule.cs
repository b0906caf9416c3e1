using System;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using Melbenex.Collections;
using Melbenex.Diagnostics;

namespace Melbenex.Collections {
  /// <summary>
  /// Represents combination rule that produces a collection of paths.
  /// </summary>
  [DebuggerDisplay("{Selector} Count = {Count}")]
  [SuppressMessage("Microsoft.Naming", "CA1710:IdentifiersShouldHaveCorrectSuffix", Justification="This is not a collection.")]
  internal sealed partial class Rule<T> : ReadOnlyCollection<Path<T>> {

    /// <param name="selector">A path feeding tag that states what to later filter for. May not be <c>null</c>.</param>
    /// <param name="rules">The terms of the combination. May not be <c>null</c>.</param>
    /// <exception cref="ArgumentNullException"><paramref name="selector"/> is <c>null</c>.</exception>
    /// <exception cref="ArgumentNullException"><paramref name="rules"/> is <c>null</c>.</exception>
    /// <exception cref="ArgumentNullException"><paramref name="rules"/> contains <c>null</c>.</exception>
    public static Rule<T> FromCombination(object selector, params Rule<T>[] rules) {
      // The rules are combined first, and then the selector is prepended to the result.
      return rules.Combine().PrependSelector(selector);
    }

    public object Selector { get; private set; }

    public bool TreatErrorsAsTermination { get; private set; }
  }
}
