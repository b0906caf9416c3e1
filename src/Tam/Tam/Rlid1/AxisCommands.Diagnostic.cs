/*
 * Adds a Diagnostic accessor to AxisCommands that returns the child node named Diagnostic.
 */
#pragma warning disable 1591
namespace Melbenex.Tam.Rlid1 {
  internal sealed partial class AxisCommands {
    /// <summary>
    /// Diagnostic information
    /// </summary>
    [System.ComponentModel.BrowsableAttribute(false)]
    [System.ComponentModel.DescriptionAttribute(@"Diagnostic information")]
    public AxisDiagnosticCommands Diagnostic {
      get {
        Melbenex.Tam.Registers.IRegisterComponent result;
        TryGetNode("Diagnostic", out result);
        // Returns null when the node found is not an AxisDiagnosticCommands.
        return result as AxisDiagnosticCommands;
      }
    }

  }
}

#pragma warning restore 1591
