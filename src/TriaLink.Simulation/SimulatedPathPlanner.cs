using System;
using System.ComponentModel;
using Melbenex.Tam;
using Melbenex.Tam.Registers;
using Melbenex.TriaLink;

namespace Melbenex.TriaLink.Adapter.Simulation {
	/// <summary>Simulates the firmware path planner.</summary>
	public class SimulatedPathPlanner {

		/// <param name="axis">The TriaLink simulation axis.</param>
		protected internal SimulatedPathPlanner(SimulatedTriaLinkAxis axis) {
			if (axis == null)
				throw new ArgumentNullException("axis");

			this.Axis = axis;

			// initialize register offsets for single access
			var axisCompositeRegister = (RegisterComposite)axis.Drive.RegisterLayout.FindTaggedComposite("Axes")[axis.Index];
			// Offsets are resolved once per instance, so register accessors below avoid a name
			// lookup on every cycle.
			_commandOffset = RegisterOffsets.Find(axisCompositeRegister, "InternalTags.PathPlannerCommand");
			_directionOffset = RegisterOffsets.Find(axisCompositeRegister, "InternalTags.PathPlannerDirection");
			_newPositionOffset = RegisterOffsets.Find(axisCompositeRegister, "AxisCommands.PathPlannerNewPosition");
			_newVelocityOffset = RegisterOffsets.Find(axisCompositeRegister, "AxisCommands.PathPlannerNewVelocity");
			_commitSwitchOffset = RegisterOffsets.Find(axisCompositeRegister, "CommitSwitch", "PathPlanner");
			_positionOffset = RegisterOffsets.Find(axisCompositeRegister, "AxisSignals.PathPlannerPosition");
			_velocityOffset = RegisterOffsets.Find(axisCompositeRegister, "AxisSignals.PathPlannerVelocity");
			_moduloPositionMinimumOffset = RegisterOffsets.Find(axisCompositeRegister, "AxisParameters.PathPlannerModuloPositionMinimum");
			_moduloPositionMaximumOffset = RegisterOffsets.Find(axisCompositeRegister, "AxisParameters.PathPlannerModuloPositionMaximum");
			_dynamicReductionFactorOffset = RegisterOffsets.Find(axisCompositeRegister, "AxisParameters.PathPlannerDynamicReductionFactor");
			// The reduction factor and the maximum velocity have shadow copies; setters write the
			// shadow, and the live register changes only when the commit switch is processed in
			// Execute.
			_dynamicReductionFactorShadowOffset = RegisterOffsets.FindShadow(axisCompositeRegister, "AxisParameters.PathPlannerDynamicReductionFactor");
			_maximumVelocityOffset = RegisterOffsets.Find(axisCompositeRegister, "AxisParameters.PathPlannerVelocityMaximum");
			_maximumVelocityShadowOffset = RegisterOffsets.FindShadow(axisCompositeRegister, "AxisParameters.PathPlannerVelocityMaximum");
			_endPositionOffset = RegisterOffsets.Find(axisCompositeRegister, "InternalTags.PathPlannerEndPosition");

			// The velocity move integrates once per communication cycle, so its time step is the
			// cycle time in seconds.
			SetSampleTime((float)axis.Drive.CommunicationCycleTime.TotalSeconds);
		}

		/// <summary>Gets the current axis.</summary>
		/// <value>The current axis.</value>
		public SimulatedTriaLinkAxis Axis { get; }

		/// <summary>Gets or sets the path planner command.</summary>
		/// <value>The path planner command.</value>
		public PathPlannerCommand Command {
			get { return (PathPlannerCommand)Axis.Drive.ReadRegister(_commandOffset).AsInt32; }
			set { Axis.Drive.WriteRegister(_commandOffset, (TamValue32)(int)value); }
		}

		/// <summary>Gets or sets the path planner movement direction.</summary>
		/// <value>The path planner movement direction.</value>
		public PathPlannerDirection Direction {
			get { return (PathPlannerDirection)Axis.Drive.ReadRegister(_directionOffset).AsInt32; }
			set { Axis.Drive.WriteRegister(_directionOffset, (TamValue32)(int)value); }
		}

