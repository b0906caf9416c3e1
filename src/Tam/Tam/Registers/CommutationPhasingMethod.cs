using System.CodeDom.Compiler;
using System.ComponentModel;

namespace Melbenex.Tam.Registers {

    ///<summary>
    /// Selector for the commutation phasing method
    ///</summary>
    [Description("Selector for the commutation phasing method")]
    [GeneratedCodeAttribute("RegistersToCsharp.xsl", "37655")]
    public enum CommutationPhasingMethod {

        ///<summary>
        /// No commutation phasing will be performed (standard for DC motors)
        ///</summary>
        [Description("No commutation phasing will be performed (standard for DC motors)")]
        NoPhasing = 0,

        ///<summary>
        /// Start commutation phasing with rotor alignment, then, after successful alignment, switch to encoder based commutation
        ///</summary>
        [Description("Start commutation phasing with rotor alignment, then, after successful alignment, switch to encoder based commutation")]
        RotorAlignmentThenEncoder = 1,

        ///<summary>
        /// Start commutation phasing with angle search controller, then, after successful search, switch to encoder based commutation
        ///</summary>
        [Description("Start commutation phasing with angle search controller, then, after successful search, switch to encoder based commutation")]
        RotorAngleSearchThenEncoder = 2,

        ///<summary>
        /// Commutation phasing at actual position, then switch to encoder based commutation
        ///</summary>
        [Description("Commutation phasing at actual position, then switch to encoder based commutation")]
        PhaseAtPositionThenEncoder = 3,
    }
}
