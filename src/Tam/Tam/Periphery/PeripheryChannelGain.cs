using System;
using System.Linq;
using Melbenex.TriaLink;

namespace Melbenex.Tam.Periphery {
    /// <summary>
    /// Represents a UInt register with additional scaling to float format that is either read/write or write-only.
    /// </summary>
    /// <remarks>
    /// The channel gains must be configured according the encoder's channel signal ranges.
    /// The scaled value ranges from 1.0 to 5.7.
    /// </remarks>
    public class PeripheryChannelGain : PeripheryReadonlyChannelGain, IPeripherySingle {

        #region ctors
        /// <summary>
        /// Initializes a new instance of the <see cref="PeripheryChannelGain"/> class.
        /// </summary>
        /// <param name="device">The peripheryDevice device.</param>
        /// <param name="name">The name of the register.</param>
        /// <param name="description">The description of the register.</param>
        /// <param name="unit">The unit of the scaled value, or an empty string.</param>
        /// <param name="access">The access permission.</param>
        /// <param name="address">The address of the register.</param>
        /// <param name="width">The register width.</param>
        public PeripheryChannelGain(PeripheryDevice device, string name, string description, string unit, PeripheryAccess access, uint address, byte width) :
            base(device, name, description, unit, access, address, width) {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="PeripheryChannelGain"/> class.
        /// </summary>
        /// <param name="device">The peripheryDevice device.</param>
        /// <param name="name">The name of the register.</param>
        /// <param name="description">The description of the register.</param>
        /// <param name="unit">The unit of the scaled value, or an empty string.</param>
        /// <param name="access">The access permission.</param>
        /// <param name="address">The address of the register.</param>
        /// <param name="width">The register width.</param>
        /// <param name="offset">The offset from raw to scaled value.</param>
        /// <param name="scale">The factor to multiply with the raw value, after adding the offset.</param>
        public PeripheryChannelGain(PeripheryDevice device, string name, string description, string unit, PeripheryAccess access, uint address, byte width, float offset, float scale) :
            base(device, name, description, unit, access, address, width, offset, scale) {
        }
        #endregion ctors

        /// <summary>
        /// Writes the specified register values to the device as a bitfield, representing a 32-bit twos complement value.
        /// </summary>
        /// <param name="value">The value written to the register.
        /// Unless the type of the register is UInt, the function <c>ReadValue</c> is the inverse of <c>WriteValue</c>.
        /// </param>
        public void WriteValue(uint value) {
            // The raw value is handed to a TamUInt of the register width before writing, so the
            // bits written are those TamUInt keeps for that width rather than the full 32-bit
            // argument.
            TamUInt truncatedValue = new TamUInt(Width) { AsUInt32 = value };
            base.WriteValue(truncatedValue.BitData);
        }

        /// <summary>
        /// Writes a device value as a linearly scaled number in the range of the device values.
        /// </summary>
        /// <param name="scaledValue">the scaled value written to the register</param>
        public void WriteValue(float scaledValue) {
            // Both limits are checked before conversion, because the formula below divides by
            // scaledValue and yields a negative raw value for gains above MAX_GAIN.
            if (scaledValue < MIN_GAIN) {
                throw new ArgumentOutOfRangeException("scaledValue", "Scaled value must not be smaller than " + MIN_GAIN);
            }
            if (scaledValue > MAX_GAIN) {
                throw new ArgumentOutOfRangeException("scaledValue", "Scaled value must not be greater than " + MAX_GAIN);
            }
            // Inverse of ReadScaledValue: raw = Max - Max / 4.7 * (5.7 / gain - 1). For an 8-bit
            // register (Max 255), gain 5.7 gives 255, gain 1.0 gives 0, and gain 2.0 gives about
            // 119.
            TamUInt truncatedValue = new TamUInt(Width) {
                AsUInt32 = (uint)Math.Round(MaxRegisterValue - MaxRegisterValue / 4.7f * (MAX_GAIN / scaledValue - 1))
            };
            base.WriteValue(truncatedValue.BitData);
        }
    }
}
