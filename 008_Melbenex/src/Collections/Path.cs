using System;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.Globalization;
using System.Linq;
using System.Text;

namespace Melbenex.Collections {
  /// <summary>
  /// Represents a path produced by a <see cref="Rule{T}"/>.
  /// </summary>
  [DebuggerDisplay("{ToString()}")]
  internal sealed partial class Path<T> : ReadOnlyCollection<T> {

    /// <summary>
    /// Gets a value indicating whether this path is open.
    /// </summary>
    public bool IsOpen { get; private set; }

    /// <summary>
    /// Creates a string representation of this path, marking the element at <paramref name="indexToMark"/>.
    /// </summary>
    /// <param name="indexToMark">The index of the element to mark.</param>
    /// <returns>a string for user feedback</returns>
    public string ToString(int indexToMark) {
      // Example: items a b c with index 1 give "a >b c"; an index out of range marks nothing.
      var builder = new StringBuilder();
      for (int i = 0; i < Count; i++) {
        if (i > 0)
          builder.Append(' ');
        if (i == indexToMark)
          builder.Append('>');
        builder.Append(Convert.ToString(this[i], CultureInfo.InvariantCulture));
      }
      return builder.ToString();
    }

    public override string ToString() {
      return string.Join(" ", this.Select(t => Convert.ToString(t, CultureInfo.InvariantCulture)));
    }
  }
}
