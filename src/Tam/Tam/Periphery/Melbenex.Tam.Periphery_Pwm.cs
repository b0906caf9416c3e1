using System.CodeDom.Compiler;

namespace Melbenex.Tam.Periphery {
    /// <summary>
    /// A periphery device of the kind <see cref="PeripheryDeviceIdentification.Pwm"/>.
    /// </summary>
    public sealed class PwmDevice : PeripheryDevice {
        /// <summary>
        /// Identification of device.
        /// </summary>
        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
        public const Melbenex.TriaLink.PeripheryDeviceIdentification IDENTIFICATION = Melbenex.TriaLink.PeripheryDeviceIdentification.Pwm;
        /// <summary>
        /// Description of device.
        /// </summary>
        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
        public const string DESCRIPTION = "Registers for the configuration of the pulse width modulation";

        /// <summary>
        /// Initializes a new instance of the <see cref="PwmDevice"/> class.
        /// </summary>
        /// <param name="layout">The periphery layout containing the peripheral device.</param>
        /// <param name="index">The device number of this peripheral device, where 0 corresponds to its Identification.</param>
        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
        internal PwmDevice(PeripheryLayout layout, int index) : base(layout, Melbenex.TriaLink.PeripheryDeviceIdentification.Pwm, index, null, "Registers for the configuration of the pulse width modulation") {
        }
    }
}
