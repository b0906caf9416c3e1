using System;
using System.Threading;
using Melbenex.Diagnostics;
using Melbenex.Tam.Registers;
using Melbenex.TriaLink;

namespace Melbenex.TriaLink.Adapter.Simulation {
	/// <summary>
	/// Simulates a TriaLink axis.
	/// This implementation mimics the behavior of Melbenex drive firmwares.
	/// </summary>
	public class SimulatedTriaLinkAxis : IDisposable {
		#region Registers
		readonly uint _actualPositionOffset;
		readonly uint _stateOffset;
		readonly uint _errorOffset;
		readonly uint _eventOffset;
		readonly uint _eventParameterOffset;
		readonly uint _requestSignalOffset;
		readonly uint _requestCommandOffset;
		readonly uint _requestTimeOffset;
		readonly uint _positionControllerCommitSwitchOffset;
		readonly uint _currentControllerCommitSwitchOffset;
		#endregion

		bool _disposed;
		readonly Type _positionType;

		/// <summary>
		/// Describes methods to create a <see cref="SimulatedPathPlanner"/>.
		/// </summary>
		/// <param name="axis">The axis hosting the created path planner.</param>
		/// <returns>The path planner.</returns>
		protected delegate SimulatedPathPlanner PathPlannerCreator(SimulatedTriaLinkAxis axis);

		/// <summary>
		/// Initializes a new instance of the <see cref="SimulatedTriaLinkAxis"/> class.
		/// </summary>
		/// <param name="drive">The drive where the axis resides.</param>
		/// <param name="index">The zero-based index of the axis.</param>
		/// <param name="pathPlannerCreator">
		/// The function to create the path planner. If <c>null</c>, a path planner is
		/// used that reacts immediately (no motion, just jump to the target).
		/// </param>
		/// <exception cref="ArgumentException"><paramref name="pathPlannerCreator"/> is returning <c>null</c>.</exception>
		protected SimulatedTriaLinkAxis(SimulatedTriaLinkDriveStation drive, int index, PathPlannerCreator pathPlannerCreator) {
			if (drive == null)
				throw new ArgumentNullException(nameof(drive));

			Drive = drive;
			Index = index;
			if (pathPlannerCreator == null)
				PathPlanner = new SimulatedPathPlanner(this);
			else {
				PathPlanner = pathPlannerCreator(this);
				// A creator returning null is rejected here, before any register lookup.
				if (PathPlanner == null)
					throw new ArgumentException("Path planner creator must not return null references.", nameof(pathPlannerCreator));
			}

			// The index selects this axis's register composite among the drive's tagged axes; all
			// register offsets below are relative to the drive's register memory.
			var axesComposite = (RegisterComposite) drive.RegisterLayout.FindTaggedComposite("Axes")[index];

			_actualPositionOffset = RegisterOffsets.Find(axesComposite, "AxisSignals.ActualPosition");
			_positionType = RegisterOffsets.GetType(axesComposite, "AxisSignals.ActualPosition");

			_stateOffset = RegisterOffsets.Find(axesComposite, "AxisSignals.State");
			_errorOffset = RegisterOffsets.Find(axesComposite, "AxisSignals.Error");
			_eventOffset = RegisterOffsets.Find(axesComposite, "InternalTags.Event", "Axis");
			_eventParameterOffset = RegisterOffsets.Find(axesComposite, "InternalTags.EventParameter", "Axis");
			_requestSignalOffset = RegisterOffsets.Find(axesComposite, "AxisSignals.TamRequest");
			_requestCommandOffset = RegisterOffsets.Find(axesComposite, "InternalTags.TamRequest", "Axis");
			_requestTimeOffset = RegisterOffsets.Find(axesComposite, "InternalTags.CommandTime", "Axis");

			_positionControllerCommitSwitchOffset = RegisterOffsets.Find(axesComposite, "CommitSwitch", "PositionController");
			_currentControllerCommitSwitchOffset = RegisterOffsets.Find(axesComposite, "CommitSwitch", "CurrentController");
		}

		internal SimulatedTriaLinkAxis(SimulatedTriaLinkDriveStation drive, int index)
			: this(drive, index, null) {
		}

