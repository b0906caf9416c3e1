using System.CodeDom.Compiler;
using System.ComponentModel;

namespace Melbenex.Tam.Registers {

    ///<summary>
    /// Action needed for the release of the motor brake during axis enabling.
    ///</summary>
    [Description("Action needed for the release of the motor brake during axis enabling.")]
    [GeneratedCodeAttribute("RegistersToCsharp.xsl", "37655")]
    public enum MotorBrakeReleaseAction {

        ///<summary>
        /// No action for axis enabling and disabling.
        ///</summary>
        [Description("No action for axis enabling and disabling.")]
        NoAction = 0,

        ///<summary>
        /// Set output 1 to release the brake after axis enabling.
        ///</summary>
        [Description("Set output 1 to release the brake after axis enabling.")]
        SetOutput1 = 1,

        ///<summary>
        /// Set output 2 to release the brake after axis enabling.
        ///</summary>
        [Description("Set output 2 to release the brake after axis enabling.")]
        SetOutput2 = 2,
    }
}
