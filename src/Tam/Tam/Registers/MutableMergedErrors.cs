/*
 * Packs a device error code and two axis error codes into one unsigned 32-bit word and reads or
 * writes each field by masking and shifting. Each setter clears only its own field's bits and then
 * ORs in the new value. Because the new value is masked, bits that are too wide for the field are
 * dropped instead of spilling into a neighbour. The struct converts implicitly to and from
 * TamValue32. Equality and hashing use the whole packed word.
 */
using System;
using System.Diagnostics.Contracts;
using Melbenex.Tam;
using Melbenex.TriaLink;

namespace Melbenex.Tam.Registers {
    /// <summary>Merged <see cref="DeviceErrorIdentification"/> with both <see cref="AxisErrorIdentification"/>, see <see cref="TriaLink.TamRegisterSpace.ExchangeRegisterBlock"/> for details.</summary>
    /// <remarks>It is often used as argument for <see cref="M:Melbenex.TriaLink.IExchangeFrame.WriteServiceRequest(System.Guid,Melbenex.TriaLink.Service,Melbenex.TriaLink.TamValue32)"/>.</remarks>
    public struct MutableMergedErrors {
        // State is packed as follows:
        //       31 .. 24    23 .. 12    11 .. 0
        // +--------------+-----------+---------+
        // | device error |  Axis #1  |  Axis 0 |
        // +--------------+-----------+---------+

        #region Types

        [Flags]
        private enum Masks : uint {
            /// <summary>
            /// Bit masks for the three fields: 12 bits per axis and 8 bits for the device. Together
            /// they cover the whole word without overlap.
            /// </summary>
            None = 0,
            FirstAxisError = 0x0000_0FFFU,
            SecondAxisError = 0x00FF_F000U,
            DeviceError = 0xFF00_0000U
        }

        /// <summary>
        /// Shift counts that line each field's lowest bit up with bit 0. Each one must match the
        /// lowest set bit of the mask with the same name.
        /// </summary>
        private enum Offset {
            FirstAxisError = 0,
            SecondAxisError = 12,
            DeviceError = 24
        }

        #endregion

        /// <summary>
        /// A default instance is all zero, so every field reads as its enum's zero value.
        /// </summary>
        private UInt32 _value;

        #region Lifecycle

        /// <summary>Creates a <see cref="MutableMergedErrors"/>.</summary>
        /// <param name="value">The value.</param>
        public MutableMergedErrors(TamValue32 value) {
            // Takes the 32 bits as they are; no field is checked for a known enum value.
            _value = value.AsUInt32;
        }

        #endregion

        /// <summary>Corresponds to <see cref="TamSubRegisters.DeviceError"/>.</summary>
        public DeviceErrorIdentification DeviceError {
            // Shift binds tighter than &, so the value is shifted into bits 31..24 before the mask
            // is applied.
            get { return (DeviceErrorIdentification)((_value & (UInt32)Masks.DeviceError) >> (Int32)Offset.DeviceError); }
            set {
                var mask = (UInt32)Masks.DeviceError;
                _value = (_value & ~mask) | ((UInt32)value << (Int32)Offset.DeviceError & mask);
            }
        }

        /// <summary>
        /// Rejects any index other than 0 or 1 through ArgumentExceptionHelper before a mask is
        /// chosen.
        /// </summary>
        private static void CheckAxisIndex(Int32 axisIndex) {
            if (axisIndex < 0 || axisIndex >= 2) {
                ArgumentExceptionHelper.ThrowOutOfRange("axisIndex", axisIndex, "Axis index must be between 0 and 1.");
            }
        }

        /// <summary>Error of the first or second axis depending on <paramref name="axisIndex"/>.</summary>
        /// <param name="axisIndex">Axis index.</param>
        public AxisErrorIdentification GetAxisError(Int32 axisIndex) {
            CheckAxisIndex(axisIndex);
            var mask = axisIndex == 0 ? (UInt32)Masks.FirstAxisError : (UInt32)Masks.SecondAxisError;
            var offset = axisIndex == 0 ? (Int32)Offset.FirstAxisError : (Int32)Offset.SecondAxisError;
            return (AxisErrorIdentification)((_value & mask) >> offset);
        }

        /// <summary>Error of the first or second axis depending on <paramref name="axisIndex"/>.</summary>
        /// <param name="axisIndex">Axis index.</param>
        /// <param name="value">Error.</param>
        public void SetAxisError(Int32 axisIndex, AxisErrorIdentification value) {
            CheckAxisIndex(axisIndex);
            var mask = axisIndex == 0 ? (UInt32)Masks.FirstAxisError : (UInt32)Masks.SecondAxisError;
            var offset = axisIndex == 0 ? (Int32)Offset.FirstAxisError : (Int32)Offset.SecondAxisError;
            // Example: for axis 1 with value 0x123, (0x123 << 12) & 0x00FFF000 gives 0x00123000.
            // For axis 0, a value of 0x1234 is cut to 0x234.
            _value = (_value & ~mask) | (((UInt32)value << offset) & mask);
        }

        #region Operators and Standard Overrides

        /// <inheritdoc/>
        public static Boolean operator ==(MutableMergedErrors e1, MutableMergedErrors e2) => e1._value == e2._value;

        /// <inheritdoc/>
        public static Boolean operator !=(MutableMergedErrors e1, MutableMergedErrors e2) => !(e1 == e2);

        /// <inheritdoc/>
        public static implicit operator TamValue32(MutableMergedErrors value) => (TamValue32)value._value;

        /// <inheritdoc/>
        public static implicit operator MutableMergedErrors(TamValue32 value) => new MutableMergedErrors(value);

        /// <inheritdoc/>
        public override bool Equals(Object obj) => (obj is MutableMergedErrors) && ((MutableMergedErrors)obj) == this;

        /// <inheritdoc/>
        public override Int32 GetHashCode() => _value.GetHashCode();

        /// <inheritdoc/>
        public override String ToString() {
            // Calls GetAxisError for both valid indices, so the index check never fails here.
            return FormattableString.Invariant($"[Device Errors:{DeviceError}/{GetAxisError(0)}/{GetAxisError(1)}]");
        }

        #endregion
    }
}
