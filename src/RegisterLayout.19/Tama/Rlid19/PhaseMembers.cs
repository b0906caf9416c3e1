namespace Melbenex.Tama.Rlid19 {
  using System.CodeDom.Compiler;
  using Melbenex.Tama.Registers;
  using System.ComponentModel;

  /// <summary>
  /// This structure consists of values per phase of a three-phase system
  /// </summary>
  [GeneratedCode("RegistersToTama.xsl","24974")]
  
    public interface PhaseMembers {
        
    /// <summary>
    /// Phase U
    /// </summary>
    float U
    {
      [TamaRegisterLoad(Offset = 0u)]
      get;
    }

    /// <summary>
    /// Phase V
    /// </summary>
    float V
    {
      [TamaRegisterLoad(Offset = 4u)]
      get;
    }

    /// <summary>
    /// Phase W
    /// </summary>
    float W
    {
      [TamaRegisterLoad(Offset = 8u)]
      get;
    }

    [EditorBrowsable(EditorBrowsableState.Never)]
    int Pad
    {
      [TamaRegisterLoad(Offset = 12u)]
      get;
    }
  }
}
