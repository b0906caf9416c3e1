using System;
using System.Threading;

namespace Melbenex {
    /// <summary>Progress which additionally conveys a request to terminate the operation.</summary>
    /// <typeparam name="T">The kind of progress.</typeparam>
    public interface ICancelableProgress<T> : IProgress<T> {
        /// <summary>Gets the token signalling the requested termination of an operation.</summary>
        CancellationToken CancellationToken { get; }

        /// <summary>Creates a progress for a nested operation.</summary>
        /// <param name="nestedAction">Do this with the nested state.</param>
        ICancelableProgress<T> Nest(Action<ICancelableProgress<T>, T> nestedAction);

        /// <summary>Throws if the termination of the operation was requested.</summary>
        void ThrowIfCancellationRequested();
    }
}
