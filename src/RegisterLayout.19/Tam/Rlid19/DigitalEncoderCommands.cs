namespace Melbenex.Tam.Rlid19 {
  using System.CodeDom.Compiler;
  using System.ComponentModel;

  [GeneratedCode("RegistersToCsharp.xsl", "24974"), Description("Persistency Commands for the digital (EnDat) Encoders")]
  public enum DigitalEncoderCommands : int {

    [Description("No command")]
    None = 0,

    [Description("Save position and commutation offsets")]
    Save = 3,

    [Description("Invalidate the persistency memory")]
    Invalidate = 16,

    [Description("Read the (EnDat) position and offsets")]
    Read = 18,

    [Description("Read (EnDat) position and offsets and do setPosition")]
    ReadAndActivate = 20,

    [Description("Read the OEM range into the terminal")]
    Debug = 22
  }
}
