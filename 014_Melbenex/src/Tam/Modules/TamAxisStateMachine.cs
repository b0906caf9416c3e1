using System.Collections.Generic;
using Melbenex.Diagnostics;
using Melbenex.Tam.Registers;
using Melbenex.Tam.Requests;
using Melbenex.TriaLink;

namespace Melbenex.Tam.Modules {
    internal sealed class TamAxisStateMachine : IModuleStateMachine {
        /// <summary>
        /// Maps each axis state to an activity level: 0 before initialization, 1 when powered or
        /// motor missing, 2 for any operating state.
        /// </summary>
        private static readonly IDictionary<AxisState, int> Levels = new Dictionary<AxisState, int> {
            { AxisState.Uninitialized, 0 },
            { AxisState.Initializing, 0 },
            { AxisState.NoPower, 1 },
            { AxisState.NoMotor, 1 },
            { AxisState.TamaDisabled, 2 },
            { AxisState.TamaHomed, 2 },
            { AxisState.NormalOperation, 2 },
            { AxisState.ExternalStepGenerator, 2 },
            { AxisState.WaitingStepGenerator, 2 },
            { AxisState.StepGeneratorReady, 2 },
            { AxisState.StepGenerator, 2 },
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
                // An uninitialized axis reports the device state instead, so the caller sees why
                // the axis has not started.
                if (axisState == AxisState.Uninitialized) {
                    return _listener.States.DeviceState;
                }
                return axisState;
            }
        }

        /// <summary>
        /// This machine never finishes; it only mirrors the drive's axis state.
        /// </summary>
        public bool Done => false;

        /// <summary>
        /// Throws if the drive reports an axis state not listed in Levels.
        /// </summary>
        public int Level => Levels[_listener.States.GetAxisState(_axisIndex)];

        public void Cancel() {
        }
    }
}
