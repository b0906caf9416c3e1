using System;
using System.Threading;

namespace Melbenex.Firmware {
    /// <summary>
    /// Progress of a firmware operation which also conveys a request to terminate it.
    /// </summary>
    public partial class FirmwareProgress : Progress<FirmwareProgressState>, ICancelableProgress<FirmwareProgressState> {
        /// <summary>Determine the requested termination of an operation.</summary>
        public CancellationToken CancellationToken { get; }

        /// <summary>
        /// Creates a new state of a hierarchically embedded download, which uses this instance as rendezvous.
        /// </summary>
        /// <param name="nestedAction">Do this with the nested state.</param>
        public virtual ICancelableProgress<FirmwareProgressState> Nest(Action<ICancelableProgress<FirmwareProgressState>, FirmwareProgressState> nestedAction) =>
            new FirmwareProgress(state => nestedAction(this, state), CancellationToken);

        /// <summary>Determine the requested termination of an operation.</summary>
        /// <exception cref="OperationCanceledException"><see cref="CancellationToken.IsCancellationRequested"/></exception>
        public void ThrowIfCancellationRequested() => CancellationToken.ThrowIfCancellationRequested();
    }
}
