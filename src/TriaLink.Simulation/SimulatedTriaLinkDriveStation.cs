using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Linq;
using Melbenex.Diagnostics;
using Melbenex.Tam;
using Melbenex.Tam.Configuration;
using Melbenex.Tam.Registers;
using Melbenex.TriaLink.Packets;
using static Melbenex.TriaLink.Adapter.Simulation.SimulatedTriaLink;

namespace Melbenex.TriaLink.Adapter.Simulation
{
    #region Documentation

    /// <summary>
    /// Represents a simulated TriaLink drive station.
    /// </summary>
    /// <remarks>
    /// <para>
    /// The following diagram shows the state machine of a simulated
    /// TriaLink drive station.
    /// </para>
    /// <para>
    /// Since the state machine is the same on all TriaLink drive
    /// layer stations, the TriaLink drive layer is allowed to use
    /// the state <i>Switching</i> and the event <i>EventSwitchingDone</i>.
    /// </para>
    /// </remarks>
    /// <seealso href="http://en.wikipedia.org/wiki/UML_state_machine">UML state machine (Wikipedia)</seealso>
    #endregion
    [SuppressMessage("Microsoft OOP", "CA1055:"), SuppressMessage("Microsoft Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling")]
    public class SimulatedTriaLinkDriveStation : SimulatedTriaLinkDeviceStation
    {
        private readonly TimeSpan _cycleTimeCurrentController;
        private readonly SimulatedTriaLinkAxis[] _axes;

        // shadow offset for cycle time of current controllers in seconds
        private readonly uint _cycleTimeCurrentControllerShadowOffset;
        private int _numberOfAxesInUse;
        private bool _axesForwardEventInProgress, _driveStopInProgress;

        #region Creation and Destruction
        /// <summary>
        /// Initializes a new instance of the <see cref="SimulatedTriaLinkDriveStation"/>
        /// class with the specified <paramref name="configuration"/>.
        /// </summary>
        /// <param name="configuration">
        /// The configuration of the station to be simulated.
        /// </param>
        protected SimulatedTriaLinkDriveStation(TamDeviceConfiguration configuration, AxisCreator axisCreator) : base(configuration)
        {
            _cycleTimeCurrentController = configuration.SuperFastTaskCycleTime;

            // A zero cycle time would write 0 into the shadow register, and CommitDeviceParameters
            // would then replace it with a tenth of the communication cycle time.
            if (_cycleTimeCurrentController == TimeSpan.Zero)
            {
                Log.Warn(
                    string.Format(
                        CultureInfo.InvariantCulture,
                        "Current controller cycle time missing in configuration of {0}, defaulting to 10μs. Tools like Bode Tuning might not work correctly.",
                        configuration.Parent!.Name));
                // TimeSpan ticks are 100 ns each, so 100 ticks give the 10 µs fallback named in
                // the warning above.
                _cycleTimeCurrentController = new TimeSpan(100); // 10 μS
                Log.Warn("Please re-save the TAM configuration in the non-simulated environment, using TAM SDK > 6.1.1.");
            }

            var registerLayout = RegisterLayout;
            // Without a register layout the constructor stops here, so _axes stays null; Dispose,
            // Reset and OnEventsProcessed check for that, while the indexer, the switch-on and
            // trigger handlers and the command executors do not.
            if (registerLayout is null) return;

            // The shadow offset must be known before InitializeRegisters, which writes the current
            // controller cycle time to it.
            _cycleTimeCurrentControllerShadowOffset = RegisterOffsets.FindShadow(RegisterLayout, "GeneralParameters.CycleTime", "CurrentController");

            InitializeRegisters();

            RegisterComposite? multiAxes;
            try
            {
                multiAxes = registerLayout.FindTaggedComposite("Axes");
            }
            catch (TamException exception)
            {
                Log.Complain("Simulation: Failed to initialize registers.", exception);
                multiAxes = null;
            }

            // No tagged "Axes" composite, or a lookup that threw, leaves the station with no axes
            // and _axes null.
            if (multiAxes == null) return;

            var axes = new List<SimulatedTriaLinkAxis>(multiAxes.Count);
            for (var i = 0; i < multiAxes.Count; i++)
            {
                var actualPositionOffset = RegisterOffsets.Find(multiAxes[i], "AxisSignals.ActualPosition");
                // Axes are counted in layout order, and the first one whose actual position sits
                // at an unsupported ESI address ends the list. Later entries are dropped even if
                // they are supported.
                if (ServicePacket.IsEsiAddress(actualPositionOffset) && !IsSupportedRegister(actualPositionOffset))
                    break;

                // Only axes that get created are counted, so _numberOfAxesInUse never exceeds the
                // axes created here. CommitDeviceParameters may later set it above that.
                _numberOfAxesInUse++;
                if (axisCreator == null)
                {
                    axes.Add(new SimulatedTriaLinkAxis(this, i));
                }
                else
                {
                    var axis = axisCreator(this, i);
                    // A null from the creator would fail later, in every loop over _axes, so it is
                    // rejected here with the creator named as the bad argument.
                    if (axis == null) throw new ArgumentException("Axis creator must not return null references.", nameof(axisCreator));
                    axes.Add(axis);
                }
            }

            _axes = axes.ToArray();
        }
        #endregion

