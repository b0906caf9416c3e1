using System;
using System.IO;
using System.Text;

namespace Melbenex.IO {
  partial class FormattingStreamWriter {
    /// <summary>
    /// Initializes a writer to the file at <paramref name="path"/>, overwriting it, in UTF-8,
    /// formatting with <paramref name="formatProvider"/>.
    /// </summary>
    /// <param name="path">The file path.</param>
    /// <param name="formatProvider">The provider formatting the written values.</param>
    public FormattingStreamWriter(string path, IFormatProvider formatProvider)
      : base(path) {
      this.formatProvider = formatProvider;
    }

    /// <summary>
    /// Initializes a writer to <paramref name="stream"/> in the given encoding, formatting with
    /// <paramref name="formatProvider"/>.
    /// </summary>
    /// <param name="stream">The stream to write to.</param>
    /// <param name="encoding">The character encoding.</param>
    /// <param name="formatProvider">The provider formatting the written values.</param>
    public FormattingStreamWriter(Stream stream, Encoding encoding, IFormatProvider formatProvider)
      : base(stream, encoding) {
      this.formatProvider = formatProvider;
    }
  }
}
