using System.Linq;
using Melbenex.TriaLink;

namespace Melbenex.Tam.Periphery {
    /// <summary>
    /// Represents a PeripheryMInt register that is read-only.
    /// </summary>
    public class PeripheryReadonlyMInt : PeripheryRegister, IPeripheryReadonlyInt, IPeripheryReadonlySingle {

        #region ctors
        /// <summary>
        /// Initializes a new instance of the <see cref="PeripheryReadonlyMInt"/> class.
        /// </summary>       
        /// <param name="device">The peripheryDevice device.</param>
        /// <param name="name">The name of the register.</param>
        /// <param name="description">The description of the register.</param>
        /// <param name="unit">The unit of the scaled value, or an empty string.</param>
        /// <param name="access">The access permission.</param>
        /// <param name="address">The address of the register.</param>
        /// <param name="width">The register width.</param>
        public PeripheryReadonlyMInt(PeripheryDevice device, string name, string description, string unit, PeripheryAccess access, uint address, byte width) :
            base(device, name, description, unit, access, address) {
            Width = width;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="PeripheryReadonlyMInt"/> class.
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
        public PeripheryReadonlyMInt(PeripheryDevice device, string name, string description, string unit, PeripheryAccess access, uint address, byte width, float offset, float scale) :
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
            // The raw word is masked to the register width before decoding, so bits above the
            // field never reach the MInt interpretation.
            TamMInt truncatedValue = new TamMInt(Width);
            // Masking with the width mask drops whatever the device returns outside the field; the
            // decoded sign comes from the MInt rules for this width.
            truncatedValue.BitData = base.ReadValue().AsUInt32 & truncatedValue.Mask;
            return truncatedValue.AsInt32;
        }

        /// <summary>
        /// Reads the value from the device and scales it to a linear value in the device device range.
        /// </summary>
        /// <returns>The scaled value.</returns>
        public float ReadScaledValue() {
            // The decoding is identical to ReadValue; only the scaling step below is added.
            TamMInt truncatedValue = new TamMInt(Width);
            truncatedValue.BitData = base.ReadValue().AsUInt32 & truncatedValue.Mask;
            // Offset is added to the raw value before scaling: Scale 0.5, Offset 2 and raw 18 give
            // 10.
            return (float)(Scale * (truncatedValue.AsInt32 + Offset));
        }
        #endregion
    }
}
