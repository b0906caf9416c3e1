using Melbenex.Exceptions;
using Melbenex.Tam.Registers;
using Melbenex.TriaLink;

namespace Melbenex.Tam.Periphery
{
    /// <summary>
    /// Provides methods for configuration and reading of digital inputs.
    /// </summary>
    public sealed class DigitalInputDevice : PeripheryDevice
    {
        /// <summary>The type of the device.</summary>
        public const PeripheryDeviceIdentification IDENTIFICATION = PeripheryDeviceIdentification.DigitalInput;

        /// <summary>The description of the device.</summary>
        public const string DESCRIPTION = "Digital input configuration registers";

        /// <summary>
        /// Gets the configuration value of the digital input referred to by the
        /// <paramref name="inputNumber"/>.
        /// </summary>
        /// <param name="inputNumber">The number of the input in question.</param>
        /// <returns>The configuration value.</returns>
        public InputConfigValue ReadConfigValue(uint inputNumber) => new InputConfigValue(ReadRegister(DigitalInputRegister.Config[(int)inputNumber]), false);

        /// <summary>
        /// Sets the configuration value of the digital input referred to by the
        /// <paramref name="inputNumber"/>.
        /// </summary>
        /// <param name="inputNumber">The number of the input in question.</param>
        /// <param name="configValue">The new configuration value.</param>
        public void WriteConfigValue(uint inputNumber, InputConfigValue configValue) => WriteRegister(DigitalInputRegister.Config[(int)inputNumber], configValue.RawValue);
    }
}
