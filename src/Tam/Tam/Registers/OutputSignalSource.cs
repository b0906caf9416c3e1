using System.CodeDom.Compiler;
using System.ComponentModel;

namespace Melbenex.Tam.Registers {

    ///<summary>
    /// Selector for output signal source.
    ///</summary>
    [Description("Selector for output signal source.")]
    [GeneratedCodeAttribute("RegistersToCsharp.xsl", "37655")]
    public enum OutputSignalSource {

        ///<summary>
        /// The Register value is connected to the output.
        ///</summary>
        [Description("The Register value is connected to the output.")]
        Register = 0,

        ///<summary>
        /// The Axis 1 output is connected to the output.
        ///</summary>
        [Description("The Axis 1 output is connected to the output.")]
        Axis1Output = 1,

        ///<summary>
        /// The Axis 2 output is connected to the output.
        ///</summary>
        [Description("The Axis 2 output is connected to the output.")]
        Axis2Output = 2,
    }
}
