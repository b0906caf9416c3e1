using System;
using System.ComponentModel;

namespace Melbenex.Acquisitions {
    /// <summary>
    /// A restarter method that shall be called when an acquisition has
    /// either terminated or failed.
    /// </summary>
    /// <param name="failure">The reason the acquisition failed or <see langword="null"/> if it terminated gracefully.</param>
    /// <seealso cref="AcquisitionExtensions.AcquireAsync(IAcquisition, TimeSpan, AcquireContinuation)"/>
    [EditorBrowsable(EditorBrowsableState.Never), Obsolete("Use the AcquireFuture delegate instead.")]
    public delegate void AcquireContinuation(AcquisitionException failure);

    /// <summary>
    /// A restarter method that shall be called when an acquisition has
    /// either terminated or failed.
    /// </summary>
    /// <param name="hasMore">Specifices whether more data are available instantly.</param>
    /// <param name="failure">The reason the acquisition failed or <see langword="null"/> if it terminated gracefully.</param>
    /// <seealso cref="AcquisitionExtensions.AcquireAsync(IAcquisition, TimeSpan, AcquireFuture)"/>
    public delegate void AcquireFuture(bool hasMore, AcquisitionException failure);
}