        #region Public Methods
        private void InitializeRegisters()
        {
            // The register holds seconds as a float, so the 10 µs fallback is stored as 1e-5.
            WriteRegister(_cycleTimeCurrentControllerShadowOffset, (TamValue32)(float)_cycleTimeCurrentController.TotalSeconds);
        }

        /// <summary>
        /// Creates a new instance of the <see cref="SimulatedTriaLinkDriveStation"/>
        /// class with the specified <paramref name="configuration"/>.
        /// </summary>
        /// <param name="configuration">
        /// The configuration of the station to be simulated.
        /// </param>
        /// <returns>
        /// The new instance of the <see cref="SimulatedTriaLinkDriveStation"/> class.
        /// </returns>
        public static SimulatedTriaLinkDriveStation Create(TamDeviceConfiguration configuration)
        {
            if (configuration == null) throw new ArgumentNullException(nameof(configuration));
            if (configuration.Parent == null) throw new ArgumentException("Parent must be assigned.", nameof(configuration));

            var station = new SimulatedTriaLinkDriveStation(configuration, null);
            // A power-cycle reset sets the default addresses and periphery registers, rewrites the
            // cycle-time register and initialises every axis before the station is handed out.
            station.Reset(powerCycle: true);

            return station;
        }
        #endregion

        #region Overrides
        /// <summary>
        /// Releases unmanaged and optionally managed resources.
        /// </summary>
        /// <param name="disposing">
        /// Pass <see langword="true"/> to release managed and unmanaged
        /// resources; <see langword="false"/> to release only unmanaged
        /// resources.
        /// </param>
        protected override void Dispose(bool disposing)
        {
            // _axes is null when the constructor returned early, so there are no axes to dispose.
            if (disposing && _axes != null)
            {
                foreach (var axis in _axes)
                {
                    axis.Dispose();
                }
            }

            base.Dispose(disposing);
        }
        #endregion

        #region Internal Properties

        /// <summary>
        /// Gets the simulated axis at the specified index.
        /// </summary>
        /// <value>
        /// The simulated axis at the specified index.
        /// </value>
        public SimulatedTriaLinkAxis this[int index]
        {
            get
            {
                // Only the upper bound is checked; a negative index reaches the array and throws
                // IndexOutOfRangeException there.
                if (index >= _axes.Length)
                    throw new ArgumentOutOfRangeException(nameof(index), string.Format(CultureInfo.InvariantCulture, "No simulated axis with index {0} exists", index));
                return _axes[index];
            }
        }
        #endregion

        #region Private Methods

