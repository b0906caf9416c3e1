/*
 * Gives the axis signals their Diagnostic child by looking it up by name, with
 * missing-documentation warnings turned off.
 */
#pragma warning disable 1591
namespace Melbenex.Tam.Rlid1 {
  internal sealed partial class AxisSignals {
    /// <summary>
    /// Diagnostic information
    /// </summary>
    [System.ComponentModel.BrowsableAttribute(false)]
    [System.ComponentModel.DescriptionAttribute(@"Diagnostic information")]
    public AxisDiagnosticSignals Diagnostic {
      get {
        Melbenex.Tam.Registers.IRegisterComponent result;
        // The lookup's success flag is ignored; the as cast returns null if the node found is not
        // AxisDiagnosticSignals.
        TryGetNode("Diagnostic", out result);
        return result as AxisDiagnosticSignals;
      }
    }

  }
}

#pragma warning restore 1591
