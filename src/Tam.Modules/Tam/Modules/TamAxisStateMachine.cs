/*
 * Reports one axis's state and activity level from the shared DeviceStateListener snapshot,
 * reading it afresh on every access and keeping nothing but the axis index and listener. Level
 * maps the current axis state through the static table, while Done stays false and Cancel does
 * nothing, so this machine never finishes or stops by itself.
 */
using System.Collections.Generic;
using Melbenex.Diagnostics;
using Melbenex.Tam.Registers;
using Melbenex.Tam.Requests;
using Melbenex.TriaLink;

namespace Melbenex.Tam.Modules {
    internal sealed class TamAxisStateMachine : IModuleStateMachine {
        /// <summary>
        /// Maps each axis state to an activity level: 0 up to Initializing (disabled as after
        /// power-up, not in use or being initialized), as the Encoder module reads it, 1 while being
        /// disabled, 2 for any enabled or operating state.
        /// </summary>
        private static readonly IDictionary<AxisState, int> Levels = new Dictionary<AxisState, int> {
            { AxisState.Inactive, 0 },
            { AxisState.Initializing, 0 },
            { AxisState.Disabled, 0 },
            { AxisState.Disabling, 1 },
            { AxisState.Enabling, 2 },
            { AxisState.Blocked, 2 },
            { AxisState.Ready, 2 },
            { AxisState.Standstill, 2 },
            { AxisState.Standby, 2 },
            { AxisState.MotionPending, 2 },
            { AxisState.DiscreteMotion, 2 },
            { AxisState.ContinuousMotion, 2 },
            { AxisState.DirectCoupledMotion, 2 },
            { AxisState.TamaCoupledMotion, 2 },
            { AxisState.Arrival, 2 },
            { AxisState.Locked, 2 },
            { AxisState.Disconnect, 2 },
            { AxisState.Stopping, 2 },
            { AxisState.Stop, 2 },
            { AxisState.ErrorStopping, 2 },
        };

        private readonly int _axisIndex;
        private readonly DeviceStateListener _listener;

        public TamAxisStateMachine(int axisIndex, DeviceStateListener listener) {
            _axisIndex = axisIndex;
            _listener = listener;
        }

        public object State {
            get {
                var states = _listener.States;
                var axisState = states.GetAxisState(_axisIndex);
                // An inactive axis reports the device state instead, so callers of State can
                // receive either an AxisState or the device-level state object.
                if (axisState == AxisState.Inactive) {
                    return _listener.States.DeviceState;
                }
                return axisState;
            }
        }

        public bool Done => false;

        /// <summary>
        /// The dictionary indexer throws KeyNotFoundException for an AxisState value that is not
        /// listed in Levels.
        /// </summary>
        public int Level => Levels[_listener.States.GetAxisState(_axisIndex)];

        public void Cancel() {
        }
    }
}