        /// <summary>
        /// Forwards the specified <paramref name="forwardAxisEvent"/> to all
        /// axes.
        /// </summary>
        /// <param name="forwardAxisEvent">
        /// The event to be forwarded to all axes.
        /// </param>
        /// <param name="desiredAxisState">
        /// The minimum desired state all axes shall have to consider the event
        /// handled, so its transition has finished.
        /// </param>
        /// <param name="driveStateWhenAxesEventDone">
        /// The drive state to be set when all axes reached minimum
        /// <paramref name="desiredAxisState"/>
        /// </param>
        /// <returns>
        /// <see langword="true"/> if all axes are in at least
        /// <paramref name="desiredAxisState"/>; <see langword="false"/> otherwise.
        /// </returns>
        private bool ForwardEventToAllAxesChangeDriveStateAfterwards(AxisEvent forwardAxisEvent, AxisState desiredAxisState, DeviceState driveStateWhenAxesEventDone)
        {
            var eventDone = false;
            if (!_axesForwardEventInProgress)
            {
                foreach (var axis in _axes)
                    axis.DoTransition(forwardAxisEvent);
                _axesForwardEventInProgress = true;
            }
            else if (AreAllAxesAtLeastInState(desiredAxisState))
            {
                eventDone = ChangeDeviceStateDueToEvent(driveStateWhenAxesEventDone);
                _axesForwardEventInProgress = false;
            }

            return eventDone;
        }

        /// <summary>
        /// Every axis gets the request, even after one has failed, because &amp;= does not
        /// short-circuit. The result is true only if all transitions succeeded.
        /// </summary>
        private bool SetEventRequestForAllAxes(AxisEvent @event, int eventParameter)
        {
            var eventDone = true;
            foreach (var axis in _axes)
                eventDone &= axis.DoTransition(@event, eventParameter);
            return eventDone;
        }

        /// <summary>
        /// "At least in state" means a value at or below the required one, so the AxisState
        /// ordering has lower values standing for further-reached states. Returns true when there
        /// are no axes.
        /// </summary>
        private bool AreAllAxesAtLeastInState(AxisState requiredAxisState)
        {
            var currentMinAxisState = true;
            foreach (var axis in _axes)
                currentMinAxisState &= axis.State <= requiredAxisState;
            return currentMinAxisState;
        }

        protected sealed override void CommitDeviceParameters()
        {
            // A zero shadow value is replaced with a tenth of the communication cycle time, e.g. 1
            // ms gives 100 µs. This must happen before base.CommitDeviceParameters commits the
            // registers.
            if (ReadRegister(_cycleTimeCurrentControllerShadowOffset).AsSingle == 0)
            {
                WriteRegister(_cycleTimeCurrentControllerShadowOffset, (TamValue32)(ReadRegister(CommunicationCycleTimeShadowOffset).AsSingle / 10));
            }

            base.CommitDeviceParameters();

            // With a motor base configuration the axis count follows the configuration, 2 or 1,
            // not the layout, so it can exceed _axes.Length; the loop below guards for that.
            if (MotorBaseConfiguration.HasValue)
            {
                switch (MotorBaseConfiguration)
                {
                    case Melbenex.TriaLink.MotorBaseConfiguration.TwoDCMotors:
                    case Melbenex.TriaLink.MotorBaseConfiguration.NoMotorTwoAxes:
                        _numberOfAxesInUse = 2;
                        break;
                    default:
                        _numberOfAxesInUse = 1;
                        break;
                }
            }

            if (_axes != null)
            {
                for (var i = 0; i < _numberOfAxesInUse; i++)
                {
                    if (_axes.Length - 1 < i)
                    {
                        Trace.Fail(
                            string.Format(
                                CultureInfo.InvariantCulture,
                                "Simulation: Expected {0} axes, but found only {1} during commiting drive parameters.", i + 1, _axes.Length),
                            "Error");
                        // Missing axes are reported and skipped, so the remaining in-use axes
                        // still get their parameters.
                        continue;
                    }

                    _axes[i].SetInternalParameters();
                }
            }
        }
        #endregion

        #region DriveState Events in specific DriveStates

        /// <summary>
        /// Configures what shall happen when executing the event <see cref="DeviceEvent.SwitchOn"/>.
        /// </summary>
        protected override void OnEventSwitchOn()
        {
            base.OnEventSwitchOn();

            foreach (var axis in _axes)
            {
                // Axes take on the drive's current request command before they are reset, so their
                // later responses carry it.
                axis.AxisRequestCommand = DeviceRequestCommand;
                axis.DoTransition(AxisEvent.ResetToPower);
            }
        }