		/// <summary>Gets or sets the new position.</summary>
		/// <value>The new position represents the <see cref="TargetPosition"/> to <see cref="PathPlannerCommand.MoveAbsolute">PathPlannerCommand.MoveAbsolute with the appropriate <see cref="Direction"/></see>.</value>
		public double NewPosition {
			get { return Axis.ReadPositionRegister(_newPositionOffset); }
			set { Axis.WritePositionRegister(_newPositionOffset, value); }
		}

		/// <summary>Gets or sets the new velocity.</summary>
		/// <value>
		/// The new velocity represents the velocity of the next <see cref="PathPlannerCommand.MoveVelocity"/> operation that starts at stop.
		/// <note type="warning">This parameter replaces the <see cref="VelocityMaximum"/>. It is ignored for other moves and operations.</note>
		/// </value>
		public float NewVelocity {
			get { return (float)Axis.Drive.ReadRegister(_newVelocityOffset); }
			set { Axis.Drive.WriteRegister(_newVelocityOffset, (TamValue32)value); }
		}

		/// <summary>Gets or sets the path planner maximum velocity.</summary>
		/// <value>The path planner maximum velocity.</value>
		public float VelocityMaximum {
			get { return (float)Axis.Drive.ReadRegister(_maximumVelocityOffset); }
			set {
				// Writes go to the shadow register, so reading VelocityMaximum right after setting
				// it can still return the old value until the next Execute processes the commit.
				Axis.Drive.WriteRegister(_maximumVelocityShadowOffset, (TamValue32)value);
				CommitParameters();
			}
		}

		/// <summary>Gets or sets the path planner dynamic reduction factor.</summary>
		/// <remarks>
		/// The <see cref="DynamicReductionFactor"/> is re-computed when
		/// the path planner is set into action by preparing a new move.
		/// </remarks>
		/// <value>The path planner dynamic reduction factor.</value>
		public float DynamicReductionFactor {
			get { return (float)Axis.Drive.ReadRegister(_dynamicReductionFactorOffset); }
			set {
				// Same shadow-and-commit path as VelocityMaximum; the value read back changes only
				// after the next Execute.
				Axis.Drive.WriteRegister(_dynamicReductionFactorShadowOffset, (TamValue32)value);
				CommitParameters();
			}
		}

		/// <summary>Gets or sets the internal position of the path planner.</summary>
		/// <value>The internal position of the path planner.</value>
		public double Position {
			get { return Axis.ReadPositionRegister(_positionOffset); }
			set { Axis.WritePositionRegister(_positionOffset, value); }
		}

		/// <summary>Gets or sets the internal velocity of the path planner.</summary>
		/// <value>The internal velocity of the path planner.</value>
		public float Velocity {
			get { return (float)Axis.Drive.ReadRegister(_velocityOffset); }
			set { Axis.Drive.WriteRegister(_velocityOffset, (TamValue32)value); }
		}

		/// <summary>Gets or sets the internal target position of the path planner.</summary>
		/// <value>The internal target position of the path planner.</value>
		public double TargetPosition {
			get { return Axis.ReadPositionRegister(_endPositionOffset); }
			set { Axis.WritePositionRegister(_endPositionOffset, value); }
		}

		private void SetInternalParameters() {
			// See  Melbenex.PathPlanner.Register.parameterCommitHandler (called with the CommitSwitch)
			_moduloPositionMinimum = (float)Axis.Drive.ReadRegister(_moduloPositionMinimumOffset);
			_moduloPositionMaximum = (float)Axis.Drive.ReadRegister(_moduloPositionMaximumOffset);
			_moduloPositionDifference = _moduloPositionMaximum - _moduloPositionMinimum;
			// Clamps the factor to the range [0.0001, 1], so a zero or negative factor cannot stop
			// a move outright; for example 0 becomes 0.0001 and 1.5 becomes 1.
			_dynamicReductionFactor = Math.Max(Math.Min(DynamicReductionFactor, 1), MinimalDynamicReductionFactor);
			// Abs makes a negative maximum velocity still yield a positive speed limit; the result
			// is only staged here and becomes active when a move command is taken in Execute.
			_preparedReducedVelocityMaximum = Math.Abs(_dynamicReductionFactor * VelocityMaximum);
		}

