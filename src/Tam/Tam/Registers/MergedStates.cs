using System;
using System.Globalization;
using Melbenex.Tam.Requests;
using Melbenex.TriaLink;

namespace Melbenex.Tam.Registers
{
    /// <summary>
    /// A wrapper around <see cref="MutableMergedStates"/> preserving system invariants.
    /// </summary>
    public struct MergedStates
    {
        /// <summary>
        /// The transition trigger level, i.e. the value where a state transition is
        /// actually a transition and not a state.
        /// </summary>
        public const int TRANSITION_TRIGGER_LEVEL = 67108863;

        /// <summary>
        /// Holds the merged state word read-only. All state, transition and axis queries forward to
        /// it, and equality, hashing and text conversion use it directly, so the wrapper adds no
        /// data of its own.
        /// </summary>
        private readonly MutableMergedStates _value;

        /// <summary>
        /// Creates a merged states wrapper from an existing value. 
        /// </summary>
        /// <param name="value">The value that is wrapped.</param>
        public MergedStates(TamValue32 value) =>
            _value = value;

        /// <summary>
        /// Internal so that request code can read the raw transition masks while public callers
        /// only see the per-part transition flags.
        /// </summary>
        internal TransitionMasks Transitions =>
            _value.Transitions;

        /// <summary>
        /// Returns the state the tama that controls the isochronous code is in.
        /// </summary>
        /// <value>The state of the isochronous tama.</value>
        public byte IsochronousTamaState =>
            _value.IsochronousTamaState;

        /// <summary>
        /// Returns the state the tama that controls the asynchronous code is in.
        /// </summary>
        /// <value>The state of the asynchronous tama.</value>
        public byte AsynchronousTamaState =>
            _value.AsynchronousTamaState;

        /// <summary>
        /// Returns the device state.
        /// </summary>
        /// <value>The device state.</value>
        public DeviceState DeviceState =>
            _value.DeviceState;

        /// <summary>
        /// Tells whether the isochronous tama was in transition.
        /// </summary>
        /// <value><c>true</c> if the isochronous was in transition; <c>false</c> if isochronous tama was in a stable state.</value>
        public bool IsochronousTamaTransition =>
            _value.IsochronousTamaTransition;

        /// <summary>
        /// Tells whether the asynchronous tama was in transition.
        /// </summary>
        /// <value><c>true</c> if the asynchronous tama was in transition; <c>false</c> if the asynchronous tama was in a stable state.</value>
        public bool AsynchronousTamaTransition =>
            _value.AsynchronousTamaTransition;

        /// <summary>
        /// Tells whether the device was in transition.
        /// </summary>
        /// <value><c>true</c> if the device was in transition; <c>false</c> if the device was in a stable state.</value>
        public bool DeviceTransition =>
            _value.DeviceTransition;

        /// <summary>
        /// Represents the maximum number of axes handled by a servo.
        /// </summary>
        public const int MAX_AXIS_COUNT = 2;

        /// <summary>
        /// Returns the state of an axis.
        /// </summary>
        /// <param name="axisIndex">The index of the queried axis.</param>
        /// <returns>The state of the axis.</returns>
        public AxisState GetAxisState(int axisIndex) => _value.GetAxisState(axisIndex);

        /// <summary>
        /// Returns whether an axis is enabled.
        /// </summary>
        /// <param name="axisIndex">The index of the axis..</param>
        /// <exception cref="ArgumentOutOfRangeException"><paramref name="axisIndex"/> is out of the supported range. <see cref="MAX_AXIS_COUNT"/> is the exclusive upper range bound.</exception>
        /// <returns></returns>
        public bool IsEnabled(int axisIndex)
        {
            // Checked here before the switch, so an out-of-range index fails with an argument
            // exception naming the valid range. With MAX_AXIS_COUNT at 2, only 0 and 1 are
            // accepted. GetAxisState itself is not guarded in this type.
            if (axisIndex < 0 || axisIndex >= MAX_AXIS_COUNT)
                ArgumentExceptionHelper.ThrowOutOfRange(nameof(axisIndex), axisIndex, string.Format(CultureInfo.InvariantCulture, "Axis index must be between 0 and {0}.", MAX_AXIS_COUNT - 1));
            // An axis counts as enabled only in the states listed below. Every other state,
            // including any value added to AxisState later, falls to default and reports not
            // enabled, so a new enabled state must be added to this list.
            switch (GetAxisState(axisIndex))
            {
                case AxisState.Ready:
                case AxisState.Standby:
                case AxisState.MotionPending:
                case AxisState.Arrival:
                case AxisState.Locked:
                case AxisState.Disconnect:
                case AxisState.Stop:
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// Returns whether the specified axis is in a transition.
        /// </summary>
        /// <param name="axisIndex">The index of the axis..</param>
        /// <returns></returns>
        public bool HasAxisTransition(int axisIndex) =>
            _value.HasAxisTransition(axisIndex);

        /// <summary>
        /// Determines whether two specified merged states objects have the same value.
        /// </summary>
        /// <param name="states1">A merged states object.</param>
        /// <param name="states2">A merged states object.</param>
        /// <returns></returns>
        public static bool operator ==(MergedStates states1, MergedStates states2) =>
            states1._value == states2._value;

        /// <summary>
        /// Determines whether two specified merged states objects have different values.
        /// </summary>
        /// <param name="states1">A merged states object.</param>
        /// <param name="states2">A merged states object.</param>
        /// <returns></returns>
        public static bool operator !=(MergedStates states1, MergedStates states2) =>
            !(states1 == states2);

        /// <summary>
        /// Performs an implicit conversion from <see cref="MergedStates"/> to <see cref="TamValue32"/>.
        /// </summary>
        /// <param name="value">The value to convert</param>
        /// <returns>The value casted to the type of this.</returns>
        public static implicit operator TamValue32(MergedStates value) =>
            (TamValue32)value._value;  // allows access to underlying struct

        /// <summary>
        /// Performs an implicit conversion from <see cref="TamValue32"/> to <see cref="MergedStates"/>.
        /// </summary>
        /// <param name="value">The value to convert</param>
        /// <returns>The value casted to the type of this.</returns>
        public static implicit operator MergedStates(TamValue32 value) =>
            new MergedStates(value);

        /// <summary>
        /// Returns a value that indicates whether this value is equal to a specified like.
        /// </summary>
        /// <param name="obj">A value to compare to the value of this like.</param>
        /// <returns></returns>
        public override bool Equals(object obj) =>
            obj is MergedStates && (MergedStates)obj == this;

        /// <summary>
        /// Returns the hash code for this instance.
        /// </summary>
        /// <returns></returns>
        public override int GetHashCode() => _value.GetHashCode();

        /// <summary>
        /// Converts the value of this instance to its equivalent string representation.
        /// </summary>
        /// <returns>The text representation of the value of this instance.</returns>
        public override string ToString() => _value.ToString();
    }
}
