namespace Melbenex.Tama.Rlid19 {
  using System.CodeDom.Compiler;

  [GeneratedCode("RegistersToTama.xsl", "24974")]
  public enum HomingPersistencyCommands : int {
    None = 0,
    Save = 3,
    Invalidate = 5
  }
}
