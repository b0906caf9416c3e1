using System;
using System.ComponentModel;
using System.IO;

namespace Melbenex.IO {
    /// <summary>
    /// Called when a <see cref="StreamWriter"/> has been provided to an object
    /// supporting dynamic serialization of diagnostics data.
    /// </summary>
    /// <remarks>
    /// This callback allows to perform an atomic operation where both conversions
    /// to string representations as also the actual writing operation is performed
    /// under the lock re the synchronization object being the same as the one
    /// of the provided writer being in charge of the actual writing operation.
    /// </remarks>
    /// <typeparam name="TClient">The type of client object to be typed for the sake of an extra-friendly implementation.</typeparam>
    /// <param name="client">An object from a higher level about which the diagnostics data are dumped.</param>
    /// <param name="writer">The <see cref="StreamWriter"/> used to dump the diagnostics data.</param>
    [EditorBrowsable(EditorBrowsableState.Never)]
    [Obsolete("Use the FormattingStreamWriter.", false)]
    public delegate void StreamWritingCallback<TClient>(TClient client, StreamWriter writer);
}
