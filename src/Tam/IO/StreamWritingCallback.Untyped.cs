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
    /// <param name="client">An object from a higher level about which the diagnostics data are dumped.</param>
    /// <param name="writer">The <see cref="StreamWriter"/> used to dump the diagnostics data.</param>
    [EditorBrowsable(EditorBrowsableState.Never)]
    [Obsolete("Use the FormattingStreamWriter.", false)]
    public delegate void StreamWritingCallback(object client, StreamWriter writer);
}
