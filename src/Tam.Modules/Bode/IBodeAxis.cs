using System;
using System.Collections.Generic;
using System.ComponentModel;
using Melbenex.Acquisitions;
using Melbenex.Bode.Configuration;

namespace Melbenex.Bode {

  /// <summary>
  /// Represents any axis able to be measured by the Bode logic.
  /// </summary>
  public interface IBodeAxis {

    /// <summary>
    /// Gets or sets the method used for the Bode measurement.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    MeasurementMethod MeasurementMethod { get; set; }

    /// <summary>
    /// Gets a list of available points to measure.
    /// </summary>
    IReadOnlyList<IVariableInfo> MeasuringPoints { get; }

    /// <summary>
    /// Gets a collection of transfer functions that cannot be measured.
    /// </summary>
    IReadOnlyList<FrequencyResponseInfo> FrequencyResponses { get; }

    /// <summary>
    /// Gets the stimulus information.
    /// </summary>
    StimulusInfo Stimulus { get; }

    /// <summary>
    /// Gets the sampling time.
    /// </summary>
    TimeSpan SamplingTime { get; }

    /// <summary>
    /// Gets the frame count resolution.
    /// </summary>
    UInt16 FrameCountResolution { get; }

    /// <summary>
    /// Gets the frame count period.
    /// </summary>
    Single FrameCountPeriod { get; }

    /// <summary>
    /// Gets the default parameters.
    /// </summary>
    BodeParameters DefaultParameters { get; }

    /// <summary>
    /// Gets the maximum parameters.
    /// </summary>
    BodeParameters MaximumParameters { get; }

    /// <summary>
    /// Gets the minimum parameters.
    /// </summary>
    BodeParameters MinimumParameters { get; }




    /// <summary>
    /// Gets the characteristics associated to the short measurement.
    /// </summary>
    /// <value>The characteristics associated to the short measurement.</value>
    Object ShortCharacteristics { get; }

    /// <summary>
    /// Gets the characteristics associated to the long measurement.
    /// </summary>
    /// <value>The characteristics associated to the long measurement.</value>
    Object LongCharacteristics { get; }

    /// <summary>
    /// Prepares the axis for a Bode measurement.
    /// </summary>
    void Prepare();

    /// <summary>
    /// Creates an acquisition configured as required.
    /// </summary>
    /// <returns>An acquisition configured as required.</returns>
    IAcquisition<IVariable<Double>> CreateAcquisition();

    /// <summary>
    /// Create the test signal emitter as required.
    /// </summary>
    /// <returns>The test signal emitter.</returns>
    ITestSignalEmitter CreateTestSignalEmitter();

    /// <summary>
    /// Throws a measurement failed exception.
    /// </summary>
    /// <param name="errorMessage">The error message.</param>
    /// <param name="innerException">The inner exception.</param>
    void ThrowError(String errorMessage = null, Exception innerException = null);

    /// <summary>
    /// Performs actions needed by hardware to finilize a measurement and inhibits the axis.
    /// </summary>
    void Tidy();

    /// <summary>
    /// Suspends the current thread for a number of milliseconds.
    /// </summary>
    /// <param name="timeSpan">The time span the thread shall be block.</param>
    void Sleep(TimeSpan timeSpan);

    /// <summary>
    /// Aborts the execution of any request pending.
    /// </summary>
    void AbortRequests();
  }
}
