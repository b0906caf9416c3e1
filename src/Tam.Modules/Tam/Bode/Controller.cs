namespace Melbenex.Tam.Bode
{
  using System;
  using System.Collections.Generic;
  using System.Linq;
  using Melbenex.Bode;
  using Melbenex.TamMath;
  using Vector = Melbenex.TamMath.Vector;
  using Melbenex.Tam.Registers;
  using System.Numerics;

  /// <summary>
  /// An abstract controller with methods for computing its open-/closed-loop frequency responses
  /// <list type="bullet">
  /// <listheader>
  ///   The following methods may be overriden to provide additional computations:
  /// </listheader>
  /// <item>
  ///   <see cref="ComputeStandardOpenLoop(Melbenex.Bode.BodeSpectrum,Melbenex.TamMath.Vector)"/>
  /// </item>
  /// <item>
  ///   <see cref="ComputeStandardClosedLoop"/>
  /// </item>
  /// </list>
  /// </summary>
  internal abstract class Controller
  {
    internal const int G_CONTROLLER = 0;
    internal const int G_CLOSED = 1;
    internal const int G_OPEN = 2;

    readonly double _cycleTime; 

    /// <summary>
    /// Gets the register cache.
    /// </summary>
    internal abstract IRegisterSet Cache { get; }

    /// <summary>
    /// Gets the list of registers declared by this controller.
    /// </summary>
    public abstract IEnumerable<IRegisterComponent> Registers { get; }

    /// <summary>
    /// Gets the osvershoot boundary.
    /// </summary>
    public abstract double OvershootBoundary { get; }

    /// <summary>
    /// Computes the frequency response of the controller.
    /// </summary>
    /// <param name="frequencies">
    ///   A sequence of frequencies.
    /// </param>
    /// <returns>
    ///   The frequency response of the controller.
    /// </returns>
    protected abstract Vector GetFrequencyResponse(Vector frequencies);

    /// <summary>
    /// Computes the Bode data set's corresponding frequency response.
    /// </summary>
    /// <param name="spectrum">
    ///   A Bode data set.
    /// </param>
    /// <returns>
    ///   The correponding frequency response.
    ///   A null value indicates an incompatible Bode data set.
    /// </returns>
    protected abstract Vector GetSpectrum(BodeSpectrum spectrum);

    /// <summary>
    /// Checks whether a Bode data set is applicable to this controller.
    /// </summary>
    /// <param name="spectrum">
    ///   A Bode data set.
    /// </param>
    /// <returns>
    ///   True if and only if the Bode data set may yield a sensible computed result when a parameter of this controller changes.
    /// </returns>
    internal abstract bool IsMeasured(BodeSpectrum spectrum);

    /// <summary>
    /// Computes the controller's open loop and closed loop frequency response based a Bode data set.
    /// </summary> 
    /// <param name="spectrum">A Bode data set.</param>
    /// <returns>
    /// A sequence of computed responses where the elements look like:
    /// Index = <see cref="G_CONTROLLER"/>: The responses of the controller.
    /// Index = <see cref="G_CLOSED"/>: The closed loop response of the controller's controlled system.
    /// Index = <see cref="G_OPEN"/>: The open loop response of the controller's controlled system.
    /// 
    /// <see href="gdev_help?key=Routine.GetResponses2"/> shows the overall concept.
    /// </returns>
    internal abstract Vector[] GetResponses(BodeSpectrum spectrum);

    /// <seealso href="gdev_help?key=Routine.Controller.ctor"/>
    protected Controller(double cycleTime) {
      _cycleTime = cycleTime;
    }

    /// <summary>
    /// Gets cycle time of the outer control loop
    /// in which this controller is executed.
    /// </summary>
    protected internal double CycleTime => _cycleTime;

    /// <summary>
    /// Retrieves whether the cache is ignored or not.
    /// When getting or setting values,
    /// queries either the device directly or a cache in memory.
    /// </summary>
    internal virtual bool MuteCache { get; set; }
    #region Helper functions

    /// <summary>
    /// Computes the most common standard closed loop
    /// by assuming unity feedback gain: Gc = G0 / (1 + G0).
    /// </summary>
    /// <param name="responses">
    /// The computed responses where the elements look like:
    /// Index = <see cref="G_CONTROLLER"/>: The computed responses of the controller.
    /// Index = <see cref="G_CLOSED"/>: The computed closed loop response of the controller's controlled system.
    /// Index = <see cref="G_OPEN"/>: The computed open loop response of the controller's controlled system.
    /// 
    /// <see href="gdev_help?key=Routine.GetResponses2"/> shows the overall concept.
    /// </param>
    protected static void ComputeStandardClosedLoop(Vector[] responses) {
      if (responses[G_OPEN] != null) {
        // Unity feedback: Gc = G0 / (1 + G0). The closed loop stays null when the open loop could
        // not be computed.
        responses[G_CLOSED] = responses[G_OPEN] / (1 + responses[G_OPEN]);
      }
    }

    /// <summary>
    /// Gets a value.
    /// </summary>
    /// <typeparam name="T">
    /// The type of the value.
    /// </typeparam>
    /// <param name="register">
    /// A read-only register.
    /// </param>
    /// <returns>
    /// The value stored in the register.
    /// </returns>
    protected T GetValue<T>(ITamReadonlyRegister<T> register) where T : struct, IConvertible {
      // When MuteCache is true, each call reads the device directly; otherwise the cached value is
      // used, which may be out of date until RevertCache runs.
      return MuteCache ? register.Read() : Cache.GetCache(register);
    }

    /// <summary>
    /// Sets a value.
    /// </summary>
    /// <typeparam name="T">
    /// The type of the value.
    /// </typeparam>
    /// <param name="register">
    /// A register.
    /// </param>
    /// <param name="value">
    /// A value.
    /// </param>
    protected void SetValue<T>(ITamRegister<T> register, T value) where T : struct, IConvertible {
      if (MuteCache) {
        // Writing directly bypasses the cache, so the cache can then disagree with the device.
        register.Write(value);
      } else {
        Cache.SetCache(register, value);
      }
    }

    /// <summary>
    /// Computes the discrete-time transform variable Z based on the <see cref="CycleTime"/>.
    /// </summary>
    /// <param name="frequencies">
    /// A sequence of frequencies.
    /// </param>
    /// <returns>
    /// The discrete-time transform variable Z.
    /// 
    /// Remarks: z = exp(i \omega Ts) = \cos(\omega Ts) + i \sin(\omega Ts)
    /// </returns>
    protected Vector CreateZVector(Vector frequencies) {
      Vector omega = 2 * Math.PI * frequencies;
      double cycleTime = CycleTime;
      // z = exp(i·2πf·Ts); at the Nyquist frequency f = 0.5 / Ts, z equals -1.
      return (Complex.ImaginaryOne * omega * cycleTime).Exp();
    }

    /// <summary>
    /// Computes the standard discrete-time controller open loop frequency response
    /// based on the Tustin approximation with oversampling = decimation = 1.
    /// </summary>
    /// <param name="tn">
    /// The time constant.
    /// </param>
    /// <param name="frequencies">
    /// A sequence of frequencies.
    /// </param>
    /// <param name="z">
    /// An output parameter representing the standard discrete-time Laplace variable.
    /// </param>
    /// <returns>
    /// The standard discrete-time controller open loop frequency response 1 / (s Tn), respectively.
    /// </returns>
    protected Vector GetIntegralFrequencyResponse(double tn, Vector frequencies, out Vector z) {
      z = CreateZVector(frequencies);
      // Tustin integrator Ts/(2Tn)·(z+1)/(z-1). A Tn of zero turns the integral part off and gives
      // an all-zero vector rather than dividing by zero; at f = 0, z - 1 is zero.
      return (tn == 0) ? new Vector(z.Length) : (CycleTime / (2 * tn)) * ((z + 1) / (z - 1));
    }

    /// <summary>
    /// Computes the standard controller and a standard open loop based on a Bode data set
    /// with respect to the given frequencies and controller's frequency response.
    /// </summary>
    /// <param name="spectrum">
    /// A Bode data set.
    /// </param>
    /// <param name="Gr">
    /// The controller's frequency response
    /// </param>
    /// <returns>
    /// The standard open loop response.
    /// </returns>
    protected virtual Vector ComputeStandardOpenLoop(BodeSpectrum spectrum, Vector Gr) {
      Vector m = GetSpectrum(spectrum);
      // A null spectrum marks an incompatible data set, and the null open loop then passes through
      // to the closed-loop computation.
      return (m != null) ? Gr * m : null;
    }

    /// <summary>
    /// Computes a controller's both open and closed loop responses based on a Bode data set
    /// with respect to the given frequencies.
    /// </summary>
    /// <param name="spectrum">
    /// A Bode data set.
    /// </param>
    /// <returns>
    /// A sequence of computed responses where the elements look like:
    /// Index = <see cref="G_CONTROLLER"/>: The responses of the controller.
    /// Index = <see cref="G_OPEN"/>: The standard open loop response of the controller's controlled system.
    /// Index = <see cref="G_CLOSED"/>: Not applicable.
    /// 
    /// <see href="gdev_help?key=Routine.GetResponses2"/> shows the overall concept.
    /// </returns>
    protected Vector[] ComputeControllerAndStandardOpenLoopResponses(BodeSpectrum spectrum) {
      var responses = new Vector[3];
      Vector frequencies = spectrum.Frequencies;

      responses[G_CONTROLLER] = GetFrequencyResponse(frequencies);

      // The closed-loop slot is left null here; derived controllers fill it, for example through
      // ComputeStandardClosedLoop.
      responses[G_OPEN] = ComputeStandardOpenLoop(spectrum, responses[G_CONTROLLER]);

      return responses;
    }

    #endregion

    /// <summary>
    /// Sends a flush command to the hardware controller which causes
    /// the device to write the variable containing the loaded parameters.
    /// </summary>
    public virtual void FlushCache() {
      // Parameters written with SetValue while the cache is active reach the device only through
      // this call.
      Cache.Write();
    }

    /// <summary>
    /// Reads all values from device.
    /// </summary>
    public void RevertCache() {
      Cache.Read();
    }
  }
}
