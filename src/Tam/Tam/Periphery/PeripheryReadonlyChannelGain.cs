using System.Linq;
using Melbenex.TriaLink;

namespace Melbenex.Tam.Periphery {
    /// <summary>
    /// Represents a UInt register with additional scaling to float format that is read-only.
    /// </summary>
    /// <remarks>
    /// The channel gains must be configured according the encoder's channel signal ranges.
    /// The scaled value ranges from 1.0 to 5.7.
    /// </remarks>
    public class PeripheryReadonlyChannelGain : PeripheryRegister, IPeripheryReadonlySingle {

        #region ctors
        /// <summary>
        /// Initializes a new instance of the PeripheryReadonlyChannelGain class.
        /// </summary>
        /// <param name="device">The peripheryDevice device.</param>
        /// <param name="name">The name of the register.</param>
        /// <param name="description">The description of the register.</param>
        /// <param name="unit">The unit of the scaled value, or an empty string.</param>
        /// <param name="access">The access permission.</param>
        /// <param name="address">The address of the register.</param>
        /// <param name="width">The register width.</param>
        public PeripheryReadonlyChannelGain(PeripheryDevice device, string name, string description, string unit, PeripheryAccess access, uint address, byte width) :
            base(device, name, description, unit, access, address) {
            // Width and MaxRegisterValue must stay consistent, since both the read and write
            // conversions scale against MaxRegisterValue.
            Width = width;
            // For width 8 this is 255. The shift is on a 32-bit int, so widths of 31 or more do
            // not give the intended all-ones value.
            MaxRegisterValue = (1 << width) - 1;
        }

        /// <summary>
        /// Initializes a new instance of the PeripheryReadonlyChannelGain class.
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
        public PeripheryReadonlyChannelGain(PeripheryDevice device, string name, string description, string unit, PeripheryAccess access, uint address, byte width, float offset, float scale) :
            base(device, name, description, unit, access, address, offset, scale) {
            // Offset and scale are passed to the base, but the gain conversion in this class uses
            // only MaxRegisterValue and the gain constants.
            Width = width;
            MaxRegisterValue = (1 << width) - 1;
        }
        #endregion ctors

        /// <summary>
        /// Gets the width of the register in bit.
        /// </summary>
        public byte Width { get; }

        /// <summary>
        /// Gets the maximum value possible to represent in the register.
        /// </summary>
        public float MaxRegisterValue { get; }

        /// <summary>
        /// Reads the value from the device.
        /// </summary>
        public uint ReadValue() {
            // The raw word is assigned into a TamUInt of the register width, so the returned value
            // is what that type holds for this width.
            TamUInt truncatedValue = new TamUInt(Width) { BitData = base.ReadValue().AsUInt32 };
            return truncatedValue.AsUInt32;
        }

        /// <summary>
        /// Reads the value from the device and scales it to a linear value in the device device range.
        /// </summary>
        /// <returns>The scaled value.</returns>
        public float ReadScaledValue() {
            // Gain = 5.7 / (1 + 4.7 * (Max - raw) / Max). The full-scale raw value gives 5.7 and
            // raw 0 gives 1.0; for width 8, raw 119 gives about 2.0.
            TamUInt truncatedValue = new TamUInt(Width) { BitData = base.ReadValue().AsUInt32 };
            // Float division is required here; MaxRegisterValue is a float, so the uint difference
            // is promoted before dividing.
            return MAX_GAIN / (1 + 4.7f * ((MaxRegisterValue - truncatedValue.AsUInt32)/ MaxRegisterValue));
        }

        /// <summary>
        /// the maximum possible gain value.
        /// </summary>
        public const float MAX_GAIN = 5.7f;
        /// <summary>
        /// the minimum possible gain value.
        /// </summary>
        public const float MIN_GAIN = 1f;
    }
}
