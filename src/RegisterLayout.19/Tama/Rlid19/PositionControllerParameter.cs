namespace Melbenex.Tama.Rlid19 {
  using System.CodeDom.Compiler;
  using Melbenex.Tama.Registers;
  using System.ComponentModel;

  /// <summary>
  /// This structure describes a set of parameters of a position two-branch position controller, such as PI constants, filters, and resolution.
  /// </summary>
  [GeneratedCode("RegistersToTama.xsl","24974")]
  
    public interface PositionControllerParameter {
        
    /// <summary>
    /// Parameters of the primary position controller feedback (usually the standard position encoder)
    /// </summary>
    EncoderParameters Encoders_0
    {
      [TamaRegisterComposite(Offset = 0u, ShadowOffset = 0u)]
      get;
    }

    /// <summary>
    /// Parameters of the secondary position controller feedback (usually the option position encoder)
    /// </summary>
    EncoderParameters Encoders_1
    {
      [TamaRegisterComposite(Offset = 48u, ShadowOffset = 48u)]
      get;
    }

    /// <summary>
    /// Parameters of the primary position controller branch
    /// </summary>
    PositionControllerBranchParameter Controllers_0
    {
      [TamaRegisterComposite(Offset = 96u, ShadowOffset = 96u)]
      get;
    }

    /// <summary>
    /// Parameters of the secondary position controller branch
    /// </summary>
    PositionControllerBranchParameter Controllers_1
    {
      [TamaRegisterComposite(Offset = 240u, ShadowOffset = 240u)]
      get;
    }

    /// <summary>
    /// Selects a position output linear / angular from the options distance, angle, angle count and angle revolutions.
    /// </summary>
    PositionUnitType PositionUnit
    {
      [TamaRegisterLoad(Offset = 384u)]
      get;
      [TamaRegisterStore(Offset = 384u)]
      set;
    }

    /// <summary>
    /// Selects a standard position encoder or an option position encoder for the position controller feedback
    /// </summary>
    /// <remarks>
    /// A faster option position encoder can substitute the standard encoder, which is usually an EnDat encoder.
    /// </remarks>
    MasterEncoder MasterPositionSource
    {
      [TamaRegisterLoad(Offset = 388u)]
      get;
      [TamaRegisterStore(Offset = 388u)]
      set;
    }

    /// <summary>
    /// Feedforward of the control calculation
    /// </summary>
    /// <remarks>
    /// Feedforward part: There is no parameter Num of Den! Description:
    /// FPosition = (Velocity + FPosition) * (Acceleration + FPosition)
    /// where Acceleration = FPosezero * 2 * pi * fa * 2 and Velocity = (FPosezero + FPosegain) * FPosefrequency.
    /// </remarks>
    float FeedForwardPosition
    {
      [TamaRegisterLoad(Offset = 392u)]
      get;
      [TamaRegisterStore(Offset = 392u)]
      set;
    }

    /// <summary>
    /// Feedforward part: description of feedforward= v_feed*a_feed
    /// </summary>
    float FeedForwardVelocity
    {
      [TamaRegisterLoad(Offset = 396u)]
      get;
      [TamaRegisterStore(Offset = 396u)]
      set;
    }

    /// <summary>
    /// Feedforward part
    /// </summary>
    float FeedForwardAcceleration
    {
      [TamaRegisterLoad(Offset = 400u)]
      get;
      [TamaRegisterStore(Offset = 400u)]
      set;
    }

    /// <summary>
    /// Sets the amplitude of the Coulomb friction compensation current.
    /// </summary>
    float FeedForwardCoulombCurrent
    {
      [TamaRegisterLoad(Offset = 404u)]
      get;
      [TamaRegisterStore(Offset = 404u)]
      set;
    }

    /// <summary>
    /// Sets the velocity near zero where the Coulomb friction compensation can start.
    /// </summary>
    float FeedForwardCoulombVelocity
    {
      [TamaRegisterLoad(Offset = 408u)]
      get;
      [TamaRegisterStore(Offset = 408u)]
      set;
    }

    /// <summary>
    /// Excentricity compensation for ring-shaped mechanical plants
    /// </summary>
    /// <remarks>
    /// Applicable for ring-shaped components only. Not for Tamagawa EnDat option modules.
    /// </remarks>
    bool ExcentricityCompensation
    {
      [TamaRegisterLoad(Offset = 412u)]
      get;
      [TamaRegisterStore(Offset = 412u)]
      set;
    }

    /// <summary>
    /// The parameters of the two low-pass filters of the feed-forwad-signal
    /// </summary>
    /// <remarks>
    /// filterFeedForward.order = 1; // number of low pass filters used
    /// filterFeedForward.Num[0] = 1.0f;
    /// filterFeedForward.Den[0] = 1.0f;
    /// filterFeedForward.Num[1] = 1000.0f;
    /// filterFeedForward.Den[1] = -5.48811636094e-01f;
    /// </remarks>
    BiquadFilter FeedForwardFilter
    {
      [TamaRegisterComposite(Offset = 416u, ShadowOffset = 416u)]
      get;
    }

    /// <summary>
    /// Limit of the current at the output of the position controller
    /// </summary>
    float OutputLimit
    {
      [TamaRegisterLoad(Offset = 440u)]
      get;
      [TamaRegisterStore(Offset = 440u)]
      set;
    }

    [EditorBrowsable(EditorBrowsableState.Never)]
    int Pad
    {
      [TamaRegisterLoad(Offset = 444u)]
      get;
    }
  }
}
