namespace Melbenex;

using System;
using System.Threading;

/// <summary>
/// Defines a provider for cancelable progress.
/// You can think of this as a CancellationToken that can report progress
/// updates.Like cancellation it is cooperative.
/// </summary>
/// <typeparam name="T">The progress type.</typeparam>
public interface ICancelableProgress<T> : IProgress<T> {
  /// <summary>
  /// A cancellation token signaling whether the consumer requests
  /// the cancellation of the job.
  /// The token must not be linked to internally used tokens.
  /// This should be done in the consumer. This allows the consumer
  /// to cancel nested progress instances on the way back when processing
  /// child progress instances. 
  /// </summary>
  CancellationToken CancellationToken { get; }

  /// <summary>
  /// Creates another level and passes it to <paramref name="nestedAction"/>.
  /// </summary>
  /// <param name="nestedAction">Action passing the child progress 
  /// together with the reported progress.</param>
  /// <returns>A child progress object.</returns>
  ICancelableProgress<T> Nest(Action<ICancelableProgress<T>, T> nestedAction);

  /// <summary>
  /// Checks whether the current operation should be canceled.
  /// </summary>
  void ThrowIfCancellationRequested();
}
