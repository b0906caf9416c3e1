using System;
using System.Threading;

namespace Melbenex.Firmware {
    /// <summary>
    /// Progress of a firmware operation which also conveys a request to terminate it.
    /// </summary>
    public partial class FirmwareProgress : Progress<FirmwareProgressState>, ICancelableProgress<FirmwareProgressState> {
        /// <summary>Creates a progress that nobody listens to and that cannot be canceled.</summary>
        public FirmwareProgress() {
        }

        /// <summary>Creates a progress reporting to <paramref name="handler"/> and canceled by <paramref name="cancellationToken"/>.</summary>
        /// <param name="handler">Called with each reported state, on the synchronization context of the creating thread.</param>
        /// <param name="cancellationToken">Tells the operation to stop.</param>
        public FirmwareProgress(Action<FirmwareProgressState> handler, CancellationToken cancellationToken)
            : base(handler) {
            CancellationToken = cancellationToken;
        }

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