		private static double Limit(double position, float lowerLimit, float upperLimit) {
			var limitedPosition = position;
			// The range check is done in float precision, matching the float modulo bounds, while
			// an in-range position keeps its full double value.
			var checkingPosition = (float)position;
			if (checkingPosition > upperLimit)
				limitedPosition = upperLimit;
			else if (checkingPosition < lowerLimit)
				limitedPosition = lowerLimit;
			return limitedPosition;
		}

		private void HandlePositionModulo() {

			// A zero or negative range (both bounds 0 after Initialize) means the axis does not
			// wrap, so the target is left unchanged.
			if (_moduloPositionDifference <= 0)
				return;

			// Limit target position to modulo interval (inclusive).
			_targetPosition = Limit(_targetPosition, _moduloPositionMinimum, _moduloPositionMaximum);

			switch (Direction) {
				case PathPlannerDirection.Current:
					break;

				// Unwraps the target past the range edge so the move keeps its sign; for example
				// with range 0 to 360, current 350 and target 10, the target becomes 370.
				case PathPlannerDirection.Positive:
					if (_targetPosition < _desiredPosition) {
						_targetPosition += _moduloPositionDifference;
					}
					break;

				case PathPlannerDirection.Negative:
					if (_targetPosition > _desiredPosition) {
						_targetPosition -= _moduloPositionDifference;
					}
					break;

				// Takes the shorter way round; with range 0 to 360, current 10 and target 350, the
				// delta 340 exceeds 180, so the target becomes -10.
				case PathPlannerDirection.Shortest:
					var delta = _targetPosition - _desiredPosition;
					if (Math.Abs(delta) > _moduloPositionDifference * 0.5) {
						if (_targetPosition > _desiredPosition) {
							_targetPosition -= _moduloPositionDifference;
						} else {
							_targetPosition += _moduloPositionDifference;
						}
					}
					break;
			}
		}

		private void HandleVelocityMoveCommand() {
			// The requested speed is scaled by the reduction factor and capped by the reduced
			// maximum latched at the last move command.
			var velocityLimited = Math.Min(Math.Abs(NewVelocity) * _dynamicReductionFactor, _reducedVelocityMaximum);

			switch (Direction) {
				case PathPlannerDirection.Positive:
					break;

				case PathPlannerDirection.Negative:
					velocityLimited = -velocityLimited;
					break;

				// With Default or Smallest direction, the sign of NewVelocity picks the direction;
				// a NewVelocity of 0 gives a speed of 0.
				default:
					velocityLimited *= Math.Sign(NewVelocity);
					break;
			}

			// An infinite end position makes the velocity move run until another command replaces
			// it; a speed of 0 selects negative infinity.
			_velocityMove.Prepare(
				_desiredPosition,
				velocityLimited > 0 ? double.PositiveInfinity : double.NegativeInfinity,
				velocityLimited);
		}

		private void HandleSetPositionCommand() {
			_desiredPosition = NewPosition;
		}

		#region Hooks for derived classes

		/// <summary>Override this method if you want to react on changes of sample time.</summary>
		internal virtual void SetSampleTime(float sampleTime) => _velocityMove.SetDeltaTime(sampleTime);

		#endregion

		internal void CommitParameters() {
			// Nonzero marks parameters as pending; Execute applies them at the start of its next
			// call and then resets the switch to 0.
			Axis.Drive.WriteRegister(_commitSwitchOffset, (TamValue32)1);
		}

