namespace Melbenex.Tama.Rlid19 {
  using System.CodeDom.Compiler;
  using Melbenex.Tama.Registers;
  using System.ComponentModel;

  /// <summary>
  /// This structure contains the results of a position controller.
  /// </summary>
  /// <remarks>
  /// It contains all its parameters, such as PI constants and filters.
  /// </remarks>
  [GeneratedCode("RegistersToTama.xsl","24974")]
  
    public interface PositionControllerBranchOutput {
        
    /// <summary>
    /// Position error
    /// </summary>
    float PositionError
    {
      [TamaRegisterLoad(Offset = 0u)]
      get;
    }

    /// <summary>
    /// P-Output
    /// </summary>
    float OutputP
    {
      [TamaRegisterLoad(Offset = 4u)]
      get;
    }

    /// <summary>
    /// Output after derivative part
    /// </summary>
    float OutputD
    {
      [TamaRegisterLoad(Offset = 8u)]
      get;
    }

    /// <summary>
    /// I-Output
    /// </summary>
    float OutputI
    {
      [TamaRegisterLoad(Offset = 12u)]
      get;
    }

    /// <summary>
    /// Output of both Filter-modules
    /// </summary>
    float Output
    {
      [TamaRegisterLoad(Offset = 16u)]
      get;
    }

    [EditorBrowsable(EditorBrowsableState.Never)]
    int Pad
    {
      [TamaRegisterLoad(Offset = 20u)]
      get;
    }
  }
}
