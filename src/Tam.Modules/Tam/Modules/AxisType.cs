using System.ComponentModel;

namespace Melbenex.Tam.Modules {
    /// <summary>
    /// Gets the type of axis mechanics.
    /// </summary>
    public enum AxisType {
        /// <summary>
        /// No axis configured.
        /// </summary>
        [Browsable(false)]
        None = 0,

        /// <summary>
        /// Rotary axis with rotary motor.
        /// </summary>
        Rotary = 1,

        /// <summary>
        /// Linear axis with linear motor.
        /// </summary>
        LinearWithLinearMotor = 2,

        /// <summary>
        /// Rotary axis with rotary motor and gear.
        /// </summary>
        RotaryWithGear = 3,

        /// <summary>
        /// Linear axis with rotary motor and
        /// electromechanical transformation.
        /// </summary>
        LinearWithRotaryMotor = 4
    }
}
