namespace Melbenex.Tama.Rlid19 {
  using System.CodeDom.Compiler;
  using Melbenex.Tama.Registers;
  using System.ComponentModel;

  /// <summary>
  /// This structure describes a set of a position, its error the signals of two controller branches, its Coulomb friciton compensation and the parameters of a controller.
  /// </summary>
  [GeneratedCode("RegistersToTama.xsl","24974")]
  
    public interface PositionControllerOutput {
        
    /// <summary>
    /// Primary position controller feedback (usually the standard position encoder)
    /// </summary>
    EncoderSignals Encoders_0
    {
      [TamaRegisterComposite(Offset = 0u, ShadowOffset = 0u)]
      get;
    }

    /// <summary>
    /// Secondary position controller feedback (usually the option position encoder)
    /// </summary>
    EncoderSignals Encoders_1
    {
      [TamaRegisterComposite(Offset = 136u, ShadowOffset = 136u)]
      get;
    }

    /// <summary>
    /// Signals of the primary position controller branch
    /// </summary>
    PositionControllerBranchOutput Controllers_0
    {
      [TamaRegisterComposite(Offset = 272u, ShadowOffset = 272u)]
      get;
    }

    /// <summary>
    /// Signals of the secondary position controller branch
    /// </summary>
    PositionControllerBranchOutput Controllers_1
    {
      [TamaRegisterComposite(Offset = 296u, ShadowOffset = 296u)]
      get;
    }

    /// <summary>
    /// Combined position signal of the position encoders
    /// </summary>
    double MasterPosition
    {
      [TamaRegisterLoad(Offset = 320u)]
      get;
    }

    /// <summary>
    /// Position error of the position controller
    /// </summary>
    float MasterError
    {
      [TamaRegisterLoad(Offset = 328u)]
      get;
    }

    /// <summary>
    /// Velocity of the primary position controller feedback
    /// </summary>
    float MasterVelocity
    {
      [TamaRegisterLoad(Offset = 332u)]
      get;
    }

    /// <summary>
    /// Sum of the feed-forward currents of all sources and filters of the drive profile.
    /// </summary>
    /// <remarks>
    /// This is by default the output of the Coulomb friction compensation and the forceFFW signal attached to a ForceVectorControl bus of the drive profile of a linear motor. It can be extended by an appropriate drive profile to include other signals attached to ForceVectorControl buses.
    /// </remarks>
    float FeedForwardCurrent
    {
      [TamaRegisterLoad(Offset = 336u)]
      get;
    }

    /// <summary>
    /// Part of Coulomb friction compensation.
    /// </summary>
    float FeedForwardCurrentDerivative
    {
      [TamaRegisterLoad(Offset = 340u)]
      get;
    }

    /// <summary>
    /// Drive current Id that represents the Lorentz force of the drive coil on a linear motor.
    /// </summary>
    float DesiredCurrentD
    {
      [TamaRegisterLoad(Offset = 344u)]
      get;
    }

    /// <summary>
    /// Drive current Iq that represents the Lorentz force of the drive coil on a rotational motor.
    /// </summary>
    /// <remarks>
    /// Without test signal.
    /// </remarks>
    [EditorBrowsable(EditorBrowsableState.Never)]
    float DesiredCurrentQWithoutTestSignal
    {
      [TamaRegisterLoad(Offset = 348u)]
      get;
    }

    /// <summary>
    /// Drive current Iq that represents the Lorentz force of the drive coil on a rotational motor.
    /// </summary>
    float DesiredCurrentQ
    {
      [TamaRegisterLoad(Offset = 352u)]
      get;
    }

    [EditorBrowsable(EditorBrowsableState.Never)]
    float AlignAngle
    {
      [TamaRegisterLoad(Offset = 356u)]
      get;
    }

    [EditorBrowsable(EditorBrowsableState.Never)]
    float Pad
    {
      [TamaRegisterLoad(Offset = 360u)]
      get;
    }

    [EditorBrowsable(EditorBrowsableState.Never)]
    bool Error
    {
      [TamaRegisterLoad(Offset = 364u)]
      get;
    }

    /// <summary>
    /// Signals of the position latch of the local standard position encoder, which is also used as position controller feedback.
    /// </summary>
    PositionLatchSignals PositionLatchStandard
    {
      [TamaRegisterComposite(Offset = 368u, ShadowOffset = 368u)]
      get;
    }

    /// <summary>
    /// Signals of the position latch of the option position encoder.
    /// </summary>
    /// <remarks>
    /// A faster option position encoder can supersede the standard encoder, which is usually an EnDat encoders.
    /// </remarks>
    PositionLatchSignals PositionLatchOption
    {
      [TamaRegisterComposite(Offset = 408u, ShadowOffset = 408u)]
      get;
    }
  }
}
