namespace Melbenex.Tama.Rlid19 {
  using System.CodeDom.Compiler;
  using Melbenex.Tama.Registers;

  /// <summary>
  /// This structure contains a branch of a position controller.
  /// </summary>
  /// <remarks>
  /// It contains all its parameters, such as PI constants and filters.
  /// </remarks>
  [GeneratedCode("RegistersToTama.xsl","24974")]
  
    public interface PositionControllerBranchParameter {
        
    /// <summary>
    /// P-Gain
    /// </summary>
    float Kp
    {
      [TamaRegisterLoad(Offset = 0u)]
      get;
      [TamaRegisterStore(Offset = 0u)]
      set;
    }

    /// <summary>
    /// I-Gain
    /// </summary>
    float Ki
    {
      [TamaRegisterLoad(Offset = 4u)]
      get;
      [TamaRegisterStore(Offset = 4u)]
      set;
    }

    /// <summary>
    /// D-Gain
    /// </summary>
    float Kd
    {
      [TamaRegisterLoad(Offset = 8u)]
      get;
      [TamaRegisterStore(Offset = 8u)]
      set;
    }

    /// <summary>
    /// Derivative low pass filter on speed feedback
    /// </summary>
    float T1
    {
      [TamaRegisterLoad(Offset = 12u)]
      get;
      [TamaRegisterStore(Offset = 12u)]
      set;
    }

    /// <summary>
    /// Hold position error next to zero within a window
    /// </summary>
    float PositionErrorLimit
    {
      [TamaRegisterLoad(Offset = 16u)]
      get;
      [TamaRegisterStore(Offset = 16u)]
      set;
    }

    /// <summary>
    /// Limits the output of the integrator
    /// </summary>
    float IntegratorOutputLimit
    {
      [TamaRegisterLoad(Offset = 20u)]
      get;
      [TamaRegisterStore(Offset = 20u)]
      set;
    }

    /// <summary>
    /// The parameters of the first biquad (Notch) filter
    /// </summary>
    BiquadFilter Filters_0
    {
      [TamaRegisterComposite(Offset = 24u, ShadowOffset = 24u)]
      get;
    }

    /// <summary>
    /// The parameters of the second biquad (Notch) filter
    /// </summary>
    BiquadFilter Filters_1
    {
      [TamaRegisterComposite(Offset = 48u, ShadowOffset = 48u)]
      get;
    }

    /// <summary>
    /// The parameters of the third biquad (Notch) filter
    /// </summary>
    BiquadFilter Filters_2
    {
      [TamaRegisterComposite(Offset = 72u, ShadowOffset = 72u)]
      get;
    }

    /// <summary>
    /// The parameters of the fourth biquad (Notch) filter
    /// </summary>
    BiquadFilter Filters_3
    {
      [TamaRegisterComposite(Offset = 96u, ShadowOffset = 96u)]
      get;
    }

    /// <summary>
    /// The parameters of the fifth biquad (Notch) filter
    /// </summary>
    BiquadFilter Filters_4
    {
      [TamaRegisterComposite(Offset = 120u, ShadowOffset = 120u)]
      get;
    }
  }
}
