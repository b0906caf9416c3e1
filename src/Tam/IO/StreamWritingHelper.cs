using System;
using System.ComponentModel;
using System.Globalization;
using System.IO;

namespace Melbenex.IO {
  /// <summary>
  /// Provides functions to write formatted simple lines.
  /// </summary>
  [EditorBrowsable(EditorBrowsableState.Never)]
  [Obsolete("Use the FormattingStreamWriter.")]
  public static class StreamWritingHelper {
    /// <summary>
    /// Write data using the client as a callback target.
    /// </summary>
    /// <param name="client">
    /// The object passed to the <paramref name="writeCallback"/>.
    /// </param>
    /// <param name="writer">
    /// Write target.
    /// </param>
    /// <param name="writeCallback">
    /// Function to call for writing the specific parts.
    /// </param>
    /// <param name="formatProvider">
    /// Format provider for all locale dependend formatting.
    /// </param>
    [EditorBrowsable(EditorBrowsableState.Never)]
    [Obsolete("Use the FormattingStreamWriter.", true)]
    public static void Write(object client, StreamWriter writer, StreamWritingCallback writeCallback, CultureInfo formatProvider) {
    }

    /// <summary>
    /// Write data using the client as a callback target.
    /// </summary>
    /// <param name="client">
    /// The object passed to the <paramref name="writeCallback"/>.
    /// </param>
    /// <param name="writer">
    /// Write target.
    /// </param>
    /// <param name="writeCallback">
    /// Function to call for writing the specific parts.
    /// </param>
    /// <param name="formatProvider">
    /// Format provider for all locale dependend formatting.
    /// </param>
    [EditorBrowsable(EditorBrowsableState.Never)]
    [Obsolete("Use the FormattingStreamWriter.", true)]
    public static void Write<TClient>(TClient client, StreamWriter writer, StreamWritingCallback<TClient> writeCallback, CultureInfo formatProvider) {
    }
  }
}
