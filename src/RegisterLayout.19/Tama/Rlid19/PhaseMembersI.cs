namespace Melbenex.Tama.Rlid19 {
  using System;
  using System.CodeDom.Compiler;
  using System.ComponentModel;
  using Melbenex.Tama.Registers;

  [GeneratedCode("RegistersToTama.xsl", "24974")]
  public interface PhaseMembersI {

    /// <summary>Phase U observation signal [-]</summary>
    Single U { [TamaRegisterLoad(Offset = 0)] get; }

    /// <summary>Phase V observation signal [-]</summary>
    Single V { [TamaRegisterLoad(Offset = 4)] get; }

    /// <summary>Phase W observation signal [-]</summary>
    Single W { [TamaRegisterLoad(Offset = 8)] get; }

    [EditorBrowsable(EditorBrowsableState.Never)]
    Int32 Pad { [TamaRegisterLoad(Offset = 12)] get; }
  }
}
