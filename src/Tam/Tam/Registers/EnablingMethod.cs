using System.CodeDom.Compiler;
using System.ComponentModel;

namespace Melbenex.Tam.Registers {

    ///<summary>
    /// Selector for the enabling method.
    ///</summary>
    [Description("Selector for the enabling method.")]
    [GeneratedCodeAttribute("RegistersToCsharp.xsl", "37655")]
    public enum EnablingMethod {

        ///<summary>
        /// Perform axis enable always with selected phasing method.
        ///</summary>
        [Description("Perform axis enable always with selected phasing method.")]
        ForcePhasing = 0,

        ///<summary>
        /// Perform first axis enable with selected phasing method. No phasing needed for subsequent axis enables.
        ///</summary>
        [Description("Perform first axis enable with selected phasing method. No phasing needed for subsequent axis enables.")]
        Automatic = 1,
    }
}
