using System;
using System.Linq;
using Melbenex.TriaLink;

namespace Melbenex.Tam.Periphery {
    /// <summary>
    /// Represents a MInt register that is either read/write or write-only.
    /// </summary>
    public class PeripheryMInt : PeripheryReadonlyMInt, IPeripheryInt, IPeripherySingle  {

        #region ctors
        /// <summary>
        /// Initializes a new instance of the <see cref="PeripheryMInt"/> class.
        /// </summary>       
        /// <param name="device">The peripheryDevice device.</param>
        /// <param name="name">The name of the register.</param>
        /// <param name="description">The description of the register.</param>
        /// <param name="unit">The unit of the scaled value, or an empty string.</param>
        /// <param name="access">The access permission.</param>
        /// <param name="address">The address of the register.</param>
        /// <param name="width">The register width.</param>
        public PeripheryMInt(PeripheryDevice device, string name, string description, string unit, PeripheryAccess access, uint address, byte width) :
            base(device, name, description, unit, access, address, width) {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="PeripheryMInt"/> class.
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
        public PeripheryMInt(PeripheryDevice device, string name, string description, string unit, PeripheryAccess access, uint address, byte width, float offset, float scale) :
            base(device, name, description, unit, access, address, width, offset, scale) {
        }
        #endregion ctors
        

        #region IRegisterSingle Members
        /// <summary>
        /// Writes the specified register values to the device as a bitfield, representing a 32-bit twos complement value.
        /// </summary>
        /// <param name="value">The value written to the register.
        /// Unless the type of the register is SInt or MInt, the function <c>ReadValue</c> is the inverse of <c>WriteValue</c>.
        /// </param>
        public void WriteValue(int value) {
            // The signed value is stored through a TamMInt of the register width, so the bit
            // pattern written is the MInt encoding for that width, not the plain 32-bit twos
            // complement of the argument.
            TamMInt truncatedValue = new TamMInt(Width) { AsInt32 = value };
            base.WriteValue(truncatedValue.BitData);
        }

        /// <summary>
        /// Writes a device value as a linearly scaled number in the range of the device values.
        /// </summary>
        /// <param name="scaledValue">the scaled value written to the register</param>
        public void WriteValue(float scaledValue) {
            // Inverse of ReadScaledValue, which computes Scale * (raw + Offset); hence raw =
            // scaled / Scale - Offset. With Scale 0.5 and Offset 2, a scaled value of 10 becomes
            // raw 18. A Scale of zero makes the division infinite.
            TamMInt truncatedValue = new TamMInt(Width) { AsInt32 = (int)Math.Round  (scaledValue / Scale - Offset) };
            base.WriteValue(truncatedValue.BitData);
        }
         #endregion
    }
}
