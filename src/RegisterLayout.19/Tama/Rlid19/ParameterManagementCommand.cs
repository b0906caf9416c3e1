namespace Melbenex.Tama.Rlid19 {
  using System.CodeDom.Compiler;
  using Melbenex.Tama.Registers;

  /// <summary>
  /// This enumeration specifies parameter management commands for a drive.
  /// </summary>
  [GeneratedCode("RegistersToTama.xsl","24974")]
  public enum ParameterManagementCommand {
    
    /// <summary>
    /// No action.
    /// </summary>
    None = 0x0,
    
    /// <summary>
    /// Save parameters permanently.
    /// </summary>
    SaveParametersPermanently = 0x1,
    
    /// <summary>
    /// Load permanent parameters.
    /// </summary>
    LoadPermanentParameters = 0x2,
    
    /// <summary>
    /// Deactivate permanent parameters.
    /// </summary>
    DeactivatePermanentParameters = 0x3,
    
    /// <summary>
    /// Load default parameters.
    /// </summary>
    /// <remarks>
    /// Just an alias for deactivating permanent parameters. Use this command to temporarily return to default parameters.
    /// </remarks>
    LoadDefaultParameters = 0x5,
  }
}
