using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Melbenex.Tam.Bode;
using Melbenex.Tam.Modules.UI;
using Melbenex.Tam.Registers;
using Melbenex.Tam.Subscriptions;
using Melbenex.Threading;
using Melbenex.TriaLink;

namespace Melbenex.Tam.Modules {

	/// <summary>
	/// Tune and test move the axis.
	/// </summary>
	[Description("Tune and test move the axis")]
	public partial class Axis : TamModule {

		internal const int MaxActivityLevelDynamicParameters = 2;
		internal const int MaxActivityLevelMotionParameters = 1;
		internal const string ParameterNameEncoderLines = "encoder lines";
		internal const string ParameterNameAxisType = "type";
		const string ParameterNameHomingEngine = "homing engine";
		readonly IEnumerable<AsyncTask> _enableSequence, _disableSequence, _switchOffSequence, _homeSequence, _cancelSequence,
			_resetDriveErrorSequence, _resetAxisErrorSequence, _resetListenerSequence, _coupleSequence;
		readonly Action<bool, Exception> _sequenceContinuation, _enableSequenceContinuation, _disableSequenceContinuation, _coupleContinuation;

		readonly IModuleStateMachine _mainStateMachine;
		readonly SingularSequenceScheduler _scheduler;
		readonly ITamReadonlyRegister _actualPositionRegister;
		readonly TamValParameter<AxisType> _parameterAxisType;
		readonly TamValParameter<int> _parameterEncoderLines;
		readonly TamValParameter<float> _parameterMaximumVelocity, _parameterMaximumAcceleration;
		readonly TamValParameter<HomingEngine> _parameterHomingEngine;
		bool _repeatMove;
		int _repeatPause;
		IModuleStateMachine _stateMachine;
		bool _disposed;

		/// <summary>
		/// Occurs when an action fails.
		/// </summary>
		public event EventHandler<ErrorEventArgs> ErrorOccurred;

		/// <summary>
		/// Initializes a new instance of the <see cref="Axis"/> class.
		/// </summary>
		/// <param name="parentDrive">
		/// The parent <see cref="ITamDrive"/>.
		/// </param>
		/// <param name="axisIndex">
		/// The zero-based index of the <see cref="Axis"/>.
		/// </param>
		public Axis(ITamDrive parentDrive, int axisIndex) : this(null, null, parentDrive, axisIndex) { }

		/// <summary>
		/// Initializes a new instance of the <see cref="Axis"/> class.
		/// </summary>
		/// <param name="parentDevice">
		/// The parent <see cref="ITamDevice"/>.
		/// </param>
		public Axis(ITamDevice parentDevice) : this(parentDevice as ITamDrive, 0) { }