        /// <summary>
        /// Configures what happens when a trigger is received while being 
        /// operational.
        /// </summary>
        /// <param name="trigger">The trigger received.</param>
        /// <returns>
        /// <see langword="true"/> if the trigger has triggered the execution
        /// of an event; <see langword="false"/> otherwise.
        /// </returns>
        protected override bool ProcessTriggerWhileBeingOperational(DeviceEvent trigger)
        {
            switch (trigger)
            {
                case DeviceEvent.SwitchOff:
                    return base.ProcessTriggerWhileBeingOperational(DeviceEvent.SwitchOff);
                case DeviceEvent.SwitchOn:
                    return ForwardEventToAllAxesChangeDriveStateAfterwards(AxisEvent.Enable, AxisState.Stop, DeviceState.Operational);
                case DeviceEvent.SetMotorConfiguration:
                    return ForwardEventToAllAxesChangeDriveStateAfterwards(AxisEvent.Enable, AxisState.Stop, DeviceState.ReadyToSwitchOn);
                case DeviceEvent.DisableAllAxes:
                    // QuickStop, Fault and FaultReset share a pattern. The first call sends
                    // path-planner command 9 to every axis and returns false. Later calls wait
                    // until every axis is at least Stopped before the follow-up step.
                    if (!_driveStopInProgress)
                    {
                        SetEventRequestForAllAxes(AxisEvent.SetControlParameters, 9);
                        _driveStopInProgress = true;
                        return false;
                    }

                    if (AreAllAxesAtLeastInState(AxisState.Stop))
                    {
                        var eventDone = ForwardEventToAllAxesChangeDriveStateAfterwards(AxisEvent.Enable, AxisState.Stop, DeviceState.ReadyToSwitchOn);
                        // This stays set while the forwarded enable is still pending, so the next
                        // QuickStop resumes the forward instead of sending another stop.
                        _driveStopInProgress = _axesForwardEventInProgress;
                        return eventDone;
                    }

                    return false;
                case DeviceEvent.FaultOff:
                    if (!_driveStopInProgress)
                    {
                        SetEventRequestForAllAxes(AxisEvent.SetControlParameters, 9);
                        _driveStopInProgress = true;
                        return false;
                    }

                    if (AreAllAxesAtLeastInState(AxisState.Stop))
                    {
                        // Once all axes are stopped, the drive goes straight into Fault without
                        // forwarding any axis event.
                        ChangeDeviceStateDueToEvent(DeviceState.FaultPending);
                        _driveStopInProgress = false;
                        return true;
                    }

                    return false;
                case DeviceEvent.Reboot:
                    if (!_driveStopInProgress)
                    {
                        SetEventRequestForAllAxes(AxisEvent.SetControlParameters, 9);
                        _driveStopInProgress = true;
                        return false;
                    }

                    if (AreAllAxesAtLeastInState(AxisState.Stop))
                    {
                        var eventDone = ForwardEventToAllAxesChangeDriveStateAfterwards(AxisEvent.Disable, AxisState.Disabled, DeviceState.FaultPending);
                        _driveStopInProgress = _axesForwardEventInProgress;
                        return eventDone;
                    }

                    return false;
                default:
                    return base.ProcessTriggerWhileBeingOperational(trigger);
            }
        }
        #endregion

        #region Update Logic

        /// <summary>
        /// Configures things to do after processing an event.
        /// </summary>
        /// <param name="actualTick">The actual system tick.</param>
        protected override void OnEventsProcessed(Timestamp actualTick)
        {
            base.OnEventsProcessed(actualTick);

            if (_axes != null)
            {
                foreach (var axis in _axes)
                {
                    axis.ExecuteStateMachine(actualTick);
                }
            }
        }
        #endregion

        #region Reset

        /// <summary>
        /// Reset the device.
        /// </summary>
        /// <param name="powerCycle">
        /// <see langword="true"/> to perform a power cycle, <see langword="false"/> to only remove the idle state.
        /// </param>
        public override void Reset(bool powerCycle)
        {
            base.Reset(powerCycle);

            if (powerCycle)
            {
                InitializeRegisters();
                _axesForwardEventInProgress = false;
                _driveStopInProgress = false;
                if (_axes != null)
                {
                    foreach (var axis in _axes)
                    {
                        axis.Initialize();
                    }
                }
            }
            else
            {
                // A reset without power cycle brings the drive down through a quick stop instead
                // of reinitialising registers and axes.
                DoTransition(DeviceEvent.DisableAllAxes, 1);
            }
        }
        #endregion

