using System;
using System.Linq;
using System.Numerics;
using Melbenex.Collections;
using Melbenex.TamMath;
using Vector = Melbenex.TamMath.Vector;

namespace Melbenex.Bode {
  /// <summary>
  /// Acquisition of multi input data for dynamic analysis.
  /// </summary>
  internal abstract class Acquisition : IDisposable {
    protected internal IBodeAxis Axis { get; }

    internal Acquisition(IBodeAxis axis) {
      Axis = axis ?? throw new ArgumentNullException(nameof(axis));
    }

    /// <summary>
    /// Equip the axis with a test signal.
    /// </summary>
    /// <param name="parameters">The parameters of the test signal.</param>
    /// <returns>The acquired frequency response for the stimulus.</returns>
    /// <exception cref="InvalidOperationException">More than one acquisition at a time.</exception>
    protected internal abstract Complex[] Acquire(TestSignalParameters parameters);

    /// <summary>
    /// Gets the most recent abstract signals stored for bode diagram plotting.
    /// </summary>
    /// <value>The most recent abstract signals.</value>
    internal abstract IAcquisitionSignals MostRecentSignals { get; }

    /// <summary>
    /// <para>Releases the resources used.</para>
    /// </summary>
    protected virtual void Dispose(bool disposing) {
    }

    public void Dispose() {
      Dispose(true);
      GC.SuppressFinalize(this);
    }

    /// <summary>
    /// Returns one complex ratio per configured frequency response, in the order of
    /// Axis.FrequencyResponses.
    /// </summary>
    protected Complex[] ComputeBodePoints(double frequency, double timeResolution) {
      // All measuring point buffers are assumed to have the length of buffer 0; the window is
      // built for that length.
      var bufferSize = MostRecentSignals.GetSignalBuffers(0).Length;

      var angle = Vector.LinearSpace(0, 2 * Math.PI, bufferSize);
      // Hann-shaped window of 1 - cos over one full period, peaking at 2 in the middle; the gain
      // cancels in the ratios below.
      var window = 1.0 - Vector.Cos(angle);

      var complexAmplitueds = Enumerable.Range(0, Axis.MeasuringPoints.Count)
          .Select(MostRecentSignals.GetSignalBuffers)
          .Select(signal => {
            Vector inputVector = signal;
            inputVector.Multiply(window);
            return inputVector.ComplexAmplitude(frequency, timeResolution);
          })
          .ToArray();

      // Dividing two amplitudes taken from the same window removes the window gain and the common
      // phase reference.
      var points =
        (from responseInfo in Axis.FrequencyResponses
         select complexAmplitueds[responseInfo.NumeratorIndex] / complexAmplitueds[responseInfo.DenominatorIndex])
        .ToArray();

      return points;
    }
  }

  static class BodeAxisExtensions {
    /// <summary>
    /// For each measuring point, finds the response whose denominator is the stimulus measuring
    /// point and whose numerator is that point, or a negative index if none exists.
    /// </summary>
    internal static int[] GetRelatedFrequencyResponseIndices(this IBodeAxis axis) {
      int[] indices =
        (from info in axis.MeasuringPoints
         select axis.FrequencyResponses.FirstIndexWhere(fr => fr.Denominator == axis.Stimulus.MeasuringPoint && fr.Numerator.Info == info)).ToArray();
      return indices;
    }
  }
}
