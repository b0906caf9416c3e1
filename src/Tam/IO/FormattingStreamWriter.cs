using System;
using System.IO;

namespace Melbenex.IO {
  /// <summary>
  /// Writes characters to a stream in a particular encoding and
  /// uses the a format provider to convert objects to strings.
  /// </summary>
  public partial class FormattingStreamWriter : StreamWriter {

    private readonly IFormatProvider formatProvider;

    /// <summary>
    /// Gets an object that controls formatting.
    /// </summary>
    public override IFormatProvider FormatProvider {
      // Returns the provider given to this writer, not the base writer's default.
      get {
        return formatProvider;
      }
    }
  }
}
