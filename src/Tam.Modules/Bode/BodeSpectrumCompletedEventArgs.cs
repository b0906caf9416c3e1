using System;

namespace Melbenex.Bode {
  /// <summary>
  /// Contains information about the dynamic analysis spectrum of the closed loop calculated in the background.
  /// </summary>
  /// <seealso cref="BodeLogic.GetBodeSpectrumCompleted" />
  public class BodeSpectrumCompletedEventArgs : EventArgs {
    /// <summary>
    /// Null only when the operation was canceled; the constructor rejects a null spectrum for a
    /// completed run, so handlers may dereference it whenever Canceled is false.
    /// </summary>
    readonly bool _canceled;
    readonly BodeSpectrum _spectrum;

    /// <summary>
    /// Initializes a new instance of the <see cref="BodeSpectrumCompletedEventArgs"/> class.
    /// </summary>
    /// <param name="canceled">If set to <see langword="true"/>, the operation was canceled.</param>
    /// <param name="spectrum">The final computed Bode diagram; must not be <see langword="null"/> unless <paramref name="canceled"/> if <see langword="true"/>.</param>
    /// <exception cref="ArgumentNullException">if <paramref name="spectrum"/> is <see langword="null"/> and <paramref name="canceled"/> is set to <see langword="false"/>.</exception>
    public BodeSpectrumCompletedEventArgs(bool canceled, BodeSpectrum spectrum) {
      // Cancellation and failure paths raise completion with no spectrum, so null is allowed only
      // together with canceled.
      if (!canceled && spectrum == null) throw new ArgumentNullException(nameof(spectrum));
      _canceled = canceled;
      _spectrum = spectrum;
    }

    /// <summary>
    /// Gets a value indicating whether the operation was canceled.
    /// </summary>
    /// <value><c>true</c> if canceled; otherwise, <c>false</c>.</value>
    public bool Canceled { get { return _canceled; } }

    /// <summary>
    /// Gets the bode spectrum info.
    /// </summary>
    /// <value>The bode spectrum info.</value>
    public BodeSpectrum Spectrum { get { return _spectrum; } }
  }
}