		/// <summary>
		/// Disposes the object.
		/// </summary>
		public void Dispose() {
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// Disposes the object.
		/// </summary>
		/// <param name="disposing"></param>
		protected virtual void Dispose(bool disposing) {
			// Only sets the flag that ends WaitTransitionDone; nothing else is released.
			_disposed = true;
		}

		/// <summary>
		/// Gets the axis event register.
		/// </summary>
		AxisEvent Event {
			get { return (AxisEvent) Drive.ReadRegister(_eventOffset).AsInt32; }
			set { Drive.WriteRegister(_eventOffset, (TamValue32) (int) value); }
		}

		/// <summary>
		/// Gets the axis event argument register.
		/// </summary>
		int EventArgument {
			get { return (int) Drive.ReadRegister(_eventParameterOffset); }
			set { Drive.WriteRegister(_eventParameterOffset, (TamValue32) value); }
		}

		/// <summary>
		/// Gets the drive where this axis resides.
		/// </summary>
		public SimulatedTriaLinkDriveStation Drive { get; }

		/// <summary>
		/// Gets the axis index.
		/// </summary>
		public int Index { get; }

		/// <summary>
		/// Gets the path planner used for this axis.
		/// </summary>
		public SimulatedPathPlanner PathPlanner { get; }

		/// <summary>
		/// Gets or sets the actual position.
		/// </summary>
		/// <value>The actual position.</value>
		public double ActualPosition {
			get { return ReadPositionRegister(_actualPositionOffset); }
			set { WritePositionRegister(_actualPositionOffset, value); }
		}

		/// <summary>
		/// Gets or sets the <see cref="AxisState"/>.
		/// </summary>
		/// <value>The <see cref="AxisState"/>.</value>
		public AxisState State {
			get { return (AxisState) Drive.ReadRegister(_stateOffset).AsInt32; }
			set {
				Drive.WriteRegister(_stateOffset, (TamValue32) (int) value);
				// The drive's merged state summary is copied, updated for this axis and stored
				// back, keeping it in step with the per-axis register.
				var m = Drive.MergedStates;
				m.SetAxisState(Index, value);
				Drive.MergedStates = m;
			}
		}

		/// <summary>
		/// Gets or sets the <see cref="AxisErrorIdentification"/>.
		/// </summary>
		/// <value>The <see cref="AxisErrorIdentification"/> of the latest error.</value>
		public AxisErrorIdentification Error {
			get { return (AxisErrorIdentification) Drive.ReadRegister(_errorOffset).AsInt32; }
			set {
				Drive.WriteRegister(_errorOffset, (TamValue32) (int) value);
				// Same copy, update and store pattern as State, for the merged error summary.
				var m = Drive.MergedErrors;
				m.SetAxisError(Index, value);
				Drive.MergedErrors = m;
			}
		}

		public TamValue32 AxisRequestSignal {
			get { return Drive.ReadRegister(_requestSignalOffset); }
			set { Drive.WriteRegister(_requestSignalOffset, value); }
		}

		public TamValue32 AxisRequestCommand {
			get { return Drive.ReadRegister(_requestCommandOffset); }
			set { Drive.WriteRegister(_requestCommandOffset, value); }
		}

		public Timestamp AxisRequestTime {
			get { return (Timestamp) Drive.ReadRegister(_requestTimeOffset); }
			set { Drive.WriteRegister(_requestTimeOffset, (TamValue32) value); }
		}

		void SetEnable(bool enable) {
			if (enable) {
				// Enabling syncs the planner's position and target to the actual position so the
				// axis does not jump; disabling has no effect here.
				PathPlanner.Position = PathPlanner.TargetPosition = ActualPosition;
			}
		}

		void CheckCommit(uint offset) {
			// A nonzero commit switch makes the drive commit that block, then the switch is reset
			// to zero so each request commits once.
			if (Drive.ReadRegister(offset) > (TamValue32) 0) {
				Drive.Commit(offset);
				Drive.WriteRegister(offset, (TamValue32) 0);
			}
		}

		internal void Initialize() {
			PathPlanner.Initialize();
		}

		internal void SetInternalParameters() {
			PathPlanner.SetSampleTime((float) Drive.CommunicationCycleTime.TotalSeconds);
			PathPlanner.CommitParameters();
		}

		internal double ReadPositionRegister(uint offset) {
			var low = Drive.ReadRegister(offset);
			double position;
			if (_positionType == typeof(double)) {
				// A double position occupies two consecutive registers, low word first at the
				// offset and the high word at the next one.
				position = Float64.ToDouble((uint) low, (uint) Drive.ReadRegister(RegisterOffsets.Increment(offset, 1)));
			} else if (_positionType == typeof(Float40)) {
				position = (double) new Float40(low, Drive.ReadRegister(RegisterOffsets.Increment(offset, 1)));
			} else {
				position = low.AsSingle;
			}
			return position;
		}

		internal void WritePositionRegister(uint offset, double value) {
			// An offset of zero is treated as no register and the write is skipped.
			if (offset != 0) {
				TamValue32 low;
				if (_positionType == typeof(double)) {
					var pair = Float64.ConvertToTamValue32Pair(value);
					low = pair.Value0;
					Drive.WriteRegister(RegisterOffsets.Increment(offset, 1), pair.Value1);
				} else if (_positionType == typeof(Float40)) {
					var pair = Float40.ConvertToTamValue32Pair((Float40) value);
					low = pair.Value0;
					Drive.WriteRegister(RegisterOffsets.Increment(offset, 1), pair.Value1);
				} else { //float32
					low = (TamValue32) (float) value;
				}
				// The low word is written last, after the high word.
				Drive.WriteRegister(offset, low);
			}
		}

		/// <summary>
		/// See <see cref="DriveStationMonitorInformation.ExecuteAxisStateMachine"/>.
		/// </summary>
		/// <param name="actualTick">For communication timeouts.</param>
		internal void ExecuteStateMachine(Timestamp actualTick) {
			// Handle commit switch.
			CheckCommit(_positionControllerCommitSwitchOffset);
			CheckCommit(_currentControllerCommitSwitchOffset);

			// Event
			var @event = Event;

			var newEventTransition = @event != 0;
			if (newEventTransition) {
				// A new event latches the pending request command into the request signal and
				// stamps it with this cycle's tick, before the state machine clears the event.
				AxisRequestSignal = AxisRequestCommand;
				AxisRequestTime = actualTick;
			}

			var oldState = State;


			var state = oldState;
			switch (state) {
			case AxisState.Inactive:
				switch (@event) {
				case AxisEvent.None:
					break;
				case AxisEvent.Configure:
					state = AxisState.Disabled;
					Event = AxisEvent.None;
					break;
				default:
					Event = AxisEvent.None;
					break;
				}
				break;
			case AxisState.Disabled: {
				switch (@event) {
				case AxisEvent.Unconfigure:
					state = AxisState.Inactive;
					break;
				case AxisEvent.Enable:
					SetEnable(true);
					state = AxisState.Enabling;
					break;
				case AxisEvent.CommunicationTimeoutError:
				case AxisEvent.ControlLoopTimeoutError:
				case AxisEvent.SoftwareError:
					state = AxisState.Disabled;
					if (Error == AxisErrorIdentification.None)
						Error = (AxisErrorIdentification) EventArgument;
					break;
				case AxisEvent.ResetToPower:
					Error = AxisErrorIdentification.None;
					break;
				}
				// In Disabled and Enabled every non-None event is consumed, including ones the
				// inner switch ignores.
				if (@event != AxisEvent.None)
					Event = AxisEvent.None;
				break;
			} // end case AxisState.Disabled
			case AxisState.Enabling: {
				switch (@event) {
				case AxisEvent.Unconfigure:
					SetEnable(false);
					state = AxisState.Inactive;
					break;
				case AxisEvent.Disable:
					SetEnable(false);
					state = AxisState.Disabled;
					break;
				case AxisEvent.CommunicationTimeoutError:
				case AxisEvent.ControlLoopTimeoutError:
				case AxisEvent.SoftwareError:
					SetEnable(false);
					state = AxisState.Disabled;
					if (Error == AxisErrorIdentification.None)
						Error = (AxisErrorIdentification) EventArgument;
					break;
				default:
					state = AxisState.Standstill;
					// Any other event in Enabled, including None, moves the axis to Moving and
					// reports a transition, so an enabled axis stays in Enabled for at most one
					// cycle.
					newEventTransition = true;
					break;
				}
				if (@event != AxisEvent.None)
					Event = AxisEvent.None;
				break;
			} // end case AxisState.Enabling
			case AxisState.Standstill:
			case AxisState.DiscreteMotion:
			case AxisState.ContinuousMotion:
			case AxisState.DirectCoupledMotion:
			case AxisState.Stopping:
			case AxisState.Stop:
			case AxisState.Disconnect: {
				switch (@event) {
				case AxisEvent.None:
					break;
				case AxisEvent.ResetToPower:
					// In the moving group, ResetToPower clears the error only in Moving; in the
					// other states the event is consumed without effect.
					if (state == AxisState.Standstill)
						Error = AxisErrorIdentification.None;
					Event = AxisEvent.None;
					break;
				case AxisEvent.Unconfigure:
					SetEnable(false);
					state = AxisState.Inactive;
					Event = AxisEvent.None;
					break;
				case AxisEvent.Disable:
					SetEnable(false);
					state = AxisState.Disabled;
					Event = AxisEvent.None;
					break;
				case AxisEvent.SetControlParameters:
					PathPlanner.Command = (PathPlannerCommand) EventArgument;
					Event = AxisEvent.None;
					break;
				case AxisEvent.CommunicationTimeoutError:
				case AxisEvent.SoftwareError:
					PathPlanner.Command = PathPlannerCommand.EmergencyStop;
					// Both events abort the path planner, but a software error leaves Disable as
					// the next event so the axis is disabled on the following cycle, while a
					// communication timeout keeps the motion state.
					switch (@event) {
					case AxisEvent.CommunicationTimeoutError:
						Event = AxisEvent.None;
						break;
					case AxisEvent.SoftwareError:
						Event = AxisEvent.Disable;
						break;
					}
					// Only the first error is kept; later errors never overwrite a stored error
					// until ResetToPower clears it.
					if (Error == AxisErrorIdentification.None)
						Error = (AxisErrorIdentification) EventArgument;
					break;
				case AxisEvent.ControlLoopTimeoutError:
					SetEnable(false);
					state = AxisState.Disabled;
					if (Error == AxisErrorIdentification.None)
						Error = (AxisErrorIdentification) EventArgument;
					Event = AxisEvent.None;
					break;
				default:
					Event = AxisEvent.None;
					break;
				}
				break;
			} // end case
			case AxisState.Initializing: {
				switch (@event) {
				case AxisEvent.None:
				// Disable is left pending while Configurating, so it is handled once the axis
				// reaches another state.
				case AxisEvent.Disable:
					break;
				case AxisEvent.Unconfigure:
					SetEnable(false);
					state = AxisState.Inactive;
					Event = AxisEvent.None;
					break;
				case AxisEvent.ControlLoopTimeoutError:
					SetEnable(false);
					state = AxisState.Disabled;
					if (Error == AxisErrorIdentification.None)
						Error = (AxisErrorIdentification) EventArgument;
					Event = AxisEvent.None;
					break;
				default:
					Event = AxisEvent.None;
					break;
				}
				break;
			} // end case
			} // end switch (state)

			// Path planner sample.
			PathPlanner.Execute(ref state, ref newEventTransition);
			ActualPosition = FollowPathPlanner();

			lock (Drive.RegisterLock) {
				// The state is written back only if nobody changed it during the cycle; a State
				// set from outside between the read and here wins over the state machine's result.
				if (State == oldState) State = state;
			}
			var s = Drive.MergedStates;
			s.SetAxisTransition(Index, newEventTransition);
			Drive.MergedStates = s;
		}

		/// <summary>
		/// Obtains the current position from the path planner.
		/// </summary>
		/// <returns>The next position according to the path planner.</returns>
		protected virtual double FollowPathPlanner() {
			return PathPlanner.Position;
		}

		/// <summary>
		/// Issues an state transition on the axis.
		/// </summary>
		/// <param name="trigger"><see cref="AxisEvent"/> describing the transition.</param>
		/// <param name="argument">Argument of the transition.</param>
		/// <returns><c>true</c> if successful, <c>false</c> if another transition is pending.</returns>
		public bool DoTransition(AxisEvent trigger, int argument) {
			// A busy event slot is polled up to 100 times with yielding sleeps before the request
			// fails; the check and the write are not atomic, so two callers can still race.
			var c = 100;
			while (Event != AxisEvent.None && (c-- > 0))
				Thread.Sleep(0);

			bool result;
			if (Event == AxisEvent.None) {
				EventArgument = argument;
				Event = trigger;
				result = true;
			} else {
				result = false;
				Log.Complain("Simudrive {0}, axis {1}: Failed to issue {2}", Drive.StationAddress, Index, trigger);
			}
			return result;
		}

		/// <summary>
		/// Issues an state transition on the axis without trigger argument.
		/// </summary>
		/// <param name="trigger"><see cref="AxisEvent"/> describing the transition.</param>
		/// <returns><c>true</c> if successful, <c>false</c> if another transition is pending.</returns>
		public bool DoTransition(AxisEvent trigger) {
			return DoTransition(trigger, 0);
		}

		/// <summary>
		/// Waits until the last <see cref="AxisEvent"/> has been processed.
		/// You must not write to <see cref="Event"/> before having waited for
		/// the end of processing.
		/// </summary>
		public void WaitTransitionDone() {
			// Returns early once the axis is disposed so a waiter cannot spin forever after the
			// cycle loop stops.
			while (Event != AxisEvent.None && !_disposed)
				Thread.Sleep(0);
		}
	}
}
