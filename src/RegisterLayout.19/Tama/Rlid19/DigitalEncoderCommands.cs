namespace Melbenex.Tama.Rlid19 {
  using System.CodeDom.Compiler;

  [GeneratedCode("RegistersToTama.xsl", "24974")]
  public enum DigitalEncoderCommands : int {
    None = 0,
    Save = 3,
    Invalidate = 16,
    Read = 18,
    ReadAndActivate = 20,
    Debug = 22
  }
}
