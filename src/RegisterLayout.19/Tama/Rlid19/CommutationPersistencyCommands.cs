namespace Melbenex.Tama.Rlid19 {
  using System.CodeDom.Compiler;

  [GeneratedCode("RegistersToTama.xsl", "24974")]
  public enum CommutationPersistencyCommands : int {
    None = 0,
    Save = 3
  }
}