        /// <summary>
        /// Executes the specified axis control request and creates the 
        /// appropriate response.
        /// </summary>
        /// <param name="request">
        /// The request to be executed.
        /// </param>
        /// <returns>
        /// The response of the request.
        /// </returns>
        protected override IAxisControlResponse ExecuteAxisControlCommand(IAxisControlRequest request)
        {
            // Bit n of AxisNumbers selects axis n. Bits for axes not in use, or for axes that
            // could not be activated, are cleared, so the response lists only the axes that took
            // the command. For example, 0b11 with one axis in use answers 0b01. Bits at or above
            // _axes.Length are never inspected and are echoed unchanged.
            var numbersReached = (int)request.AxisNumbers;
            var axisRequestTime = default(Timestamp);
            var numberOfAxes = _numberOfAxesInUse;
            for (var axisNumber = 0; axisNumber < _axes.Length; axisNumber++)
            {
                if ((numbersReached & (1 << axisNumber)) > 0)
                {
                    if (axisNumber < numberOfAxes)
                    {
                        var axis = _axes[axisNumber];
                        axis.AxisRequestCommand = request.TamRequest;
                        if ((request.AxisControlCommands & AxisControlCommands.Initialize) != 0)
                        {
                            axis.DoTransition(AxisEvent.Configure);
                            axis.WaitTransitionDone();
                        }
                        // When ClearErrors is requested, activation and deactivation are skipped.
                        if ((request.AxisControlCommands & AxisControlCommands.ResetError) == 0)
                        {
                            if ((request.AxisControlCommands & AxisControlCommands.Enable) != 0)
                            {
                                // Activation needs an Off or Stopped axis with no error; otherwise
                                // the axis bit is dropped from the reply.
                                if ((axis.State == AxisState.Disabled || axis.State == AxisState.Stop) && axis.Error == AxisErrorIdentification.None)
                                {
                                    axis.DoTransition(AxisEvent.Enable);
                                    axis.WaitTransitionDone();
                                }
                                else
                                    numbersReached &= ~(1 << axisNumber);
                            }
                            else
                            {
                                axis.DoTransition(AxisEvent.Disable);
                                axis.WaitTransitionDone();
                            }
                        }
                        // With several axes the response carries the request time of the last axis
                        // handled.
                        axisRequestTime = axis.AxisRequestTime;
                    }
                    else
                        numbersReached &= ~(1 << axisNumber);
                }
            }

            return request.CreateResponse(StationAddress, Port.Dsp, (AxisNumbers)numbersReached, request.AxisControlCommands, axisRequestTime);
        }

        /// <summary>
        /// Executes the specified move request and creates the appropriate 
        /// response.
        /// </summary>
        /// <param name="request">
        /// The request to be executed.
        /// </param>
        /// <returns>
        /// The ecevution result response of the request.
        /// </returns>
        protected override IMoveResponse ExecuteMoveCommand(IMoveFloatRequest request)
        {
            var numbersReached = Move(request.AxisNumbers, request.TamRequest, request.PathPlannerCommand, request.PathPlannerDirection, request.Velocity, request.PositionOrDistance, out var axisRequestTime);
            return request.CreateResponse(StationAddress, Port.Dsp, numbersReached, request.PathPlannerCommand, request.PathPlannerDirection, false, axisRequestTime);
        }

        /// <summary>
        /// Executes the specified move request with a double precision position and creates the
        /// appropriate response; the response has the layout of the single precision one.
        /// </summary>
        /// <param name="request">
        /// The request to be executed.
        /// </param>
        /// <returns>
        /// The ecevution result response of the request.
        /// </returns>
        protected override IMoveResponse ExecuteMoveCommand(IMoveDoubleRequest request)
        {
            var numbersReached = Move(request.AxisNumbers, request.TamRequest, request.PathPlannerCommand, request.PathPlannerDirection, request.Velocity, request.PositionOrDistance, out var axisRequestTime);
            return ((IMoveFloatRequest)request).CreateResponse(StationAddress, Port.Dsp, numbersReached, request.PathPlannerCommand, request.PathPlannerDirection, false, axisRequestTime);
        }

