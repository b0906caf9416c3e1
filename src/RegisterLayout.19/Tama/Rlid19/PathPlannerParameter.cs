namespace Melbenex.Tama.Rlid19 {

  using System;
  using System.CodeDom.Compiler;
  using Melbenex.Tama.Registers;
  using System.ComponentModel;

  /// <summary>
  /// This structure contains path planner parameters.
  /// </summary>
  /// <remarks>
  /// It is embedded into the drive profile.
  /// </remarks>
  [GeneratedCode("RegistersToTama.xsl","24974")]
  
    public interface PathPlannerParameter {
        
    /// <summary>
    /// The upper end of the position limits of a position sensor with the property of modulo code.
    /// </summary>
    /// <remarks>
    /// This is typically the case with ring motors and also applies to Bidir encoders.
    /// </remarks>
    double ModuloPositionMaximum
    {
      [TamaRegisterLoad(Offset = 0u)]
      get;
      [TamaRegisterStore(Offset = 0u)]
      set;
    }

    /// <summary>
    /// The lower end of the position limits of a position sensor with the property of modulo code.
    /// </summary>
    /// <remarks>
    /// This is typically the case with ring motors and also applies to Bidir encoders.
    /// </remarks>
    double ModuloPositionMinimum
    {
      [TamaRegisterLoad(Offset = 8u)]
      get;
      [TamaRegisterStore(Offset = 8u)]
      set;
    }

    /// <summary>
    /// The end of the position limits of all position sensors (usually in meters).
    /// </summary>
    float PositionMaximum
    {
      [TamaRegisterLoad(Offset = 16u)]
      get;
      [TamaRegisterStore(Offset = 16u)]
      set;
    }

    /// <summary>
    /// The begin of the position limits of all position sensors (usually in meters).
    /// </summary>
    float PositionMinimum
    {
      [TamaRegisterLoad(Offset = 20u)]
      get;
      [TamaRegisterStore(Offset = 20u)]
      set;
    }

    /// <summary>
    /// The maximum velocity (by the mechanical plant).
    /// </summary>
    /// <remarks>
    /// Not enforced by the drive and used by velocity path planning only, which is used for master axes.
    /// </remarks>
    float VelocityMaximum
    {
      [TamaRegisterLoad(Offset = 24u)]
      get;
      [TamaRegisterStore(Offset = 24u)]
      set;
    }

    /// <summary>
    /// The maximum acceleration (by the mechanical plant).
    /// </summary>
    float AccelerationMaximum
    {
      [TamaRegisterLoad(Offset = 28u)]
      get;
      [TamaRegisterStore(Offset = 28u)]
      set;
    }

    /// <summary>
    /// The maximum deceleration by the mechanical plant used for normal operation.
    /// </summary>
    float DecelerationMaximum
    {
      [TamaRegisterLoad(Offset = 32u)]
      get;
      [TamaRegisterStore(Offset = 32u)]
      set;
    }

    /// <summary>
    /// The maximum deceleration by the mechanical plant, only used for emergency cases, for example stream loss.
    /// </summary>
    float DecelerationEmergency
    {
      [TamaRegisterLoad(Offset = 36u)]
      get;
      [TamaRegisterStore(Offset = 36u)]
      set;
    }

    /// <summary>
    /// The maximum jerk by the mechanical plant.
    /// </summary>
    float JerkMaximum
    {
      [TamaRegisterLoad(Offset = 40u)]
      get;
      [TamaRegisterStore(Offset = 40u)]
      set;
    }

    /// <summary>
    /// Dynamic reduction factor for limiting V, A and J
    /// </summary>
    /// <remarks>
    /// Gets low pass filtered with time constant (20ms).
    /// </remarks>
    float DynamicReductionFactor
    {
      [TamaRegisterLoad(Offset = 44u)]
      get;
      [TamaRegisterStore(Offset = 44u)]
      set;
    }

    /// <summary>
    /// Mode of the path planner
    /// </summary>
    PathPlannerMode Mode
    {
      [TamaRegisterLoad(Offset = 48u)]
      get;
      [TamaRegisterStore(Offset = 48u)]
      set;
    }

    /// <summary>
    /// Action on stream loss
    /// </summary>
    EmergencyAction StreamLossAction
    {
      [TamaRegisterLoad(Offset = 52u)]
      get;
      [TamaRegisterStore(Offset = 52u)]
      set;
    }

    /// <summary>
    /// Position on stream losses
    /// </summary>
    double StreamLossPosition
    {
      [TamaRegisterLoad(Offset = 56u)]
      get;
      [TamaRegisterStore(Offset = 56u)]
      set;
    }

    /// <summary>
    /// Frequency of an RC filter on the target position stream
    /// </summary>
    float StreamFilterFrequency
    {
      [TamaRegisterLoad(Offset = 64u)]
      get;
      [TamaRegisterStore(Offset = 64u)]
      set;
    }

    /// <summary>
    /// Mode of the stream interpolator
    /// </summary>
    StreamInterpolatorMode StreamInterpolatorMode
    {
      [TamaRegisterLoad(Offset = 68u)]
      get;
      [TamaRegisterStore(Offset = 68u)]
      set;
    }

    /// <summary>
    /// Additional stream interpolator delay (deprecated)
    /// </summary>
    float InterpolatorDelay
    {
      [TamaRegisterLoad(Offset = 72u)]
      get;
      [TamaRegisterStore(Offset = 72u)]
      set;
    }

    [EditorBrowsable(EditorBrowsableState.Never)]
    float Pad
    {
      [TamaRegisterLoad(Offset = 76u)]
      get;
    }
  }
}
