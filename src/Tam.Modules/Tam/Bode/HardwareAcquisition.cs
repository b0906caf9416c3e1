/*
 * Runs one Bode measurement step on hardware for an axis. The constructor creates a test-signal
 * emitter, prepares the axis and creates an acquisition. Acquire sends the signal, waits for it to
 * settle, records data for the measurement duration, checks every acquired variable, keeps the
 * time-domain signals and computes Bode points at the test frequency. Dispose releases the
 * acquisition and emitter and then tidies the axis. Acquire throws once the object is disposed.
 */
namespace Melbenex.Tam.Bode {
  using System;
  using System.Globalization;
  using System.Linq;
  using System.Numerics;
  using System.IO;
  using Melbenex.Acquisitions;
  using Melbenex.Bode;
  using Melbenex.Diagnostics;
  using Melbenex.TamMath;

  /// <summary>
  /// Models a set of measurements
  /// where the emitted test signal and the measured connection signals are acquired on the hardware.
  /// </summary>
  internal sealed class HardwareAcquisition : Acquisition {

    readonly ITestSignalEmitter _emitter;
    readonly IAcquisition<IVariable<double>> _acquisition;

    IAcquisitionSignals _results;
    bool _disposed;

    /// <summary>
    /// Constructs a hardware acquisition.
    /// </summary>
    /// <param name="axis">
    ///   A Bode axis.
    /// </param>
    internal HardwareAcquisition(IBodeAxis axis) : base(axis) {
      _emitter = axis.CreateTestSignalEmitter();
      // The axis is prepared between creating the emitter and creating the acquisition, and
      // Dispose undoes it with Axis.Tidy.
      axis.Prepare();
      _acquisition = axis.CreateAcquisition();
    }

    /// <inheritdoc/>
    protected override void Dispose(bool disposing) {
      try {
        if (!_disposed) {
          // The flag is set before anything is released, so repeated Dispose calls release the
          // acquisition and emitter at most once; base.Dispose still runs each time through the
          // finally block.
          _disposed = true;
          if (disposing) {
            _acquisition.Dispose();
            _emitter.Dispose();
            try {
              // Tidy failures of these two exception types are logged and swallowed, so they never
              // escape from Dispose.
              Axis.Tidy();
            } catch (ObjectDisposedException) {
              Log.Complain("Failed to dispose acquisition.");
            } catch (BodeException e) {
              Log.Complain("Failed to dispose acquisition.", e);
            }
          }
        }
      } finally {
        base.Dispose(disposing);
      }
    }

    /// <inheritdoc/>
    internal override IAcquisitionSignals MostRecentSignals => _results;

    /// <inheritdoc/>
    protected internal override Complex[] Acquire(TestSignalParameters parameters) {
      if (_disposed) {
        throw new ObjectDisposedException(typeof(HardwareAcquisition).Name);
      }
      if (parameters == null) {
        throw new ArgumentNullException(nameof(parameters));
      }

      // Phase 1: send the test signal.
      try {
        _emitter.IssueCommand(parameters);
      } catch (BodeException e) {
        Axis.ThrowError("Test signal sending failed.", e);
      }

      // Phase 2: let the acquisition do its stuff.
      Axis.Sleep(parameters.SettleDuration);
      TimeSpan measurementDuration = parameters.MeasurementDuration;
      try {
        _acquisition.Acquire(measurementDuration);
      } catch (AcquisitionException e) {
        Axis.ThrowError("Failed to acquire data.", e);
      }

      // Phase 3: acquisition result checking.
      foreach (IVariable<double> variable in _acquisition) {
        if (!variable.IsRegular) {
          // The gap count is the segment count minus one, so a variable split into three segments
          // reports 2 gaps.
          Axis.ThrowError(string.Format(CultureInfo.InvariantCulture /* DiagnosticMessage */, "Acquired data of one of the registers contained {0} gaps.", variable.Segments.Count() - 1));
        } else if (variable.Count == 0) {
          Axis.ThrowError("No data acquired from one of the registers.");
        }
        TimeSpan acquiredDuration = variable.Duration();
        // Data that lasts longer than requested is accepted; only a shorter duration fails.
        if (acquiredDuration < measurementDuration) {
          Axis.ThrowError(string.Format(CultureInfo.InvariantCulture /* Diagnostic Message */, "Not enough data acquired. Expected {0}, but was {1}.", measurementDuration, acquiredDuration));
        }
      }
      Axis.ThrowError();

      // Phase 4: compute result.
      _results = new AcquisitionSignals((from v in _acquisition select v.ToArray()).ToArray());
      // The sampling time of the first variable is used for all signals.
      return ComputeBodePoints(parameters.Frequency, _acquisition[0].SamplingTime.TotalSeconds);
    }

    /// <summary>
    /// A set of time domain signals.
    /// </summary>
    sealed class AcquisitionSignals : IAcquisitionSignals {
      readonly double[][] _signals;
      public AcquisitionSignals(double[][] signals) {
        _signals = signals;
      }

      /// <inheritdoc/>
      public double[] GetSignalBuffers(int signalIndex) {
        if (signalIndex < 0 || signalIndex >= _signals.Length) {
          throw new ArgumentOutOfRangeException(nameof(signalIndex));
        }
        return _signals?[signalIndex].ToArray();
      }

      /// <inheritdoc/>
      public void Save(TextWriter writer, string customPrefix) {
        if (writer == null) {
          throw new ArgumentNullException(nameof(writer));
        }
        string customSeparator = CultureInfo.CurrentCulture.TextInfo.ListSeparator;
        try {
          // Rows follow the length of the first signal. Each row is the prefix followed by every
          // signal's value, each preceded by the culture's list separator: with prefix "p",
          // separator "," and two signals, a row reads "p,1,2".
          for (int i = 0; i < _signals[0].Length; i++) {
            writer.Write(customPrefix);
            for (int j = 0; j < _signals.Length; j++) {
              writer.Write("{0}{1}", customSeparator, _signals[j][i]);
            }
            writer.WriteLine();
          }
        } catch (ObjectDisposedException) { }
      }
    }
  }
}
