using System;
using Melbenex.TriaLink;

namespace Melbenex.Bode {
  /// <summary>
  /// Stimulus parameters.
  /// </summary>
  public class TestSignalParameters {

    /// <summary>
    /// Initializes a new instance of the <see cref="TestSignalParameters" /> class.
    /// </summary>
    /// <param name="frequency">The frequency.</param>
    /// <param name="amplitude">The amplitude.</param>
    /// <param name="amplitudeIsRamping">if set to <see langword="true" /> ramp the amplitude up.</param>
    /// <param name="frameSize">Size of the frame in seconds.</param>
    /// <param name="waitTime">The wait time in seconds.</param>
    public TestSignalParameters(double frequency, double amplitude, bool amplitudeIsRamping, TimeSpan frameSize, TimeSpan waitTime)
      : this(frequency, amplitude, amplitudeIsRamping ? frameSize + waitTime : frameSize, waitTime) {
      // A ramped amplitude needs two wait times to settle, and the frame passed to the other
      // constructor is extended by one wait time to cover the ramp.
      SettleDuration = amplitudeIsRamping ? (waitTime + waitTime) : waitTime;
      MeasurementDuration = frameSize;
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="TestSignalParameters" /> class.
    /// </summary>
    /// <param name="frequency">The frequency in Hertz.</param>
    /// <param name="waitTime">The waited amount time in seconds after the start of sending this request.</param>
    /// <param name="amplitude">The amplitude.</param>
    /// <param name="frameSize">Size of the frame in seconds.</param>
    public TestSignalParameters(double frequency, double amplitude, TimeSpan frameSize, TimeSpan waitTime) {
      Frequency = frequency;
      Amplitude = amplitude;
      FrameSize = frameSize;
      WaitTime = waitTime;

      // Without ramping the signal settles for exactly one wait time before the frame is measured.
      SettleDuration = waitTime;
      MeasurementDuration = frameSize;
    }

    /// <summary>
    /// Gets the frequency.
    /// </summary>
    /// <value>The frequency.</value>
    public double Frequency { get; }

    /// <summary>
    /// Gets the amplitude of the test signal. If amplitude ramping was done this may differ from the actually measured amplitude.
    /// </summary>
    /// <value>The amplitude.</value>
    /// <remarks> To get the exact amplitude, you need to call the method <see cref="BodeSpectrum.GetFrequencyResponse"/> first.</remarks>
    public double Amplitude { get; private set; }


    /// <summary>
    /// Gets the duration.
    /// </summary>
    /// <value>The duration.</value>
    public TimeSpan SettleDuration { get; }

    /// <summary>
    /// Gets the duration of the measurement.
    /// </summary>
    /// <value>The measurement duration.</value>
    public TimeSpan MeasurementDuration { get; }

    /// <summary>
    /// Gets the size of the frame in seconds.
    /// </summary>
    /// <value>Size of the frame in seconds.</value>
    public TimeSpan FrameSize { get; }

    /// <summary>
    /// Gets the wait time.
    /// </summary>
    /// <value>The wait time.</value>
    public TimeSpan WaitTime { get; }
  }
}
