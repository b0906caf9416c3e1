/*
 * Runs a command on a Tama virtual machine for one axis and tracks it to completion through a
 * small state field. The constructor picks which program state to watch, the asynchronous or the
 * isochronous one, by machine type. PassControl starts the program and sets Homing, and later
 * reads of State, Done or Level move the field to Done once the watched program state reads zero.
 * Cancel asks a running program to stop.
 */
using System;
using System.Threading;
using Melbenex.Diagnostics;
using Melbenex.TriaLink;

namespace Melbenex.Tam.Modules {
    internal sealed class TamaControl : IModuleStateMachine {
        private readonly TamaVirtualMachine _vm;
        private readonly int _axisIndex;
        private readonly Requests.DeviceStateListener _listener;
        private readonly Func<Registers.MergedStates, int> _stateRetriever;

        private TamaControlState _state;

        public TamaControl(TamaVirtualMachine vm, int axisIndex, Requests.DeviceStateListener listener) {
            var virtualMachine = vm.ParentNode;
            var device = ((ITamDeviceComponent)virtualMachine).Device;
            var registers = device.Register;
            _vm = vm;
            _axisIndex = axisIndex;
            _listener = listener;

            switch (vm.MachineType) {
                case TamaVirtualMachineType.Asynchronous:
                    _stateRetriever = states => states.AsynchronousTamaState;
                    break;
                case TamaVirtualMachineType.Isochronous:
                default:
                    _stateRetriever = states => states.IsochronousTamaState;
                    break;
            }
        }

        private TamaControlState StateInternal {
            get {
                // Locking on the delegate serializes these transitions with the command write and
                // wait in PassControl, which takes the same lock.
                lock (_stateRetriever) {
                    switch (_state) {
                        case TamaControlState.Enabled:
                            // This comparison relies on AxisState's numeric order: an enabled run
                            // counts as done once the axis drops to a state ordered before
                            // Enabling.
                            if (_listener.States.GetAxisState(_axisIndex) < AxisState.Enabling)
                                _state = TamaControlState.Done;
                            break;
                        case TamaControlState.Homing:
                            if (_stateRetriever(_listener.States) == 0)
                                _state = TamaControlState.Done;
                            break;
                        case TamaControlState.CancelingHoming:
                            if (_stateRetriever(_listener.States) == 0)
                                _state = TamaControlState.Done;
                            break;
                    }
                }
                // Because this getter can change _state, every read of State, Done or Level may
                // move the machine to Done.
                return _state;
            }
        }

        public void PassControl(int command) {
            const int MaxWaitingTimeInMilliseconds = 500;
            var enabledState = _vm.StateRegister.Read();
            // With no program loaded, no command is written and the machine is Done at once; a
            // missing stack is initialized before the machine is enabled.
            if (enabledState == TamaVirtualMachineState.NoCode) {
                Log.Warn("Didn't actually home because no Tama program was loaded.");
                _state = TamaControlState.Done;
            } else {
                if (enabledState == TamaVirtualMachineState.NoStack)
                    _vm.Initialize();
                _vm.EnableAndVerify();
                lock(_stateRetriever){
                    _vm.ProgramCommandRegister.Write(command);

                    var start = DateTime.Now;
                    var timeout = TimeSpan.FromMilliseconds(MaxWaitingTimeInMilliseconds);
                    // Busy-waits for up to 500 ms for the program state to leave zero after the
                    // command is written; on timeout it still moves to Homing.
                    while(_stateRetriever(_listener.States) == 0 && (DateTime.Now - start) < timeout) {
                        Thread.Sleep(0);
                    }

                    // If the wait timed out with the program state still zero, the next state read
                    // moves Homing straight to Done.
                    _state = TamaControlState.Homing;
                }
            }
        }

        public object State => StateInternal;

        public bool Done => StateInternal == TamaControlState.Done;

        public int Level => StateInternal == TamaControlState.Homing || StateInternal == TamaControlState.CancelingHoming ? 2 : 1;

        public void Cancel() {
            // A zero program state means nothing is running, so there is nothing to stop;
            // otherwise command 2 is written and the machine waits in CancelingHoming until the
            // state returns to zero.
            if (_stateRetriever(_listener.States) != 0) {
                _state = TamaControlState.CancelingHoming;
                _vm.ProgramCommandRegister.Write(2);
            } else {
                _state = TamaControlState.Done;
            }
        }
    }
}
