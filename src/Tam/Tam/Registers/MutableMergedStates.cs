using System;
using System.Diagnostics.Contracts;
using System.Globalization;
using Melbenex.Tam;
using Melbenex.Tam.Requests;
using Melbenex.TriaLink;

namespace Melbenex.Tam.Registers {
    /// <summary>Merged <see cref="DeviceState"/> with both <see cref="AxisState"/> and the TamaState, see <see cref="TriaLink.TamRegisterSpace.ExchangeRegisterBlock"/> for details.</summary>
    /// <remarks>It is often used as argument for <see cref="M:Melbenex.TriaLink.IExchangeFrame.WriteServiceRequest(System.Guid,Melbenex.TriaLink.Service,Melbenex.TriaLink.TamValue32)"/>.</remarks>
    public struct MutableMergedStates {
        // State is packed as follows:
        //    31 .. 26      25 .. 22   21 .. 17    16 .. 12     11 .. 6        5 .. 0
        // +-------------+----------+-----------+-----------+------------+------------+
        // | transitions |  Device  |  Axis #1  |  Axis 0   |Asynchronous|Isochronous |
        // |             |          |           |           |TamaState   |TamaState   |
        // +-------------+----------+-----------+-----------+------------+------------+
        #region Enumerations

        [Flags]
        private enum Masks : uint {
            None = 0,
            /// <summary>
            /// Isochronous state takes bits 0..5, asynchronous bits 6..11, axis 0 bits 12..16, axis
            /// 1 bits 17..21 and the device bits 22..25; bits 26..31 are left for the transition
            /// flags.
            /// </summary>
            IsochronousTamaProgram = 0b0000_0000_0000_0000_0000_0000_0011_1111,
            AsynchronousTamaProgram = 0b0000_0000_0000_0000_0000_1111_1100_0000,
            Axis0 = 0b0000_0000_0000_0001_1111_0000_0000_0000,
            Axis1 = 0b0000_0000_0011_1110_0000_0000_0000_0000,
            Device = 0b0000_0011_1100_0000_0000_0000_0000_0000
        }

        private enum Offset {
            IsochronousTamaProgram = 0,
            AsynchronousTamaProgram = 6,
            Axis0 = 12,
            Axis1 = 17,
            Device = 22
        }

        #endregion

        /// <summary>
        /// All states and transition flags share this word, so every setter must keep the other
        /// fields intact.
        /// </summary>
        private UInt32 _value;

        #region Lifecycle

        /// <summary>Creates a view on the value as <see cref="MutableMergedStates"/>.</summary>
        /// <param name="value">The value.</param>
        public MutableMergedStates(TamValue32 value) {
            _value = (UInt32)value;
        }

        #endregion

        #region Transitions

        /// <summary>
        /// True only when every bit of the given mask is set.
        /// </summary>
        private Boolean GetTransition(TransitionMasks transition) =>
            (Transitions & transition) == transition;

        private void SetTransition(TransitionMasks transition, Boolean value) {
            // The low 26 state bits are kept and the transition bits are rebuilt from the current
            // flags with this one flag set or cleared.
            _value = (_value & 0x03FF_FFFFU) | (UInt32)(value ? Transitions | transition : Transitions & ~transition);
        }

        #endregion

        /// <summary>
        /// The top six bits, 26..31, hold the transition flags; TransitionMasks is read unshifted,
        /// so its members must use those bit positions.
        /// </summary>
        internal TransitionMasks Transitions => (TransitionMasks)(_value & 0xFC00_0000U);

        /// <summary>Corresponds to <see cref="TamSubRegisters.TamOperation"/>.</summary>
        public Byte IsochronousTamaState {
            get { return (Byte)(_value & (UInt32)Masks.IsochronousTamaProgram); }
            // The isochronous field starts at bit 0 and needs no shift; values above 0x3F lose
            // their upper bits, for example 0x47 stores as 0x07.
            set { _value = (_value & ~(UInt32)Masks.IsochronousTamaProgram) | (value & (UInt32)Masks.IsochronousTamaProgram); }
        }

        /// <summary>Corresponds to <see cref="TamSubRegisters.TamOperationEx"/>.</summary>
        public Byte AsynchronousTamaState {
            get { return (Byte)((_value & (UInt32)Masks.AsynchronousTamaProgram) >> (Int32)Offset.AsynchronousTamaProgram); }
            set {
                var mask = (UInt32)Masks.AsynchronousTamaProgram;
                // The shift is applied before the mask, so value bits beyond the 6-bit field are
                // dropped rather than written into axis 0.
                _value = (_value & ~mask) | ((UInt32)value << (Int32)Offset.AsynchronousTamaProgram & mask);
            }
        }

        /// <summary>Corresponds to <see cref="TamSubRegisters.DeviceState"/>.</summary>
        public DeviceState DeviceState {
            get { return (DeviceState)((_value & (UInt32)Masks.Device) >> (Int32)Offset.Device); }
            set {
                var mask = (UInt32)Masks.Device;
                // Only 4 bits are stored; a device state above 15 is truncated by the mask.
                _value = (_value & ~mask) | ((UInt32)value << (Int32)Offset.Device & mask);
            }
        }

        /// <summary>Queries or sets whether <see cref="IsochronousTamaState"/> is a valid transition.</summary>
        public Boolean IsochronousTamaTransition {
            get { return GetTransition(TransitionMasks.IsochronousTamaProgram); }
            set { SetTransition(TransitionMasks.IsochronousTamaProgram, value); }
        }