		internal void Execute(ref AxisState state, ref bool indicateStateChange) {

			// Set parameters like in functioncycle signalWrapupHandler() right
			// before the computations. We can do this because master and device
			// memory are the same (see GetMemory()).
			if (Axis.Drive.ReadRegister(_commitSwitchOffset) > 0) {
				Axis.Drive.Commit(_commitSwitchOffset);
				SetInternalParameters();
				Axis.Drive.WriteRegister(_commitSwitchOffset, (TamValue32)0);
			}

			// Relies on the AxisState ordering: every state from Standstill upward runs the
			// planner.
			if (state >= AxisState.Standstill) {
				_targetPosition = TargetPosition;
				_desiredPosition = Position;
				_desiredVelocity = Velocity;
				// Only the low 6 bits carry the move command; the velocity and acceleration enable
				// bits (64 and 128) are masked off.
				var pathPlannerCommand = (Command & (PathPlannerCommand)MoveCommandMask);
				// Clear move command flags
				Command = PathPlannerCommand.NoCommand;

				// Prepare a new move command
				if (pathPlannerCommand >= PathPlannerCommand.MoveAbsolute) {
					// The reduced maximum velocity changes only when a move command arrives, so a
					// move already running keeps its speed after a parameter change.
					_reducedVelocityMaximum = _preparedReducedVelocityMaximum;
				}

				switch (state) {
					case AxisState.Standstill:
						switch (pathPlannerCommand) {
							case PathPlannerCommand.NoCommand:
								break;
							case PathPlannerCommand.MoveAbsolute:
							case PathPlannerCommand.MoveRelative:
							case PathPlannerCommand.MoveAdditive:
								var notMove = true;

								if (pathPlannerCommand == PathPlannerCommand.MoveAbsolute) {
									// An absolute move to the current target is ignored while
									// stopped, so repeating the same command does not restart the
									// profile.
									if (NewPosition != _targetPosition) {
										notMove = false;
										_targetPosition = NewPosition;
									}
									HandlePositionModulo();
								} else if (NewPosition != 0) {
									// Move relative command
									notMove = false;
									// If new position for next move is set, the move is
									// made from the actual position
									switch (pathPlannerCommand) {
										case PathPlannerCommand.MoveRelative:
											// Previous move shall not be considered (MotionMaster: List[index])
											_targetPosition = _desiredPosition + NewPosition;
											break;
										case PathPlannerCommand.MoveAdditive:
											// Take the previous move into account (MotionMaster: Chain[index-1])
											_targetPosition += NewPosition;
											break;
									}
									HandlePositionModulo();
								}
								if (!notMove) {
									// Only recalculate move if the target was changed
									var startVelocity = _desiredPosition < _targetPosition ? _reducedVelocityMaximum : -_reducedVelocityMaximum;
									_velocityMove.Prepare(_desiredPosition, _targetPosition, startVelocity);
									// Set calculation extrapolation attribut
									state = AxisState.DiscreteMotion;
								}
								break;
							case PathPlannerCommand.MoveVelocity:
								// A maximum velocity of zero or below blocks velocity moves while
								// stopped; the command is then dropped, since Command was already
								// cleared.
								if (VelocityMaximum > 0) {
									// new velocity is set, so perform a MoveWithVelocity at this moment with ReduceVelocity()
									HandleVelocityMoveCommand();

									// Path planner executes the move in the next module cycle
									state = AxisState.ContinuousMotion;
								}
								break;
							case PathPlannerCommand.SetPosition:
								HandleSetPositionCommand();
								break;
							// In the stopped state MoveFast goes to PathPlannerSets, where
							// position and velocity are taken directly from NewPosition and
							// NewVelocity on each cycle.
							case PathPlannerCommand.MoveDirectCoupled:
								state = AxisState.DirectCoupledMotion;
								break;
							case PathPlannerCommand.EmergencyStop:
								state = AxisState.Stop;
								break;
						}
						break;
					case AxisState.DiscreteMotion:
					case AxisState.ContinuousMotion:
					case AxisState.DirectCoupledMotion:
					case AxisState.Stop:
						switch (pathPlannerCommand) {
							case PathPlannerCommand.NoCommand:
								break;
							case PathPlannerCommand.MoveAbsolute:
							case PathPlannerCommand.MoveRelative:
							case PathPlannerCommand.MoveAdditive:

								var notMove = true;

								if (pathPlannerCommand == PathPlannerCommand.MoveAbsolute) {
									// Do not use previous target position to prevent mishaps:
									// * use start value not the end position from previous move
									// * wrong direction if modulo out of specified interval
									notMove = false;
									// Set _targetPosition because HandlePositionModulo refers to it
									_targetPosition = NewPosition;
									HandlePositionModulo();
								} else if (NewPosition != 0) {
									// Move relative command
									notMove = false;
									// If new position for next move is set, the move is
									// made from the actual position
									switch (pathPlannerCommand) {
										case PathPlannerCommand.MoveRelative:
											// Previous move shall not be considered (MotionMaster: List[index])
											_targetPosition = _desiredPosition + NewPosition;
											break;
										case PathPlannerCommand.MoveAdditive:
											// Take the previous move into account (MotionMaster: Chain[index-1])
											if (state == AxisState.ContinuousMotion) {
												// Take the previous move target into account if the velocity move has
												// already been executed (MotionMaster: List[index])
												_targetPosition = _desiredPosition + NewPosition;
											}
											if (state == AxisState.DiscreteMotion) {
												// Add new motion directly to current target
												_targetPosition += NewPosition;
											}
											break;
									}
									HandlePositionModulo();
								}
								if (!notMove) {
									// Only recalculate move if the target was changed
									var startVelocity = _desiredPosition < _targetPosition ? _reducedVelocityMaximum : -_reducedVelocityMaximum;
									_velocityMove.Prepare(_desiredPosition, _targetPosition, startVelocity);

									state = AxisState.DiscreteMotion;
								}
								break;
							case PathPlannerCommand.MoveVelocity:
								if (VelocityMaximum > 0) {
									// new velocity is set, so perform a MoveWithVelocity at this moment with ReduceVelocity()
									HandleVelocityMoveCommand();

									// Path planner executes the move in the next module cycle
									state = AxisState.ContinuousMotion;
								}
								break;
							case PathPlannerCommand.MoveDirectCoupled:
								// While a move is running, MoveFast goes to
								// MoveWithVelocityInAction, unlike the stopped case, which goes to
								// PathPlannerSets.
								state = AxisState.ContinuousMotion;
								break;
							case PathPlannerCommand.EmergencyStop:
								state = AxisState.Stop;
								break;
							case PathPlannerCommand.Stop:
								// move towards the next stop
								_targetPosition = _desiredPosition;
								_velocityMove.Prepare(_desiredPosition, _targetPosition, 0);
								state = AxisState.Stopping;
								break;
							case PathPlannerCommand.CoupleOut:
								// return to pre stop position
								_targetPosition = _desiredPosition;
								_velocityMove.Prepare(_desiredPosition, _targetPosition, 0);
								state = AxisState.Disconnect;
								break;
						}
						break;
					case AxisState.Stopping:
						if (pathPlannerCommand == PathPlannerCommand.CoupleOut) {
							state = AxisState.Disconnect;
						}
						break;
					default:
						break;
				}

				// Apply computation result (NOTE mapping omitted)
				switch (state) {
					case AxisState.DiscreteMotion:
					case AxisState.ContinuousMotion:
					case AxisState.Stopping:
					case AxisState.Disconnect:
						// The state returns to DriveOperational only on the cycle after the move
						// reports Done, and that cycle also raises indicateStateChange.
						if (!_velocityMove.Done) {
							// State remains unchanged.
							_velocityMove.Integrate();
							_desiredPosition = _velocityMove.Position;
							_desiredVelocity = _velocityMove.Velocity;
						} else if (state == AxisState.Disconnect) {
							// We have been fast. Wait for new move to come.
							state = AxisState.Standstill;
							indicateStateChange = true;
						} else {
							state = AxisState.Standstill;
							indicateStateChange = true;
						}
						break;
					case AxisState.Standstill:
						// We just hold.
						break;
					// Each cycle copies the commanded position and velocity straight to the
					// outputs, with no trajectory.
					case AxisState.DirectCoupledMotion:
						_targetPosition = NewPosition;
						_desiredPosition = _targetPosition;
						_desiredVelocity = NewVelocity;
						break;
					default:
						break;
				}

				// Modulo range is being enforced.
				// NOTE: It is are only enforced ranshod via limiting of
				// desired position and existing modulo range whenever desired
				// position is not already in the modulo range.
				// Whenever desired position is already in the modulo range and
				// reaches range edge, it will be overshot.
				if (_desiredPosition < _moduloPositionMinimum - Epsilon ||
				   _desiredPosition > _moduloPositionMaximum + Epsilon) {
					if (_moduloPositionDifference > 0.0) {
						if (_desiredPosition > _moduloPositionMaximum) {
							// Wraps back into the range from above; with range 0 to 360 and
							// position 370, (370 - 0) % 360 + 0 gives 10.
							_desiredPosition =
								(_desiredPosition - _moduloPositionMinimum) %
								_moduloPositionDifference + _moduloPositionMinimum;
						} else if (_desiredPosition < _moduloPositionMinimum) {
							// C# % keeps the sign of the dividend, so measuring from the maximum
							// wraps from below; with range 0 to 360 and position -10, (-10 - 360)
							// % 360 + 360 gives 350.
							_desiredPosition =
								(_desiredPosition - _moduloPositionMaximum) %
								_moduloPositionDifference + _moduloPositionMaximum;
						}
					}
				}

				// Write back values
				Position = _desiredPosition;
				Velocity = _desiredVelocity;
				TargetPosition = _targetPosition;
			} else {
				// Drive not operational. Clean up.
				Velocity = 0;
				// SetPosition is still carried out while not operational, so the position can be
				// preset before enabling.
				if (Command == PathPlannerCommand.SetPosition) {
					// Clear parameter command flag
					Command = PathPlannerCommand.NoCommand;
					// Obey SetPosition anyway
					HandleSetPositionCommand();
					Position = _desiredPosition;
				} else {
					// Clear move command flags
					Command = PathPlannerCommand.NoCommand;
				}
			}
		}

