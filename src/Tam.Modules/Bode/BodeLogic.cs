/*
 * Measures a Bode spectrum by stepping a sine stimulus through parameters.FrequencySteps
 * frequencies, with one acquisition per step. It auto-ranges the stimulus amplitude so the
 * measured signals stay in a window below their configured maxima. GetBodeSpectrum runs the sweep
 * as a blocking call. GetBodeSpectrumAsync runs the same call on a delegate worker and posts
 * progress and completion events to the caller's SynchronizationContext when one was captured. A
 * State field coordinates the sweep, GetBodeSpectrumCancel and Dispose: a cancel sets
 * CancelRequested, and Dispose waits on an event that GetBodeSpectrum sets when it returns.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using System.Globalization;
using System.Threading;
using Melbenex.Diagnostics;
using Melbenex.Tam.Modules.Properties;
using Melbenex.Telemetry;

namespace Melbenex.Bode {
  /// <summary>
  /// Provides dynamic analysis functionality.
  /// </summary>
  public sealed class BodeLogic : Component, IBodeLogic {
    /// <summary>
    /// Upper bound on how long Dispose waits for a running sweep to return after cancelling it.
    /// </summary>
    public static readonly TimeSpan DISPOSE_TIMEOUT = new TimeSpan(0, 0, 10);
    /// <summary>
    /// Number of consecutive recoverable acquisition failures after which the sweep gives up.
    /// </summary>
    public const uint RETRY_LIMIT = 8;
    /// <summary>
    /// SCALE is the amplitude ratio of one auto-range step and DYNAMIC_RANGE is the ratio of the
    /// largest to the smallest stimulus amplitude; together they fix how many steps lie below
    /// DefaultValue.
    /// </summary>
    public const double SCALE = 1.3;
    public const int DYNAMIC_RANGE = 1000;

    /// <summary>
    /// Starts unsignaled, is reset when a sweep starts and is set in GetBodeSpectrum's finally, so
    /// Dispose can block until a running sweep has left.
    /// </summary>
    readonly AutoResetEvent _readyToDisposeSignal = new AutoResetEvent(false);

    /// <summary>
    /// A sweep starts in RampingUp, moves between RampingUp, Busy and RampingDown while
    /// auto-ranging, and ends in Idle; CancelRequested, UnrecoverableError and Disposed stop the
    /// loop.
    /// </summary>
    enum State {
      Idle, Busy, RampingDown, RampingUp, CancelRequested, UnrecoverableError, Disposed
    }

    State _state;
    readonly object _stateLock = new object();

    /// <summary>
    /// Captured by GetBodeSpectrumAsync and cleared when the async call completes; while it is set,
    /// events are posted to it rather than raised on the worker thread.
    /// </summary>
    SynchronizationContext _clientContext;
    SendOrPostCallback _onProgressReportDelegate;
    SendOrPostCallback _onCompletedDelegate;

    IBodeAxis _currentAxis;

    IContainer _components;

    /// <summary>
    /// Initializes a new instance of the <see cref="BodeLogic"/> class.
    /// </summary>
    public BodeLogic() {
      InitializeComponent();
      InitializeDelegates();
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="BodeLogic"/> class.
    /// </summary>
    /// <param name="container">The container of the new instance.</param>
    public BodeLogic(IContainer container) {
      if (container == null)
        throw new ArgumentNullException(nameof(container));

      container.Add(this);

      InitializeComponent();
      InitializeDelegates();
    }

    void InitializeComponent() {
      _components = new Container();
    }

    void InitializeDelegates() {
      _onCompletedDelegate = OnGetBodeSpectrumCompleted;
      _onProgressReportDelegate = OnGetBodeSpectrumProgressChanged;
    }

    BodeSpectrum GetBodeSpectrumInternal(IBodeAxis axis, BodeParameters parameters) {
      if (axis == null) throw new ArgumentNullException(nameof(axis));
      if (parameters == null) throw new ArgumentNullException(nameof(parameters));

      // Number of SCALE steps that span DYNAMIC_RANGE: ln(1000)/ln(1.3) is about 26.3, which
      // rounds up to 27.
      int steps = (int)Math.Ceiling(Math.Log(DYNAMIC_RANGE) / Math.Log(SCALE));

      const double downLimit = 1;
      // Accepted window for each measured amplitude relative to its point's maximum: above 1 is
      // too big, and below 1/1.3², about 0.59, is too small. The window is wider than one 1.3
      // step, so one step up from just under 0.59 lands near 0.77, which is still inside the
      // window for a linear response.
      double upLimit = 1 / Math.Pow(SCALE, 2);

      int variableInfoCount = axis.MeasuringPoints.Count;

      // For each measuring point, this holds the index of the frequency response from the stimulus
      // measuring point to that point, or a negative value when there is none.
      var responseIndices = axis.GetRelatedFrequencyResponseIndices();

      Acquisition acquisition;
      try {
        // If the acquisition cannot be created, the state is reset here and no Completed event is
        // raised from this method.
        acquisition = new Tam.Bode.HardwareAcquisition(axis);
      } catch (Tam.TamException ex) {
        _state = State.Idle;
        throw new BodeException("Could not start Bode measurement.", ex);
      }

      int normalStepsCount = 0;
      // The stimulus amplitude is DefaultValue * SCALE^stepCounter. Starting at -27 gives
      // DefaultValue / 1.3^27, about DefaultValue / 1190, and stepCounter 0 gives DefaultValue
      // itself.
      double negChange = axis.Stimulus.DefaultValue;
      int stepCounter = -steps;

      var measuringPointIndices = Enumerable.Range(0, variableInfoCount) ;
      var downLimits = measuringPointIndices.Select(measuringPointIndex => downLimit * parameters.GetMeasuringPointMaximum(measuringPointIndex)).ToArray();
      var upLimits = measuringPointIndices.Select(measuringPointIndex => upLimit * parameters.GetMeasuringPointMaximum(measuringPointIndex)).ToArray();

      var spectrum = new BodeSpectrum(axis, parameters);

      try {
        var waitFailureRetryCounter = 0;
        var inputSignalPeriodicityHardness = Settings.Instance.BodeInputSignalPeriods;

        // A step counts only when its acquisition succeeds and no range change is needed, so
        // failed or re-ranged steps are repeated at the same stepIndex.
        while (normalStepsCount < parameters.FrequencySteps
            && _state != State.UnrecoverableError
            && _state != State.CancelRequested
            && _state != State.Disposed) {

          double amplitude = negChange * Math.Pow(SCALE, stepCounter);

          // Steps are filled from the last index down: with 100 FrequencySteps, the first index
          // measured is 99 and the last is 0.
          int stepIndex = parameters.FrequencySteps - normalStepsCount - 1;
          double frequency = spectrum.GetFrequency(stepIndex);

          // This is the number of frame counts per signal period. For example, FrameCountPeriod
          // 0.0001 s at 50 Hz gives 200; with BodeInputSignalPeriods 10 the minimum is 2000, which
          // is raised to 4096 and then rounded up to 21 whole periods, or 4200 counts, a 0.42 s
          // frame.
          var inputSignalTimeScale = 1 / (axis.FrameCountPeriod * frequency);
          var inputSignalTimeMinimum = inputSignalPeriodicityHardness * inputSignalTimeScale;

          const double minFrameLength = 4096;
          var inputSignalTimeMaxMin = Math.Max(inputSignalTimeMinimum, minFrameLength);

          var inputSignalTimeUnits = Math.Ceiling(inputSignalTimeMaxMin / inputSignalTimeScale);
          var inputSignalTimeExtended = inputSignalTimeUnits * inputSignalTimeScale;

          TimeSpan inputFrame = TimeSpan.FromSeconds(inputSignalTimeExtended * axis.FrameCountPeriod);

          // amplitudeIsRamping is true in every state except Busy, including the starting
          // RampingUp, so the frame is lengthened by the wait time while the amplitude is still
          // being ranged.
          var signalParameters = new TestSignalParameters(
             spectrum.GetFrequency(stepIndex),
             amplitude,
             _state != State.Busy,
             inputFrame,
             parameters.WaitBeforeAcquire);

          BodeException acquisitionException = null;
          System.Numerics.Complex[] measuredSignals = null;

          try {
            measuredSignals = acquisition.Acquire(signalParameters);
          } catch (BodeException bodeException) {
            // Unrecoverable errors end the sweep. Other errors are counted: the eighth consecutive
            // one is wrapped with the extra true argument, and any earlier one is reported while
            // the step is repeated.
            if (bodeException.Unrecoverable) {
              acquisitionException = bodeException;
            } else if ((++waitFailureRetryCounter) >= RETRY_LIMIT) {
              acquisitionException = new BodeException("Gave up after " + waitFailureRetryCounter + " retries.", bodeException, normalStepsCount, true);
            } else {
              var message = "Acquisition failed";
              if (waitFailureRetryCounter > 1) {
                message += " (" + waitFailureRetryCounter + " retries)";
              }
              acquisitionException = new BodeException(message, bodeException, normalStepsCount);
            }
          }

          if (acquisitionException == null) {
            // Any successful acquisition resets the consecutive-failure count.
            waitFailureRetryCounter = 0;

            // Where a response from the stimulus exists, its magnitude times the stimulus
            // amplitude estimates the point's amplitude; otherwise the amplitude comes from the
            // raw buffer through CalcAmplitude.
            double[] amplitudes = measuringPointIndices.Select(measuringPointIndex => {
                    var responseIndex = responseIndices[measuringPointIndex];
                    if (responseIndex >= 0) {
                      return measuredSignals[responseIndex].Magnitude * signalParameters.Amplitude;
                    } else {
                      return CalcAmplitude(acquisition.MostRecentSignals.GetSignalBuffers(measuringPointIndex));
                    }
            }).ToArray();

            // tooBig is set if any point exceeds its maximum, while tooSmall holds only if every
            // point is below its up limit.
            bool tooSmall = true;
            bool tooBig = false;
            for (int i = 0; i < variableInfoCount; i++) {
              double measuredAmplitude = amplitudes[i];
              if (measuredAmplitude > downLimits[i]) {
                tooBig = true;
              }
              if (measuredAmplitude >= upLimits[i]) {
                tooSmall = false;
              }
            }

            // The lock keeps this transition atomic with GetBodeSpectrumCancel. A range change is
            // reported as a BodeException through the progress event rather than thrown, and the
            // step is then repeated at the new amplitude.
            lock (_stateLock) {
              switch (_state) {
                case State.CancelRequested:
                  acquisitionException = new BodeException("Canceled", normalStepsCount);
                  break;
                case State.Busy:
                  // Ranging up stops at stepCounter 0, so the amplitude never exceeds
                  // DefaultValue; ranging down has no lower bound.
                  if (tooBig) {
                    stepCounter--;
                    _state = State.RampingDown;
                    acquisitionException = new BodeException("Auto range down", normalStepsCount);
                  } else if (tooSmall && stepCounter < 0) {
                    stepCounter++;
                    _state = State.RampingUp;
                    acquisitionException = new BodeException("Auto range up", normalStepsCount);
                  }
                  break;
                // Keeps stepping down while the signal is too big; the first measurement that fits
                // returns the state to Busy and is accepted as this step's result.
                case State.RampingDown:
                  if (tooBig) {
                    stepCounter--;
                    acquisitionException = new BodeException("Auto range down", normalStepsCount);
                  } else {
                    _state = State.Busy;
                  }
                  break;
                case State.RampingUp:
                  // The amplitude never exceeds DefaultValue, the top of the dynamic range.
                  if (tooSmall && stepCounter < 0) {
                    stepCounter++;
                    acquisitionException = new BodeException("Auto range up", normalStepsCount);
                  } else {
                    _state = State.Busy;
                  }
                  break;
                case State.Disposed:
                  acquisitionException = new BodeException("internal error: BodeLogic object disposed while busy");
                  break;
                default:
                  acquisitionException = new BodeException("internal error: corrupted state in BodeLogic");
                  break;
              }
            }
          } else if (acquisitionException.Unrecoverable) {
            _state = State.UnrecoverableError;
          }

          // Count tracks the filled steps: after three accepted steps Count is 3, and indices
          // FrequencySteps-1 down to FrequencySteps-3 hold data.
          if (acquisitionException == null) {
            spectrum.GetInput()[stepIndex] = signalParameters.Amplitude;
            for (int n = 0; n < measuredSignals.Length; n++) {
              spectrum.GetSpectrum(n)[stepIndex] = measuredSignals[n];
            }
            spectrum.Count = normalStepsCount + 1;

            normalStepsCount++;
          }

          // No progress events are raised after a cancel; the final Completed event carries
          // Canceled = true.
          if (_state != State.CancelRequested) {
            RaiseBodeSpectrumProgressChanged(new AcquisitionAvailableEventArgs(acquisitionException, spectrum, acquisition.MostRecentSignals, signalParameters));
          }
        }
      } finally {
        // Runs on normal end, on cancel and on exceptions, so the acquisition is released and
        // Completed is raised while the state still shows CancelRequested, before GetBodeSpectrum
        // resets it to Idle.
        acquisition.Dispose();

        spectrum.UseUpperBlock();

        RaiseBodeSpectrumCompleted(new BodeSpectrumCompletedEventArgs(_state == State.CancelRequested, spectrum));

        _currentAxis = null;
      }

      return spectrum;
    }

    /// <summary>
    /// With a captured context the event is posted, so handlers may run after GetBodeSpectrum has
    /// returned; without one it runs synchronously on the measuring thread.
    /// </summary>
    void RaiseBodeSpectrumCompleted(BodeSpectrumCompletedEventArgs completeEventArgs) {
      if (_clientContext != null) {
        _clientContext.Post(_onCompletedDelegate, completeEventArgs);
      } else {
        OnGetBodeSpectrumCompleted(completeEventArgs);
      }
    }

    void RaiseBodeSpectrumProgressChanged(AcquisitionAvailableEventArgs availableEventArgs) {
      if (_clientContext != null) {
        _clientContext.Post(_onProgressReportDelegate, availableEventArgs);
      } else {
        OnGetBodeSpectrumProgressChanged(availableEventArgs);
      }
    }

    /// <summary>
    /// Called when [calculate dynamic analysis completed].
    /// </summary>
    /// <param name="args">The <see cref="BodeSpectrumCompletedEventArgs"/> instance containing the event data.</param>
    void OnGetBodeSpectrumCompleted(object args) {
      GetBodeSpectrumCompleted?.Invoke(this, args as BodeSpectrumCompletedEventArgs);
    }

    /// <summary>
    /// Called when [calculate dynamic analysis progress changed].
    /// </summary>
    /// <param name="args">The <see cref="AcquisitionAvailableEventArgs"/> instance containing the event data.</param>
    void OnGetBodeSpectrumProgressChanged(object args) {
      GetBodeSpectrumProgressChanged?.Invoke(this, args as AcquisitionAvailableEventArgs);
    }

    /// <summary>
    /// Gets the average crest amplitude and cuts it in half.
    /// </summary>
    /// <param name="buffer">The buffer.</param>
    /// <returns>System.Double.</returns>
    static double CalcAmplitude(double[] buffer) {
      return TamMath.Vector.Amplitude((TamMath.Vector)buffer) / 2;
    }

    #region IBodeLogic implementation
    /// <summary>
    /// Occurs when a step of the Bode spectrum acquisition is available.
    /// </summary>
    public event EventHandler<AcquisitionAvailableEventArgs> GetBodeSpectrumProgressChanged;

    /// <summary>
    /// Occurs when the operation completes, regardless of anything.
    /// </summary>
    public event EventHandler<BodeSpectrumCompletedEventArgs> GetBodeSpectrumCompleted;

    /// <summary>
    /// Gets a value indicating whether this <see cref="BodeLogic"/> is busy.
    /// </summary>
    /// <value><c>true</c> if busy; otherwise, <c>false</c>.</value>
    public bool IsBusy => (_state != State.Idle && _state != State.Disposed);

  /// <summary>
  /// <para>Gets the calculated Bode diagram with max current of test signal according to given parameters.</para>
  /// <para>Causes the axis to oscillate and to be stimulled to perform the spectrum computation.</para><para>This is a blocking call.</para>
  /// </summary>
  /// <param name="axis">The axis.</param>
  /// <param name="parameters">Parameters for the Bode calculation.</param>
  /// <returns>
  ///   <see cref="BodeSpectrum"/> with maximum current of the test signal.
  /// </returns> 
  /// <exception cref="BodeException"><see cref="Axis" /> response is incomplete or calculation failed.</exception>
  /// <exception cref="ArgumentNullException"><paramref name="axis"/> is <see langword="null"/>. -or- <paramref name="parameters"/> is <see langword="null"/></exception>
  /// <exception cref="NotSupportedException">An attempt was made to get a Bode diagram while another diagram was being computed.</exception>
  /// <exception cref="ObjectDisposedException">The <see cref="BodeLogic"/> instance is disposed.</exception>
  public BodeSpectrum GetBodeSpectrum(IBodeAxis axis, BodeParameters parameters) {
      if (_state == State.Disposed)
        throw new ObjectDisposedException(typeof(BodeLogic).Name);

      if (IsBusy)
        throw new NotSupportedException($"There was an attempt to get a bode spectrum while another spectrum was computed.");

      if (parameters == null) throw new ArgumentNullException(nameof(parameters));

      _currentAxis = axis ?? throw new ArgumentNullException(nameof(axis));
      // Every sweep begins by ramping up from the smallest amplitude.
      _state = State.RampingUp;

      _readyToDisposeSignal.Reset();
      Analytics.TrackEvent("Bode", new Dictionary<string, string> {
          { "Phase", "Measurement" },
          { "Steps", parameters.FrequencySteps.ToString(CultureInfo.InvariantCulture) }
    });
      try {
        // The parameters are cloned, so changes the caller makes during the sweep do not affect
        // it.
        return GetBodeSpectrumInternal(axis, parameters.Clone() as BodeParameters);
      } finally {
        _state = State.Idle;
        // Releases a Dispose that may be waiting for the sweep to end.
        _readyToDisposeSignal.Set();
      }
    }

    /// <summary>
    /// Gets the calculated Bode diagram with max current of test signal according to given parameters asynchronously.
    /// </summary>
    /// <param name="axis">The axis.</param>
    /// <param name="parameters">Parameters for the Bode calculation.</param>
    /// <exception cref="NotSupportedException">An attempt was made to get a Bode diagram while another diagram was being computed.</exception>
    public void GetBodeSpectrumAsync(IBodeAxis axis, BodeParameters parameters) {
      if (IsBusy)
        throw new NotSupportedException($"There was an attempt to get a bode spectrum while another spectrum was computed.");

      // Captured on the calling thread, so when it is a UI thread the events arrive on that
      // thread.
      _clientContext = SynchronizationContext.Current;
      new GetBodeSpectrumAsyncOperation(this).BeginInvoke(axis, parameters);
    }

    sealed class GetBodeSpectrumAsyncOperation {
      readonly BodeLogic _bodeLogic;
      readonly Func<IBodeAxis, BodeParameters, BodeSpectrum> _getBodeSpectrumDelegate;

      public GetBodeSpectrumAsyncOperation(BodeLogic bodeLogic) {
        _bodeLogic = bodeLogic ?? throw new ArgumentNullException(nameof(bodeLogic));
        _getBodeSpectrumDelegate = bodeLogic.GetBodeSpectrum;
      }

      /// <summary>
      /// Called on completion of the calculation.
      /// </summary>
      /// <param name="result">The result.</param>
      void OnGetBodeSpectrumCompletion(IAsyncResult result) {
        try {
          // EndInvoke rethrows whatever GetBodeSpectrum threw. A BodeException becomes a progress
          // event followed by a canceled completion, an ObjectDisposedException becomes only a
          // canceled completion, and other exceptions are not caught here.
          _getBodeSpectrumDelegate.EndInvoke(result);
        } catch (BodeException bodeException) {
          _bodeLogic.RaiseBodeSpectrumProgressChanged(new AcquisitionAvailableEventArgs(bodeException, null, null, null));
          _bodeLogic.RaiseBodeSpectrumCompleted(new BodeSpectrumCompletedEventArgs(true, null));
        } catch (ObjectDisposedException) {
          _bodeLogic.RaiseBodeSpectrumCompleted(new BodeSpectrumCompletedEventArgs(true, null));
        } finally {
          // Cleared even on failure, so a later synchronous call raises its events directly.
          _bodeLogic._clientContext = null;
        }
      }

      public void BeginInvoke(IBodeAxis axis, BodeParameters parameters) {
        _getBodeSpectrumDelegate.BeginInvoke(axis, parameters, OnGetBodeSpectrumCompletion, null);
      }
    }

    /// <summary>
    /// Cancels the pending or running request to calculate the Bode diagram.
    /// </summary>
    public void GetBodeSpectrumCancel() {
      // Pairs with the state switch in the sweep loop. The request takes effect after the running
      // acquisition, which AbortRequests asks the axis to cut short.
      lock (_stateLock) {
        if (IsBusy) {
          _state = State.CancelRequested;
          _currentAxis?.AbortRequests();
        }
      }
    }
    #endregion

    protected override void Dispose(bool disposing) {
      try {
        if (_state != State.Disposed) {
          bool isBusy = this.IsBusy;
          if (disposing) {
            if (isBusy) {
              GetBodeSpectrumCancel();
              try {
                // Waits at most DISPOSE_TIMEOUT for GetBodeSpectrum's finally to set the event; on
                // a timeout it only logs and carries on.
                if (!_readyToDisposeSignal.WaitOne(DISPOSE_TIMEOUT, false)) {
                  Log.Complain(FormattableString.Invariant($"APP: Waited {DISPOSE_TIMEOUT} seconds without being able to terminate Bode."));
                }
              } catch (Exception ex) when (ex is ObjectDisposedException || ex is AbandonedMutexException) {
                Log.Complain("APP: Bode failed to dispose correctly.", ex);
              } finally {
                _readyToDisposeSignal.Close();
              }
            }
            if (_components != null)
              _components.Dispose();
          }
        }
      } finally {
        // Always reached, so the instance counts as disposed even if the wait or the disposal of
        // its components failed.
        _state = State.Disposed;
        base.Dispose(disposing);
      }
    }
  }
}
