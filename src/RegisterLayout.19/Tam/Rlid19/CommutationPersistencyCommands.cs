namespace Melbenex.Tam.Rlid19 {
  using System.CodeDom.Compiler;
  using System.ComponentModel;

  [GeneratedCode("RegistersToCsharp.xsl", "24974"), Description("Persistency Commands for the digital Encoders")]
  public enum CommutationPersistencyCommands : int {

    [Description("No command")]
    None = 0,

    [Description("Save the commutation offsets")]
    Save = 3
  }
}