        /// <summary>Queries or sets whether <see cref="AsynchronousTamaState"/> is a valid transition.</summary>
        public Boolean AsynchronousTamaTransition {
            get { return GetTransition(TransitionMasks.AsynchronousTamaProgram); }
            set { SetTransition(TransitionMasks.AsynchronousTamaProgram, value); }
        }

        /// <summary>Queries or sets whether <see cref="DeviceState"/> is a valid transition.</summary>
        public Boolean DeviceTransition {
            get { return GetTransition(TransitionMasks.Device); }
            set { SetTransition(TransitionMasks.Device, value); }
        }

        private static void CheckAxisIndex(Int32 axisIndex) {
            if (axisIndex < 0 || axisIndex >= 2) {
                ArgumentExceptionHelper.ThrowOutOfRange("axisIndex", axisIndex, "Axis index must be between 0 and 1.");
            }
        }

        /// <summary>Queries or sets state of either the first or second axis depending on <paramref name="axisIndex"/>.</summary>
        /// <param name="axisIndex">Axis index. 0 for first axis, 1 for second axis.</param>
        public AxisState GetAxisState(Int32 axisIndex) {
            CheckAxisIndex(axisIndex);
            var mask = axisIndex == 0 ? (UInt32)Masks.Axis0 : (UInt32)Masks.Axis1;
            var offset = axisIndex == 0 ? (Int32)Offset.Axis0 : (Int32)Offset.Axis1;
            return (AxisState)((_value & mask) >> offset);
        }

        /// <summary>Queries or sets state of either the first or second axis depending on <paramref name="axisIndex"/>.</summary>
        /// <param name="axisIndex">Axis index. 0 for first axis, 1 for second axis.</param>
        /// <param name="value">Axis state.</param>
        public void SetAxisState(Int32 axisIndex, AxisState value) {
            CheckAxisIndex(axisIndex);
            var mask = axisIndex == 0 ? (UInt32)Masks.Axis0 : (UInt32)Masks.Axis1;
            var offset = axisIndex == 0 ? (Int32)Offset.Axis0 : (Int32)Offset.Axis1;
            // Each axis field is 5 bits wide, so axis state values above 31 are truncated.
            _value = (_value & ~mask) | (((UInt32)value << offset) & mask);
        }

        /// <summary>Queries whether <see cref="SetAxisState(Int32, AxisState)"/> is a valid transition depending on <paramref name="axisIndex"/>.</summary>
        /// <param name="axisIndex">Axis index. 0 for first axis, 1 for second axis.</param>
        public Boolean HasAxisTransition(Int32 axisIndex) {
            CheckAxisIndex(axisIndex);
            var transition = axisIndex == 0 ? TransitionMasks.Axis0 : TransitionMasks.Axis1;
            return GetTransition(transition);
        }

        /// <summary>Queries whether <see cref="SetAxisState(Int32, AxisState)"/> is a valid transition depending on <paramref name="axisIndex"/>.</summary>
        /// <param name="axisIndex">Axis index. 0 for first axis, 1 for second axis.</param>
        /// <param name="value"><c>true</c> if <see cref="SetAxisState(Int32, AxisState)"/> is a valid transition otherwise <c>false</c>.</param>
        public void SetAxisTransition(Int32 axisIndex, Boolean value) {
            CheckAxisIndex(axisIndex);
            var transition = axisIndex == 0 ? TransitionMasks.Axis0 : TransitionMasks.Axis1;
            SetTransition(transition, value);
        }

        #region Operators and Standard Methods
        /// <inheritdoc/>
        public static Boolean operator ==(MutableMergedStates states1, MutableMergedStates states2) {
            // Equality compares only the 26 state bits, so two values that differ only in
            // transition flags are equal.
            return states1.GetHashCode() == states2.GetHashCode();
        }

        /// <inheritdoc/>
        public static Boolean operator !=(MutableMergedStates states1, MutableMergedStates states2) => !(states1 == states2);

        /// <inheritdoc/>
        [Pure]
        public static implicit operator TamValue32(MutableMergedStates value) => (TamValue32)value._value;

        /// <inheritdoc/>
        [Pure]
        public static implicit operator MutableMergedStates(TamValue32 value) => new MutableMergedStates(value);

        /// <inheritdoc/>
        public override Boolean Equals(Object obj) => (obj is MutableMergedStates) && ((MutableMergedStates)obj) == this;

        /// <inheritdoc/>
        public override Int32 GetHashCode() => (Int32)_value & 0x03FF_FFFF;

        /// <inheritdoc/>
        public override String ToString() {
            // A trailing "!" marks each field whose transition flag is set; the program states
            // print as two-digit hexadecimal.
            return FormattableString.Invariant($"[Device States:{DeviceState}{(DeviceTransition ? "!" : string.Empty)}/{GetAxisState(0)}{(HasAxisTransition(0) ? "!" : string.Empty)}/{GetAxisState(1)}{(HasAxisTransition(1) ? "!" : string.Empty)}/{"0x" + AsynchronousTamaState.ToString("x2", CultureInfo.InvariantCulture)}{(AsynchronousTamaTransition ? "!" : string.Empty)}/{"0x" + IsochronousTamaState.ToString("x2", CultureInfo.InvariantCulture)}{(IsochronousTamaTransition ? "!" : string.Empty)}]");
        }

        #endregion
    }
}
