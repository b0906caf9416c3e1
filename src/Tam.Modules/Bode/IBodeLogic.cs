using System;

namespace Melbenex.Bode {

  /// <summary>
  /// Defines the functions to perform a Bode measurement.
  /// </summary>
  public interface IBodeLogic : IDisposable {

    /// <summary>
    /// Occurs when one or more objects receive notification of the
    /// progress of an asynchronous Bode spectrum retrieval.
    /// </summary>
    event EventHandler<AcquisitionAvailableEventArgs> GetBodeSpectrumProgressChanged;

    /// <summary>
    /// Occurs when an asynchronous Bode spectrum retrieval operation
    /// completes.
    /// </summary>
    event EventHandler<BodeSpectrumCompletedEventArgs> GetBodeSpectrumCompleted;

    /// <summary>
    /// Gets a value indicating whether whether the Bode logic's worker
    /// thread is busy making a Bode acquisition.
    /// </summary>
    bool IsBusy { get; }

    /// <summary>
    /// Retrieves the Bode spectrum.
    /// </summary>
    /// <param name="axis">The axis to measure.</param>
    /// <param name="parameters">The measurements parameters.</param>
    /// <returns>The Bode spectrum.</returns>
    BodeSpectrum GetBodeSpectrum(IBodeAxis axis, BodeParameters parameters);

    /// <summary>
    /// Retrieves the Bode spectrum.
    /// </summary>
    /// <param name="axis">The axis to measure.</param>
    /// <param name="parameters">The measurements parameters.</param>
    void GetBodeSpectrumAsync(IBodeAxis axis, BodeParameters parameters);

    /// <summary>
    /// Cancels a Bode spectrum acquisition.
    /// </summary>
    void GetBodeSpectrumCancel();
  }
}