        /// <summary>
        /// Hands a move to the path planners of the selected axes in use.
        /// </summary>
        /// <returns>The selected axes that took the move.</returns>
        private AxisNumbers Move(AxisNumbers axisNumbers, TamValue32 tamRequest, PathPlannerCommand pathPlannerCommand, PathPlannerDirection pathPlannerDirection, float velocity, double positionOrDistance, out Timestamp axisRequestTime)
        {
            var numbersReached = (int)axisNumbers;
            axisRequestTime = default(Timestamp);
            var numberOfAxes = _numberOfAxesInUse;
            for (var axisNumber = 0; axisNumber < _axes.Length; axisNumber++)
            {
                var useAxis = (numbersReached & (1 << axisNumber)) > 0;
                if (axisNumber < numberOfAxes)
                {
                    if (useAxis)
                    {
                        var axis = _axes[axisNumber];
                        axis.AxisRequestCommand = tamRequest;
                        axis.PathPlanner.Command = PathPlannerCommand.NoCommand;
                        axis.PathPlanner.Direction = pathPlannerDirection;
                        switch (pathPlannerCommand)
                        {
                            case PathPlannerCommand.MoveVelocity:
                            case PathPlannerCommand.MoveVelocity_Acc:
                                axis.PathPlanner.NewVelocity = velocity;
                                break;
                            default:
                                // A velocity of 0 on a position move is read as unlimited and
                                // replaced by 1e30 before the planner sees it.
                                axis.PathPlanner.NewVelocity = velocity == 0 ? 1e30f : velocity;
                                axis.PathPlanner.NewPosition = positionOrDistance;
                                break;
                        }
                        axis.DoTransition(AxisEvent.SetControlParameters, (int)pathPlannerCommand);
                        axis.WaitTransitionDone();
                        axisRequestTime = axis.AxisRequestTime;
                    }
                }
                else if (useAxis)
                    numbersReached &= ~(1 << axisNumber);
            }

            return (AxisNumbers)numbersReached;
        }

        /// <summary>
        /// With the device simulation the execution of a Test Signal command generates always a positive response immediately.
        /// </summary>
        /// <param name="request">The request to be executed.</param>
        /// <returns>The execution result response.</returns>
        protected override ITestSignalResponse ExecuteTestSignalCommand(ITestSignalRequest request)
        {
            return request.CreateResponse(StationAddress, Port.Dsp, request.AxisNumbers, request.TestSignalCommand, request.Frequency, request.Amplitude, request.FrameSize, request.WaitSize);
        }

        #region Obsolete Stuff.

        [EditorBrowsable(EditorBrowsableState.Never)]
        [Obsolete("Use the new constructor. Assign the arguments to the TamDeviceConfiguration properties and use the EstablishParentNavigation method to pass a TamStationConfiguration.", true)]
        protected SimulatedTriaLinkDriveStation(uint hardwareId, byte hardwareRevision, UniqueDeviceId hardwareSerialNumber, uint fpgaFirmwareId, uint peripheryLayoutId, uint dspFirmwareId, uint registerLayoutId, uint tamaVirtualMachineId, int cycleTimePathPlanner, AxisCreator axisCreator)
            : base(null!)
        {
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        [Obsolete("Use one of the other Create overloads. Assign the arguments to the TamDeviceConfiguration properties and use the EstablishParentNavigation method to pass a TamStationConfiguration.", true)]
        public static SimulatedTriaLinkDriveStation Create(ProductType type, byte localNodeNumber, byte hardwareRevision, UniqueDeviceId hardwareSerialNumber, uint fpgaFirmwareId, uint peripheryLayoutId, uint dspFirmwareId, uint registerLayoutId, uint tamaVirtualMachineId)
        {
            return null!;
        }

        [Obsolete("Use the RegisterLayout property in your constructor for getting offsets. Use Reset for state reset.", true)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public override void InitializeRegisters(RegisterComposite registerLayout)
        {
        }

        #endregion
        protected delegate SimulatedTriaLinkAxis AxisCreator(SimulatedTriaLinkDriveStation drive, int axisIndex);
    }
}