		/// <summary>Initializes the path planner respective axis state.</summary>
		protected internal virtual void Initialize() {
			// Zero modulo bounds turn wrapping off until parameters are committed.
			_moduloPositionMinimum = 0;
			_moduloPositionMaximum = 0;
			_moduloPositionDifference = 0;
			_dynamicReductionFactor = 0;
			_reducedVelocityMaximum = 0;
			_preparedReducedVelocityMaximum = 0;
			_targetPosition = 0;
			_desiredPosition = 0;
			_desiredVelocity = 0;
		}

		/// <summary>Initializes the path planner respective axis state.</summary>
		/// <param name="axisRegisters">The axis registers.</param>
		[Obsolete("Use axis.Drive.RegisterLayout in your constructor for getting offsets. Use Initialize w/o parameters for state reset.", true)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected internal virtual void Initialize(RegisterComposite axisRegisters) { }

		/// <summary>Minimal dynamic reduction factor.</summary>
		public const float MinimalDynamicReductionFactor = 0.0001f;

		/// <summary>Epsilon.</summary>
		public const float Epsilon = 1e-6f;

		[Obsolete("Renamed to MinimalDynamicReductionFactor.")]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public const float MINIMAL_DYNAMIC_REDUCTION_FACTOR = 0.0001f;

		[Obsolete("Renamed to Epsilon.")]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public const float EPSILON = 0.000001f;

		/// <summary>Enabling velocity mask for SPI command communication.</summary>
		const byte VelEnablingMask = 64;

		/// <summary>Enabling acceleration mask for SPI command communication.</summary>
		const byte AccEnablingMask = 128;

		/// <summary>Move command mask for SPI command communication.</summary>
		const byte MoveCommandMask = VelEnablingMask - 1;

		float _moduloPositionMinimum;
		float _moduloPositionMaximum;
		// Not a parameter, this is a precomputed fragment needed in state machine
		float _moduloPositionDifference;
		float _dynamicReductionFactor;
		// Not a parameter, this is a precomputed fragment needed in state machine
		float _reducedVelocityMaximum;
		float _preparedReducedVelocityMaximum;
		double _targetPosition;
		double _desiredPosition;
		float _desiredVelocity;

		readonly VelocityMove _velocityMove = new VelocityMove();

		readonly uint _commandOffset;
		readonly uint _directionOffset;
		readonly uint _newPositionOffset;
		readonly uint _newVelocityOffset;
		readonly uint _commitSwitchOffset;

		readonly uint _positionOffset;
		readonly uint _velocityOffset;
		readonly uint _endPositionOffset;

		readonly uint _moduloPositionMinimumOffset;
		readonly uint _moduloPositionMaximumOffset;
		readonly uint _dynamicReductionFactorOffset;
		readonly uint _dynamicReductionFactorShadowOffset;
		readonly uint _maximumVelocityOffset;
		readonly uint _maximumVelocityShadowOffset;
	}
}