		/// <summary>
		/// Disposes of the resources (other than memory) used by the
		/// <see cref="Axis"/>.
		/// </summary>
		/// <param name="disposing">
		/// <see langword="true"/> to release both managed and unmanaged
		/// resources; <see langword="false"/> to release only unmanaged
		/// resources.
		/// </param>
		protected override void Dispose(bool disposing) {
			if (!_disposed) {
				_disposed = true;
				if (disposing) {
					var tamDrive = CachedTamAxis.Drive;
					tamDrive.NodesChanging -= OnDriveNodesChanging;
					tamDrive.NodesChanged -= OnDriveNodesChanged;
					Listener.Dispose();
					tamDrive.RemoveStateObserver(this);
				}
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// The state machine to be used for the next motion request.
		/// </summary>
		IModuleStateMachine StateMachine {
			// Returns the main state machine once a temporary one (homer or coupling manager)
			// reports Done, and swaps it back in so later calls see the main one too.
			get {
				var currentStateMachine = _stateMachine;
				IModuleStateMachine result;
				if (currentStateMachine.Done) {
					_stateMachine = _mainStateMachine;
					result = _mainStateMachine;
				} else result = currentStateMachine;
				return result;
			}
		}

		/// <summary>
		/// Gets the dedicated slave position register.
		/// </summary>
		internal ISubscribable SlaveDedicatedPositionRegister { get; }

		/// <summary>
		/// Gets the dedicated slave velocity register.
		/// </summary>
		internal ISubscribable SlaveDedicatedVelocityRegister { get; }

		/// <summary>
		/// Gets the dedicated slave acceleration register.
		/// </summary>
		internal ISubscribable SlaveDedicatedAccelerationRegister { get; }

		/// <summary>
		/// Gets the slave position register.
		/// </summary>
		internal ISubscribable SlavePositionRegister { get; }

		/// <summary>
		/// Gets the slave velocity register.
		/// </summary>
		internal ISubscribable SlaveVelocityRegister { get; }

		/// <summary>
		/// Gets the slave acceleration register.
		/// </summary>
		internal ISubscribable SlaveAccelerationRegister { get; }

		/// <summary>
		/// Gets the register that contains the coupling timestamp.
		/// </summary>
		internal ISubscribable CouplingTimestampRegister { get; }

		/// <summary>
		/// The cached TamAxis we interact with.
		/// </summary>
		internal TamAxis CachedTamAxis { get; private set; }

		/// <summary>
		/// Gets the axis registers.
		/// </summary>
		internal RegisterComposite AxisRegisters { get; }

		/// <summary>
		/// Determines whether a move is on the way.
		/// </summary>
		internal bool IsBusy => _scheduler.IsBusy;

		/// <summary>
		/// Gets the state listener for devices, axes, and errors.
		/// </summary>
		internal Melbenex.Tam.Requests.DeviceStateListener Listener { get; }

		/// <summary>
		/// Gets the coupling manager.
		/// </summary>
		[Browsable(false)]
		public CouplingManager CouplingManager { get; }

		/// <summary>
		/// Gets the encoder module associated with this axis.
		/// </summary>
		[Browsable(false)]
		public Encoder EncoderModule { get; }

		/// <summary>
		/// Gets the BODE tuning module associated with this axis.
		/// </summary>
		[Browsable(false)]
		public BodeTuning BodeTuning => (BodeTuning)this["Bode Tuning"];

		/// <summary>
		/// Gets the current position.
		/// </summary>
		[Browsable(false)]
		public double ActualPosition {
			get {
				// Linearly converted units.
				var untyped = _actualPositionRegister.ReadAsObject();
				switch (Type.GetTypeCode(_actualPositionRegister.ValueType)) {
				case TypeCode.Single: return (float)untyped;
				case TypeCode.Double: return (double)untyped;
				default: return (Float40)untyped;
				}
			}
		}

		/// <summary>
		/// Gets the axis index property.
		/// </summary>
		[DisplayName("Index")]
		[Category("Identification")]
		[Description("Indicates the number of the axis on the device that this axis represents")]
		public int AxisIndex { get; }

		/// <summary>
		/// Gets a value indicating whether this <see cref="Axis"/> supports homing which usually is not the case when using a single sided linear motor.
		/// </summary>
		/// <value><c>true</c> if supports homing; otherwise, <c>false</c>.</value>
		[Browsable(false)]
		public bool SupportsHoming { get; }

		/// <summary>
		/// Gets the axis state.
		/// </summary>
		[Browsable(false)]
		public object State => StateMachine.State;

		/// <summary>
		/// Gets or sets a value indicating whether the last calculated move is repeated.
		/// </summary>
		/// <value><see langword="true"/> to repeat a move; otherwise, <see
		/// langword="false"/>.</value>
		[Browsable(false)]
		public bool RepeatMove {
			get { return _repeatMove; }
			set {
				if (_repeatMove != value)
					_repeatMove = value;
			}
		}

		/// <summary>
		/// Gets or sets a value indicating the pause in milliseconds when repeating a move
		/// </summary>
		[Browsable(false)]
		public int RepeatPause {
			get { return _repeatPause; }
			set {
				if (_repeatPause != value)
					_repeatPause = value;
			}
		}

		#region Parameters

		/// <summary>
		/// Specifies the type of axis where simple motors are considered. This type
		/// is solely used for the human interpretation of parameters.
		/// </summary>
		[TamParameter("-", Name = ParameterNameAxisType, Category = "Behavior", Description = "The principal type of the axis." +
			"Parameters that are measured in a physical unit based on 'm or rad' have to be interpreted using this parameter.",
			MinLevel = 0, MaxLevel = 0)]
		[Browsable(false)]
		public AxisType AxisType {
			get => _parameterAxisType.Value;
			set => _parameterAxisType.Value = value;
		}

		/// <summary>
		/// Gets or sets the homing processing inside the FPGA or by asynchronous TAMA.
		/// </summary>
		[TamParameter("-", Name = ParameterNameHomingEngine, Category = "Behavior", Description =
			"Indicates who executes the homing sequence.", MinLevel = 0, MaxLevel = MaxActivityLevelMotionParameters)]
		[Browsable(false)]
		public HomingEngine HomingEngine {
			get => _parameterHomingEngine.Value;
			set => _parameterHomingEngine.Value = value;
		}

		/// <summary>
		/// Gets or sets the maximum possible and allowed velocity.
		/// </summary>
		[Browsable(false)]
		[TamParameter("[L]/s", Name = "maximum velocity", Category = "Motion", Description =
			"The maximum possible velocity. The sign is ignored.", RegisterTagKey = "AxisParameters.PathPlannerVelocityMaximum",
			MinLevel = 0, MaxLevel = MaxActivityLevelDynamicParameters)]
		public float MaximumVelocity {
			get => _parameterMaximumVelocity.Value;
			set => _parameterMaximumVelocity.Value = value;
		}

		/// <summary>
		/// Gets or sets the maximum possible and allowed acceleration.
		/// </summary>
		[Browsable(false)]
		[TamParameter("[L]/s²", Name = "maximum acceleration", Category = "Motion", Description =
			"The maximum possible acceleration. The sign is ignored.", RegisterTagKey = "AxisParameters.PathPlannerAccelerationMaximum",
			MinLevel = 0, MaxLevel = MaxActivityLevelDynamicParameters)]
		public float MaximumAcceleration {
			get => _parameterMaximumAcceleration.Value;
			set => _parameterMaximumAcceleration.Value = value;
		}

		/// <summary>
		/// Gets or sets the encoder lines.
		/// </summary>
		[TamParameter("-", Name = ParameterNameEncoderLines, Category = "Configuration", Description =
			"The number of lines of the used encoder", RegisterTagKey = "AxisParameters.EncoderLines", MinLevel = 0, MaxLevel = 0)]
		[Browsable(false)]
		public int EncoderLines {
			get => _parameterEncoderLines.Value;
			set => _parameterEncoderLines.Value = value;
		}

		/// <summary>
		/// Gets or sets the velocity scaling factor applied on velocity motions.
		/// </summary>
		[Browsable(false)]
		public float VelocityFraction { get; set; }

		/// <summary>
		/// Gets or sets the acceleration scaling factor applied on velocity motions.
		/// </summary>
		[Browsable(false)]
		public float AccelerationFraction { get; set; }

		#endregion Parameters

		#region Device

		/// <summary>
		/// Gets the associated device.
		/// </summary>
		[Browsable(false)]
		public ITamDrive Drive => CachedTamAxis.Drive;
		#endregion Device

		#region Homing

		TamaControl CreateHomer() {
			var vm = HomingEngine == HomingEngine.AsynchronousTama ? Drive.TamaManager.AsynchronousVM : Drive.TamaManager.IsochronousVM;
			return new TamaControl(vm, AxisIndex, Listener);
		}

		#endregion Homing

		#region Helpers

		void SetDefaultModuleParameters() {
			AxisType = AxisType.None;
			HomingEngine = HomingEngine.None;
		}

		/// <summary>
		/// Reuses a homer that is still active; otherwise creates one for the current homing engine
		/// and makes it the state machine for the next motion request.
		/// </summary>
		void HomeCore() {
			if (!(StateMachine is TamaControl s)) _stateMachine = s = CreateHomer();
			s.PassControl(1);
		}

		/// <summary>
		/// Enumerates the moves.
		/// </summary>
		/// <param name="positions">The positions to move the axis to.</param>
		/// <param name="move">A function to calculate the motion.</param>
		/// <param name="repeatSingleMoves">
		/// <see langword="true"/> if single moves should be repeated; otherwise, <see langword="false"/>.
		/// </param>
		/// <returns>The generated sequence.</returns>
		IEnumerator<AsyncTask> GenerateMoves(double[] positions, Func<double, float, float, Melbenex.Tam.Requests.TamRequest> move,
			bool repeatSingleMoves) {
			// Applied values are read once, when the first move runs, so a parameter applied
			// during a repeated sequence does not change its limits.
			var velMax = _parameterMaximumVelocity.AppliedValue;
			var accMax = _parameterMaximumAcceleration.AppliedValue;
			// Each task calls move only when it runs, with fractions scaled from the maximums,
			// e.g. VelocityFraction 0.5 and a maximum of 2 gives 1.
			var tasks = positions.Select(pos => new Melbenex.Tam.Requests.TamRequestTask(() => move(pos,
				VelocityFraction * velMax, AccelerationFraction * accMax))).ToArray();
			// A single absolute target runs once; several targets, or any relative move, go
			// through the repeat loop even when RepeatMove is false.
			if (positions.Length == 1 && !repeatSingleMoves)
				yield return tasks.Single();
			else {
				// One pause task is reused, and its duration is refreshed after every move so
				// RepeatPause changes take effect on the next pause.
				var pauseTask = new PauseTask(_repeatPause);
				// The do-while loop always runs the targets once and repeats while RepeatMove is
				// true, so clearing RepeatMove ends it after the current pass.
				do foreach (var moveTask in tasks) {
					yield return moveTask;
					pauseTask.Duration = _repeatPause;
					// A pause of zero or less is skipped, so moves follow each other without a
					// pause step.
					if (pauseTask.Duration > 0) {
						yield return pauseTask;
					}
				} while (_repeatMove);
			}
		}

		#endregion Helpers

		#region EventHandler

		/// <summary>
		/// Called right before nodes are changed.
		/// </summary>
		/// <param name="sender">The event publisher.</param>
		/// <param name="e">The event parameters.</param>
		void OnDriveNodesChanging(object sender, NodesChangingEventArgs e) {
			// Refuses to change the nodes while this axis is among them and the module is active;
			// another handler's cancel is kept as it is.
			if (!e.Cancel && e.ChangingNodes.Contains(CachedTamAxis) && ActivityLevel > 0) {
				e.Cancel = true;
				e.CancelComment = "Axis module must be inactive.";
			}
			// The name handler is detached only when the change goes ahead, because
			// OnDriveNodesChanged attaches it again to the new axis.
			if (!e.Cancel)
				CachedTamAxis.NameChanged -= OnTamAxisNameChanged;
		}

		/// <summary>
		/// Called right after a child node has been changed.
		/// </summary>
		/// <param name="sender">The event publisher.</param>
		/// <param name="e">The event parameters.</param>
		void OnDriveNodesChanged(object sender, EventArgs e) {
			// After the change, the axis at the same index is cached again; if the drive no longer
			// has that index, the cache is null and members that use CachedTamAxis will fail.
			if (sender is ITamDrive tamDrive && tamDrive.Axes.Count > AxisIndex) {
				CachedTamAxis = tamDrive.Axes[AxisIndex];
				CachedTamAxis.NameChanged += OnTamAxisNameChanged;
			} else {
				CachedTamAxis = null;
			}
		}

		/// <summary>
		/// Called when the name of the <see cref="TamAxis"/> changes.
		/// </summary>
		/// <param name="sender">The event publisher.</param>
		/// <param name="e">The event parameters.</param>
		void OnTamAxisNameChanged(object sender, EventArgs e) => OnNameChanged(EventArgs.Empty);

		/// <summary>
		/// Called when a sequence completes.
		/// </summary>
		/// <param name="canceled"><see langword="true"/> if canceled.</param>
		/// <param name="ex">An exception or <see langword="null"/>.</param>
		void OnSequenceCompleted(bool canceled, Exception ex) {
			if (ex != null)
				ErrorOccurred?.Invoke(this, new ErrorEventArgs(ex));
		}

		/// <summary>
		/// Called when an axis enabling completes.
		/// </summary>
		/// <param name="canceled"><see langword="true"/> if canceled.</param>
		/// <param name="ex">An exception or <see langword="null"/>.</param>
		void OnEnabled(bool canceled, Exception ex) {
			// After a successful enable with a homing engine set, a homer becomes the state
			// machine, so the next motion request goes to homing.
			if (!canceled && ex == null && _parameterHomingEngine.AppliedValue != HomingEngine.None)
				_stateMachine = CreateHomer();
			OnSequenceCompleted(canceled, ex);
		}

		/// <summary>
		/// Called when an axis disabling completes.
		/// </summary>
		/// <param name="canceled"><see langword="true"/> if canceled.</param>
		/// <param name="ex">An exception or <see langword="null"/>.</param>
		void OnDisabled(bool canceled, Exception ex) {
			// The drive is switched off only when no axis reports a state above Standstill, so
			// one axis being disabled does not power down another one still running.
			if (!canceled && ex == null && Enumerable.Range(0, Drive.Axes.Count).All(axisIndex => Listener.States.GetAxisState(axisIndex) <= AxisState.Standstill))
				_scheduler.Post(_switchOffSequence.GetEnumerator(), _sequenceContinuation);
			_sequenceContinuation(canceled, ex);
		}

		/// <summary>
		/// Called when coupling has completed.
		/// </summary>
		/// <param name="canceled"><see langword="true"/> if canceled.</param>
		/// <param name="ex">An exception or <see langword="null"/>.</param>
		void OnCoupled(bool canceled, Exception ex) {
			// Only a successful coupling hands motion control to the coupling manager; a failed or
			// canceled one keeps the current state machine.
			if (!canceled && ex == null) _stateMachine = CouplingManager;
			OnSequenceCompleted(canceled, ex);
		}

		#endregion EventHandler

		#region Methods

		/// <summary>
		/// Jogs the axis.
		/// </summary>
		/// <param name="sign">The sign of the speed.</param>
		internal void Jog(int sign) {
			if (_disposed)
				throw new ObjectDisposedException(nameof(Axis));
			// A zero sign jogs in the positive direction.
			var signToUse = sign >= 0 ? 1 : -1;
			var velMax = _parameterMaximumVelocity.AppliedValue;
			var accMax = _parameterMaximumAcceleration.AppliedValue;
			// Velocity is made positive before the sign is applied, so a negative VelocityFraction
			// cannot turn the direction around.
			IEnumerable<AsyncTask> sequence = new[] {
				new Melbenex.Tam.Requests.TamRequestTask(() => CachedTamAxis.MoveVelocity(Math.Abs(VelocityFraction * velMax) * signToUse,
					AccelerationFraction * accMax))
			};
			_scheduler.Post(sequence.GetEnumerator(), _sequenceContinuation);
		}

		/// <summary>
		/// Intializes the encoder lines from the given pitch.
		/// </summary>
		internal void InitializeEncoderLines(double pitch) {
			// Without encoder lines, the axis is treated as rotary.
			if (EncoderLines == 0) {
				AxisType = AxisType.Rotary;
			} else if (Math.Abs(pitch - 2 * Math.PI / EncoderLines) < TamMath.Scalar.RelativeEpsilon((float)pitch)) {
				AxisType = AxisType.Rotary;
			} else {
				AxisType = AxisType.LinearWithLinearMotor;
			}
		}

		/// <summary>
		/// Gets whether the <see cref="ITamDevice"/> is a dual drive,
		/// i.e. has two motors connected on a common power supply.
		/// </summary>
		internal static bool IsDualDrive(ITamDrive drive) {
			// Dual drive means the register parent of axis 0 holds more than one node; this needs
			// at least one axis, which both IsApplicableTo methods check first.
			return drive.Axes[0].Register.Parent.Nodes.Count > 1;
		}

		/// <summary>
		/// Determines whether the TAM module is <see langword="public"/>ly
		/// applicable to the <see cref="ITamDevice"/>. Used internally by the
		/// TriaLink Studio.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public static bool IsCompatibleWith(ITamDevice device) => device is ITamDrive d && d.Axes.Count > 0;
		#endregion Methods

		#region AxesManager

		/// <summary>
		/// Determines whether this module is applicable to the <paramref name="tamDevice"/>.
		/// </summary>
		/// <param name="tamDevice">The tam device.</param>
		/// <returns>Returns <c>true</c> if applicable.</returns>
		public static bool IsApplicableTo(ITamDevice tamDevice) {
			// Dual drives are handled by AxisGroup, so a single Axis module applies only when the
			// drive is not a dual drive.
			return tamDevice is ITamDrive tamDrive && tamDrive.Axes.Count > 0 && !IsDualDrive(tamDrive);
		}

		#endregion AxesManager

		#region Controllers
		/// <summary>
		/// Enables the axis and the drive.
		/// </summary>
		public void Enable() {
			if (_disposed)
				throw new ObjectDisposedException(nameof(Axis));
			_scheduler.Post(_enableSequence.GetEnumerator(), _enableSequenceContinuation);
		}

		/// <summary>
		/// Disables the axis.
		/// </summary>
		public void Disable() {
			if (_disposed)
				throw new ObjectDisposedException(nameof(Axis));
			_scheduler.Post(_disableSequence.GetEnumerator(), _disableSequenceContinuation);
		}

		/// <summary>
		/// Homes the axis.
		/// </summary>
		public void Home() {
			if (_disposed)
				throw new ObjectDisposedException(nameof(Axis));
			_scheduler.Post(_homeSequence.GetEnumerator(), _sequenceContinuation);
		}

		/// <summary>
		/// Engages the master-slave coupling.
		/// </summary>
		public void Couple() {
			if (_disposed)
				throw new ObjectDisposedException(nameof(Axis));
			// When coupling is not possible, nothing is posted and no error is raised.
			if (CouplingManager.CanCouple)
				_scheduler.Post(_coupleSequence.GetEnumerator(), _coupleContinuation);
		}

		/// <summary>
		/// Moves to the absolute positions.
		/// </summary>
		/// <param name="positions">The absolute target positions.</param>
		public void MoveAbsolute(params double[] positions) {
			if (_disposed)
				throw new ObjectDisposedException(nameof(Axis));
			if (positions == null)
				throw new ArgumentNullException(nameof(positions));
			// CachedTamAxis is read now, so the moves use the axis cached at the time of the call.
			_scheduler.Post(GenerateMoves(positions, CachedTamAxis.MoveAbsolute, false), _sequenceContinuation);
		}

		/// <summary>
		/// Sets the actual position of the axis.
		/// </summary>
		/// <param name="position">The new position.</param>
		public void SetPosition(double position) {
			if (_disposed)
				throw new ObjectDisposedException(nameof(Axis));
			IEnumerable<AsyncTask> sequence = new[] { new Melbenex.Tam.Requests.TamRequestTask(() =>
				CachedTamAxis.SetPosition(position)) };
			_scheduler.Post(sequence.GetEnumerator(), _sequenceContinuation);
		}

		/// <summary>
		/// Stops a move by setting the velocity to zero.
		/// </summary>
		public void Stop() {
			if (_disposed)
				throw new ObjectDisposedException(nameof(Axis));
			// Classical stop as long as the state machine is still running using
			// a scheduled task action to avoid concurrent access to the VM.
			var moduleStateMachine = StateMachine;
			// The main state machine gets a stop request through the scheduler. Temporary machines
			// (homer, coupling) run their own requests and are canceled instead.
			if (ReferenceEquals(moduleStateMachine, _mainStateMachine)) {
				IEnumerable<AsyncTask> sequence = new[] {
					new Melbenex.Tam.Requests.TamRequestTask(() => {
						// The deceleration limit is read only when the task runs, so the latest
						// applied value is used.
						var amax = _parameterMaximumAcceleration.AppliedValue * AccelerationFraction;
						return CachedTamAxis.Stop(amax);
					})
				};
				_scheduler.Post(sequence.GetEnumerator(), _sequenceContinuation);
				return;
			}

			// The state is task with own VM requests/state => Cancel its task.
			_scheduler.Post(_cancelSequence.GetEnumerator(), _sequenceContinuation);
		}

		/// <summary>
		/// Resets the drive or axis errors.
		/// </summary>
		public void Reset() {
			if (_disposed)
				throw new ObjectDisposedException(nameof(Axis));
			// Specific reset actions because state by listener is delayed and may be not up to date.
			var errors = Listener.Errors;
			var hasMovesToCancel = !ReferenceEquals(StateMachine, _mainStateMachine);
			if (errors.DeviceError != DeviceErrorIdentification.None)
				_scheduler.Post(_resetDriveErrorSequence.GetEnumerator(), _sequenceContinuation);
			else if (errors.GetAxisError(AxisIndex) != AxisErrorIdentification.None)
				_scheduler.Post(_resetAxisErrorSequence.GetEnumerator(), _sequenceContinuation);
			else if (hasMovesToCancel)
				_stateMachine = _mainStateMachine;
			else if (AxisState.Standstill.Equals(State))
				Disable();
			else
				_scheduler.Post(_resetListenerSequence.GetEnumerator(), _sequenceContinuation);
		}

		/// <summary>
		/// Moves to the relative positions.
		/// </summary>
		/// <param name="moveDistances">The relative move distances.</param>
		public void MoveRelative(params double[] moveDistances) {
			if (_disposed)
				throw new ObjectDisposedException(nameof(Axis));
			if (moveDistances == null)
				throw new ArgumentNullException(nameof(moveDistances));
			// Relative moves are always repeatable, even with a single distance.
			_scheduler.Post(GenerateMoves(moveDistances, CachedTamAxis.MoveRelative, true), _sequenceContinuation);
		}
		#endregion Controllers

		#region Overrides

		/// <summary>
		/// Gets a value indicating whether the object allows editing of its name.
		/// </summary>
		public override bool CanEditName => CachedTamAxis.CanEditName && !ReferenceEquals(ParentNode, Device);

		/// <summary>
		/// Gets or sets the name of the object.
		/// </summary>
		/// <remarks>
		/// If the axis module represents an axis or road in the <see cref="Drive"/> then an attempt to change its name is virtually equivalent to changing name of the axis which then will have the same name.
		/// </remarks>
		public override string Name {
			// Both the getter and the setter depend on CanEditName, so when the module is a direct
			// child of the device the name is stored on the module and not on the axis.
			get { return CanEditName ? CachedTamAxis.Name : base.Name; }
			set {
				if (CanEditName) {
					// Setting the same name again is skipped, which avoids a needless NameChanged
					// round trip through the axis.
					if (Name != value)
						CachedTamAxis.Name = value;
				} else {
					base.Name = value;
				}
			}
		}

		/// <summary>
		/// Gets the description of the <see cref="Axis"/>.
		/// </summary>
		public override string ShortDescription => CachedTamAxis.ShortDescription;

		/// <summary>
		/// Gets a <see cref="Boolean"/> value indicating whether this
		/// <see cref="TamModule"/> provides means to control and monitor the
		/// attached <see cref="ITamNode"/>.
		/// </summary>
		public override bool ProvidesControl => true;

		/// <summary>
		/// Gets a <see langword="bool"/> value that indicates whether the
		/// parent <see cref="Device"/> provides hierarcical status polling data.
		/// </summary>
		public override bool RequiresPolling => true;

		/// <summary>
		/// Generates new control.
		/// </summary>
		public override Control CreateControl() => new AxisControl(this);

		/// <summary>
		/// Updates the activity level when the given level is outdated.
		/// </summary>
		/// <param name="currentLevel">The current level or <c>-1</c> if no parameters were applied just yet.</param>
		protected override void OnRetrieveActivityLevel(int currentLevel) {
			// The activity level comes from whichever state machine is in use, so homing or
			// coupling can raise or lower it.
			var newLevel = StateMachine.Level;
			if (newLevel != currentLevel) {
				if (newLevel == 0) {
					Inactivate();
				} else {
					Activate(newLevel);
				}
			}
			base.OnRetrieveActivityLevel(currentLevel);
		}

		/// <summary>
		/// Resets the current state machine because the applied value for
		/// the given parameter changed.
		/// </summary>
		protected override void OnParameterApplied(TamComponentParameter parameter, object appliedValue) {
			// A new homing engine takes effect at once only if a homer is the current machine;
			// otherwise it is used the next time a homer is created.
			if (ReferenceEquals(parameter, _parameterHomingEngine) && StateMachine is TamaControl) {
				// Don't interrupt other state machines when not homing.
				_stateMachine = CreateHomer();
			}
			base.OnParameterApplied(parameter, appliedValue);
		}

		#endregion Overrides

		#region Hide from event log

		/// <summary>
		/// Indicates whether homing of the axis is triggered automatically. If this value
		/// is set to 'true' do not forget to specify also the sensor configuration.
		/// </summary>
		[Obsolete("Use the HomingEngine parameter.")]
		[Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
		[TamParameter("-", Name = "omit homing", Hide = true)]
		public bool OmitHoming {
			get => HomingEngine == HomingEngine.None;
			// Setting this obsolete flag to false chooses the FPGA engine.
			set => HomingEngine = value ? HomingEngine.None : HomingEngine.IsochronousTama;
		}

		/// <summary>
		/// Gets or sets the movement speed that has to be used on the next
		/// move command.
		/// </summary>
		[Obsolete("Pass a dedicated velocity to the Move methods.", true)]
		[Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
		[TamParameter("m/s or rad/s", Name = "move speed to use", Hide = true)]
		public float MoveSpeedToUse { get; set; }

		/// <summary>
		/// Indicates whether homing is done using an unused index latch input.
		/// Only used when the homing will be triggered automatically by
		/// <see cref="OmitHoming"/> equal to true.
		/// </summary>
		[Obsolete("Use an application parameter register.")]
		[Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
		[TamParameter("-", Name = "do index latch homing", Hide = true)]
		public bool DoIndexLatchHoming { get; set; }

		/// <summary>
		/// Gets or sets the dynamic reduction factor which is a float number in
		/// the range from 0 to 1 that indicates to what remaining fraction of
		/// the motions should be resticted.
		/// </summary>
		[Obsolete("Access the register directly.", true)]
		[Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
		[TamParameter("1", Name = "dynamic reduction factor", Hide = true)]
		public float DynamicReductionFactor { get; set; }
		#endregion Hide from event log
	}
}
