using System;
using System.ComponentModel;
using System.IO;

namespace Melbenex.IO;

/// <summary>
/// Represents a callback by which a client writes to a <see cref="StreamWriter"/>.
/// </summary>
/// <typeparam name="TClient">The type of the client.</typeparam>
/// <param name="client">The custom client by which is writing performed.</param>
/// <param name="writer">The actual stream writer.</param>
[Obsolete("Use the FormattingStreamWriter.")]
[EditorBrowsable(EditorBrowsableState.Never)]
public delegate void StreamWritingCallback<TClient>(TClient client, StreamWriter writer);
