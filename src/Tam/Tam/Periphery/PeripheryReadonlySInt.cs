using System.Linq;
using Melbenex.TriaLink;

namespace Melbenex.Tam.Periphery {
    /// <summary>
    /// Represents a PeripherySInt register that is read-only.
    /// </summary>
    public class PeripheryReadonlySInt : PeripheryRegister, IPeripheryReadonlyInt, IPeripheryReadonlySingle {

        #region ctors
        /// <summary>
        /// Initializes a new instance of the <see cref="PeripheryReadonlySInt"/> class.
        /// </summary>       
        /// <param name="device">The peripheryDevice device.</param>
        /// <param name="name">The name of the register.</param>
        /// <param name="description">The description of the register.</param>
        /// <param name="unit">The unit of the scaled value, or an empty string.</param>
        /// <param name="access">The access permission.</param>
        /// <param name="address">The address of the register.</param>
        /// <param name="width">The register width.</param>
        public PeripheryReadonlySInt(PeripheryDevice device, string name, string description, string unit, PeripheryAccess access, uint address, byte width) :
            base(device, name, description, unit, access, address) {
            Width = width;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="PeripheryReadonlySInt"/> class.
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
        public PeripheryReadonlySInt(PeripheryDevice device, string name, string description, string unit, PeripheryAccess access, uint address, byte width, float offset, float scale) :
            base(device, name, description, unit, access, address, offset, scale) {
            Width = width;
        }
        #endregion ctors


        #region IPeripheryReadonlyInt Members
        /// <summary>
        /// Gets the width of the register in bit.
        /// </summary>
        public byte Width { get; }

        /// <summary>
        /// Reads the value from the device.
        /// </summary>
        public int ReadValue() {
            // Only the low Width bits of the device word are kept, so the sign comes from the
            // field's top bit as TamSInt interprets it, not from bit 31.
            TamSInt truncatedValue = new TamSInt(Width);
            // For an 8-bit temperature register, a raw 0xFF after masking decodes through TamSInt
            // as a negative value rather than 255.
            truncatedValue.BitData = base.ReadValue().AsUInt32 & truncatedValue.Mask;
            return truncatedValue.AsInt32;
        }

        /// <summary>
        /// Reads the value from the device and scales it to a linear value in the device device range.
        /// </summary>
        /// <returns>The scaled value.</returns>
        public float ReadScaledValue() {
            // The decoding is identical to ReadValue, keeping the scaled and unscaled reads in
            // agreement.
            TamSInt truncatedValue = new TamSInt(Width);
            truncatedValue.BitData = base.ReadValue().AsUInt32 & truncatedValue.Mask;
            // Scaled = Scale * (raw + Offset). For the bridge temperature register (Scale 2,
            // Offset 0) a raw 25 reads as 50.
            return (float)(Scale * (truncatedValue.AsInt32 + Offset));
        }
        #endregion
    }
}
