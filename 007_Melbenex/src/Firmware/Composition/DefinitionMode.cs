using System.Diagnostics.CodeAnalysis;
using System.ComponentModel;

namespace Melbenex.Firmware.Composition {
    /// <summary>How to construct file access paths of firmware archive components.</summary>
    public enum DefinitionMode {
        /// <summary>
        /// The description is the display text shown for the mode.
        /// </summary>
        [Description("actual release folder")]
        Actual,
        [Description("database")]
        Specified,
    }
}
