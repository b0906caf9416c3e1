using System.Linq;
using Melbenex.TriaLink;

namespace Melbenex.Tam.Periphery {
    /// <summary>
    /// Represents a register that is read-only.
    /// </summary>
    public class PeripheryReadonlyUInt : PeripheryRegister, IPeripheryReadonlySingle {
       
        #region ctors
        /// <summary>
        /// Initializes a new instance of the <see cref="PeripheryReadonlyUInt"/> class.
        /// </summary>
        /// <param name="device">The peripheryDevice device.</param>
        /// <param name="name">The name of the register.</param>
        /// <param name="description">The description of the register.</param>
        /// <param name="unit">The unit of the scaled value, or an empty string.</param>
        /// <param name="access">The access permission.</param>
        /// <param name="address">The address of the register.</param>
        /// <param name="width">The register width.</param>
        public PeripheryReadonlyUInt(PeripheryDevice device, string name, string description, string unit, PeripheryAccess access, uint address, byte width) :
            base(device, name, description, unit, access, address) {
            Width = width;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="PeripheryReadonlyUInt" /> class.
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
        public PeripheryReadonlyUInt(PeripheryDevice device, string name, string description, string unit, PeripheryAccess access, uint address, byte width, float offset, float scale) :
            base(device, name, description, unit, access, address, offset, scale) {
            Width = width;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="PeripheryReadonlyUInt"/> class for a
        /// register without name, description and unit.
        /// </summary>
        /// <param name="device">The peripheryDevice device.</param>
        /// <param name="access">The access permission.</param>
        /// <param name="address">The address of the register.</param>
        /// <param name="blockLength">The register width.</param>
        public PeripheryReadonlyUInt(PeripheryDevice device, PeripheryAccess access, uint address, byte blockLength) :
            this(device, string.Empty, string.Empty, "-", access, address, blockLength) {
        }
        #endregion ctors


        #region IPeripheryReadonlySingle Members
        /// <summary>
        /// Gets the width of the register in bit.
        /// </summary>
        public byte Width { get; }

        /// <summary>
        /// Reads the value from the device.
        /// </summary>
        public uint ReadValue() {
            // The mask limits the result to 0 through 2^Width - 1; for the 5-bit hardware revision
            // register that is 0 to 31.
            TamUInt truncatedValue = new TamUInt(Width);
            truncatedValue.BitData = base.ReadValue().AsUInt32 & truncatedValue.Mask;
            return truncatedValue.AsUInt32;
        }

        /// <summary>
        /// Reads the value from the device and scales it to a linear value in the device device range.
        /// </summary>
        /// <returns>The scaled value.</returns>
        public float ReadScaledValue() {
            // The decoding is identical to ReadValue, so scaled and unscaled reads see the same
            // masked bits.
            TamUInt truncatedValue = new TamUInt(Width);
            truncatedValue.BitData = base.ReadValue().AsUInt32 & truncatedValue.Mask;
            // Scaled = Scale * (raw + Offset). For the PBridge register (Scale 0.5573, Offset 0) a
            // raw 180 reads as about 100.3 Volts, and 255 gives about 142.1.
            return (float)(Scale * (truncatedValue.AsUInt32 + Offset));
        }
        #endregion
    }
}
