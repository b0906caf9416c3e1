namespace Melbenex.Tam.Rlid19 {
  using System.CodeDom.Compiler;
  using System.ComponentModel;

  [GeneratedCode("RegistersToCsharp.xsl", "24974"), Description("Persistency Commands for the digital (EnDat) Encoders")]
  public enum HomingPersistencyCommands : int {

    [Description("No command")]
    None = 0,

    [Description("Save the position offset")]
    Save = 3,

    [Description("Invalidate the persistency memory")]
    Invalidate = 5
  }
}
