using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Numerics;
using Melbenex.Tam.Configuration;
using Melbenex.Tam.Registers;
using Melbenex.Tam.Requests;
using Melbenex.Tam.Subscriptions;
using Melbenex.TamMath;
using Melbenex.TriaLink;
using Melbenex.TriaLink.Groups;
using Melbenex.TriaLink.Sessions;

namespace Melbenex.Tam
{
	/// <summary>
	/// Represents a TAM axis.
	/// </summary>
	/// <seealso cref="TamDrive.Axes"/>
	/// <seealso cref="TamDrive.Axis0"/>
	/// <seealso cref="TamDrive.Axis1"/>
	public class TamAxis : ITamDeviceComponent, ITamNode, ITamRequestDestination, IDisposable {

		#region Private
		readonly Lazy<RegisterCacheItem<string>> _positionUnitCacheItem;

		readonly Lazy<CacheItem<Tuple<ITamReadonlyRegister, ITamReadonlyRegister<int>>, bool>> _isMetricCacheItem;

		readonly Lazy<IRegisterComponent> _actualPositionRegister;

		[SuppressMessage("Microsoft.Design", "CA1021:AvoidOutParameters", MessageId = "0#", Justification = "That's ok.")]
		[SuppressMessage("Microsoft.Usage", "CA2208:InstantiateArgumentExceptionsCorrectly", Justification = "Name of parameter removed intentinally")]
		TamRequest Move(
			PathPlannerCommand command,
			PathPlannerDirection direction,
			double position,
			float velocity,
			float acceleration
		) {
			TamValue32Pair dualValue;
			var isDouble = _drive.Station.HardwareIdDetails.SupportsDoubles;
			if (isDouble) {
				dualValue = Float64.ConvertToTamValue32Pair(position);
			} else {
				dualValue = Float40.ConvertToTamValue32Pair((Float40)position);
			}
			return Move(command, direction, dualValue.Value0, dualValue.Value1, velocity, acceleration, isDouble);
		}

		[SuppressMessage("Microsoft.Design", "CA1021:AvoidOutParameters", MessageId = "0#", Justification = "That's ok.")]
		[SuppressMessage("Microsoft.Usage", "CA2208:InstantiateArgumentExceptionsCorrectly", Justification = "Name of parameter removed intentinally")]
		internal TamRequest Move(
			PathPlannerCommand command,
			PathPlannerDirection direction,
			float torque,
			float torqueRamp,
			float velocity,
			float acceleration
		) {
			// The torque and torque ramp travel in the two words that otherwise hold the position.
			// They are sent as single 32-bit values whatever the double layout.
			return Move(command, direction, (TamValue32)torque, (TamValue32)torqueRamp, velocity, acceleration, _drive.Station.HardwareIdDetails.SupportsDoubles);
		}
		#endregion Private

		/// <summary>
		/// The treatment of the control system.
		/// </summary>
		public ControlSystemTreatment ControlSystemTreatment { get; }

		#region Public Methods

		/// <summary>
		/// Initiates couple-in.
		/// </summary>
		/// <returns>The TAM request for the couple-in action.</returns>
		public TamRequest CoupleIn(bool direct) {
			// A non-direct couple-in first sends Init and discards its request. Only the request
			// for the couple-in command itself is returned. If Init fails, its exception stops the
			// couple-in from being sent.
			if (!direct) Move(PathPlannerCommand.Init, PathPlannerDirection.Current, 0, 0, 0, 0);
			return Move(direct ? PathPlannerCommand.CoupleInDirect : PathPlannerCommand.CoupleIn,
				PathPlannerDirection.Current, 0, 0, 0, 0);
		}

		/// <summary>
		/// Initiates couple-in.
		/// </summary>
		/// <returns>The TAM request for the couple-in action.</returns>
		public TamRequest CoupleIn() => CoupleIn(false);

		/// <summary>
		/// Finds the register associated with the given <i>tag</i> <paramref name="key"/>.
		/// </summary>
		/// <remarks>Registers are often associated with tags. There generally must be exactly one register associated with a given <i>tag</i> <paramref name="key"/>. The tags follow different conventions across different TAM devices. Therefore there is no general TAM means to identify which tag keys are available on a given axis.</remarks>
		/// <typeparam name="T">The type of the register entry as the <see cref="ITamReadonlyRegister{T}.Read"/> method would return.</typeparam>
		/// <param name="key">The key of the register tag.</param>
		/// <param name="value">The value of the register tag.</param>
		/// <returns>The read-only register associated with <paramref name="key"/> and <paramref name="value"/>.</returns>
		/// <exception cref="ArgumentException">The given <i>tag</i> <paramref name="key"/> is unknown for this axis.</exception>
		public ITamReadonlyRegister<T> FindReadonlyRegister<T>(string key, string value) where T : struct, IConvertible {
			// The search runs on the axis registers first and falls back to the drive registers
			// only when the axis has no match. A tag found on the axis therefore hides the same
			// tag on the drive. Exactly one match is required: zero or several matches throw
			// TamException.
			var components = new LinkedList<IRegisterComponent>();
			Register.FindTaggedComponents(key, value, components);
			if (components.Count == 0) Drive.Register.FindTaggedComponents(key, value, components);
			ITamReadonlyRegister<T> result;
			if (components.Count == 1) {
				var component = components.First.Value;
				result = component as ITamReadonlyRegister<T>;
				// A single match of the wrong value type also throws. The message names the type
				// it found, taken from the subscription value type when the component has one.
				if (result == null) {
					var subscribable = component as ISubscribable;
					throw new TamException(string.Format(CultureInfo.InvariantCulture,
						"Expected {0} register having tag {1}{2}. Instead, found {3} register.",
						typeof(T).Name,
						key,
						string.IsNullOrEmpty(value) ? string.Empty : " = " + value,
						subscribable == null ? component.GetType().Name : subscribable.ValueType.Name));
				}
			} else {
				throw new TamException(string.Format(CultureInfo.InvariantCulture,
					"Expected exactly one register having tag {0}{1}. Instead, found {2} registers.",
					key,
					string.IsNullOrEmpty(value) ? string.Empty : " = " + value,
					components.Count));
			}
			return result;
		}

		/// <summary>
		/// Finds the register associated with the given <i>tag</i> <paramref name="key"/>.
		/// </summary>
		/// <remarks>Registers are often associated with tags. There generally must be exactly one register associated with a given <i>tag</i> <paramref name="key"/>. The tags follow different conventions across different TAM devices. Therefore there is no general TAM means to identify which tag keys are available on a given axis.</remarks>
		/// <typeparam name="T">The type of the register entry as the <see cref="ITamReadonlyRegister{T}.Read"/> method would return.</typeparam>
		/// <param name="key">The key of the register tag.</param>
		/// <returns>The read-only register associated with <paramref name="key"/>.</returns>
		/// <exception cref="ArgumentException">The given <i>tag</i> <paramref name="key"/> is unknown for this axis.</exception>
		public ITamReadonlyRegister<T> FindReadonlyRegister<T>(string key) where T : struct, IConvertible => FindReadonlyRegister<T>(key, null);

		/// <summary>
		/// Finds the register associated with the given <i>tag</i> <paramref name="key"/>.
		/// </summary>
		/// <remarks>Registers are often associated with tags. There generally must be exactly one register associated with a given <i>tag</i> <paramref name="key"/>. The tags follow different conventions across different TAM devices. Therefore there is no general TAM means to identify which tag keys are available on a given axis.</remarks>
		/// <typeparam name="T">The type of the register entry as the <see cref="ITamRegister{T}.Read"/> method would return.</typeparam>
		/// <param name="key">The key of the register tag.</param>
		/// <param name="value">The value of the register tag.</param>
		/// <returns>The register associated with <paramref name="key"/> and <paramref name="value"/>.</returns>
		/// <exception cref="ArgumentException">The given <i>tag</i> <paramref name="key"/> is unknown for this axis.</exception>
		public ITamRegister<T> FindRegister<T>(string key, string value) where T : struct, IConvertible {
			// Writable lookup reuses the read-only search, so it has the same count and type
			// checks. It then also rejects a register that cannot be written.
			var result = FindReadonlyRegister<T>(key, value) as ITamRegister<T>;
			if (result is null) {
				throw new TamException(string.Format(CultureInfo.InvariantCulture,
					"Expected writable register having tag {0}{1}. Instead, found read-only register.",
					key,
					string.IsNullOrEmpty(value) ? string.Empty : " = " + value));
			}
			return result;
		}

		/// <summary>
		/// Finds the register associated with the given <i>tag</i> <paramref name="key"/>.
		/// </summary>
		/// <remarks>Registers are often associated with tags. There generally must be exactly one register associated with a given <i>tag</i> <paramref name="key"/>. The tags follow different conventions across different TAM devices. Therefore there is no general TAM means to identify which tag keys are available on a given axis.</remarks>
		/// <typeparam name="T">The type of the register entry as the <see cref="ITamRegister{T}.Read"/> method would return.</typeparam>
		/// <param name="key">The key of the register tag.</param>
		/// <returns>The register associated with <paramref name="key"/>.</returns>
		/// <exception cref="ArgumentException">The given <i>tag</i> <paramref name="key"/> is unknown for this axis.</exception>
		public ITamRegister<T> FindRegister<T>(string key) where T : struct, IConvertible => FindRegister<T>(key, null);

		/// <summary>
		/// Looks only on the axis registers for the component tagged Unit = L. Returns null when
		/// there is none, and the unit then comes from the fallbacks in GetPositionUnit.
		/// </summary>
		RegisterCacheItem<string> CreatePositionUnitCacheItem() {
			var registerComponents = new LinkedList<IRegisterComponent>();
			// The position unit will be added to the PositionData, as a string.
			Register.FindTaggedComponents("Unit", "L", registerComponents);
			var metricPositionUnitRegister = registerComponents.FirstOrDefault() as ITamReadonlyRegister;
			if (metricPositionUnitRegister != null) {
				return RegisterUnit.CreateCacheItem(metricPositionUnitRegister);
			}
			return null;
		}

		/// <summary>
		/// Decides whether the axis is linear from the encoder registers: Item1 is EncoderPitch and
		/// Item2 is EncoderLines. A rotational axis has a pitch of one full turn per encoder
		/// period, so with 1000 lines the pitch is 2π/1000 ≈ 0.0062832. Any pitch that differs from
		/// that by more than the tolerance is treated as metric. A read failure counts as not
		/// metric.
		/// </summary>
		static bool GetIsMetric(Tuple<ITamReadonlyRegister, ITamReadonlyRegister<int>> registers) {
			var encoderPitchRegister = registers.Item1;
			try {
				var encoderLines = registers.Item2.Read();
				var encoderPitch = (double)System.Convert.ChangeType(encoderPitchRegister.ReadAsObject(), typeof(double), CultureInfo.InvariantCulture);
				// The tolerance is 100 relative epsilons at the precision the register stores,
				// double or float. A float register that holds 2π/lines therefore still matches
				// after it has been widened to double.
				double epsilon = 100d * (
					encoderPitchRegister.ValueType == typeof(double) ?
					TamMath.Scalar.RelativeEpsilon(encoderPitch) :
					TamMath.Scalar.RelativeEpsilon((float)encoderPitch)
				);
				// Zero encoder lines would divide by zero, so it yields false, meaning rotational,
				// before the division result is used.
				return encoderLines != 0 && Math.Abs(encoderPitch - (2.0 * Math.PI) / encoderLines) > epsilon;
			} catch (TamException) {
				return false;
			}
		}

		/// <summary>
		/// Item order matters. EncoderLines is searched first, so it lands at index 0, and
		/// EncoderPitch lands at index 1. Swapping the two searches would pass the wrong registers
		/// to GetIsMetric. Returns null when either tag is missing, and GetPositionUnit then
		/// guesses "rad".
		/// </summary>
		CacheItem<Tuple<ITamReadonlyRegister, ITamReadonlyRegister<int>>, bool> CreateIsMetricCacheItem() {
			var registerComponents = new List<IRegisterComponent>(2);
			Register.FindTaggedComponents("AxisParameters.EncoderLines", registerComponents);
			Register.FindTaggedComponents("AxisParameters.EncoderPitch", registerComponents);
			if (registerComponents.Count < 2) return null;
			// The cache key is a fresh GUID, so this axis never shares the entry with another
			// cache user.
			return CacheItem.Create(
				Tuple.Create((ITamReadonlyRegister)registerComponents[1], (ITamReadonlyRegister<int>)registerComponents[0]),
				Guid.NewGuid().ToString(), GetIsMetric);
		}

		IRegisterComponent GetActualPositionRegister() {
			var registerComponents = new List<IRegisterComponent>();
			Register.FindTaggedComponents("AxisSignals.ActualPosition", registerComponents);
			return registerComponents.FirstOrDefault();
		}

		/// <summary>
		/// The unit of the position of the axis.
		/// </summary>
		/// <remarks>
		/// The typicall position units are
		/// <list type="table">
		/// <listheader>
		/// <term>Axis type</term>
		/// <description>Position unit</description>
		/// </listheader>
		/// <item>
		/// <term>Rotational</term>
		/// <description>rad</description>
		/// </item>
		/// <item>
		/// <term>Linear</term>
		/// <description>m</description>
		/// </item>
		/// </list>
		/// However, since position registers may be scaled by a user,
		/// they don't strictly need to follow the above conventions.
		/// </remarks>
		/// <param name="guess">
		/// <see langword="true"/> to guess the position unit based on the register contents;
		/// <see langword="false"/> to read the unit of the actual position register.
		/// </param>
		/// <returns>The unit of the position of this axis.</returns>
		/// <seealso cref="TamAxisVisualizer.CreateCore"/>
		public string GetPositionUnit(bool guess) {
			// Order of precedence: the unit register value, then either the actual position
			// register unit (no guess) or the encoder-based guess. A TamException while reading
			// the unit register is swallowed so that the fallbacks still run.
			var positionUnitCacheItem = _positionUnitCacheItem.Value;
			object unit = null;
			if (positionUnitCacheItem != null) {
				try {
					unit = RegisterUnit.ReadUnit(positionUnitCacheItem);
				} catch (TamException) {
				}
			}
			string positionUnit = (unit == null) ? null : unit.ToString();
			if (positionUnit == null) {
				if (!guess) {
					// With no actual position register, or one without a unit, "u" is returned.
					positionUnit = _actualPositionRegister.Value?.Unit;
					if (positionUnit == null) return "u";
				} else {
					// The guess is "rad" unless the encoder registers prove a linear axis. This
					// includes the case where those registers are missing.
					if (!(_isMetricCacheItem.Value?.Retrieve() ?? false)) {
						return "rad";
					}
					positionUnit = "m";
				}
			}
			return positionUnit;
		}

		/// <summary>
		/// The unit of the position of this axis.
		/// </summary>
		/// <remarks>Use <see cref="GetPositionUnit(bool)"/> if you need more control.</remarks>
		/// <seealso cref="GetPositionUnit(bool)"/>
		public string GetPositionUnit() => GetPositionUnit(true);
		#endregion Public Methods

		#region ITamNode implementation

		/// <summary>
		/// Gets a predefined image.
		/// </summary>
		[Browsable(false)]
		public TamNodeImage PredefinedImage {
			get {
				return TamNodeImage.ModuleComponent;
			}
		}
		/// <summary>
		/// Gets a custom image, or <c>null</c> if no custom image is available.
		/// </summary>
		[Browsable(false)]
		public Image CustomImage {
			get {
				return null;
			}
		}

		/// <summary>
		/// Gets the editor browsable state of this node.
		/// </summary>
		[Browsable(false)]
		public EditorBrowsableState BrowsableState {
			get {
				return EditorBrowsableState.Never;
			}
		}

		/// <summary>
		/// Gets or sets a user-defined tag associated with this node.
		/// </summary>
		[Browsable(false)]
		public object Tag { get; set; }

		/// <summary>
		/// Gets the name of the node for display purposes.
		/// </summary>
		public string DisplayName {
			get {
				return Name;
			}
		}
		#endregion ITamNode implementation

		/// <summary>
		/// Only Axis0 and Axis1 get a register set. Any other AxisNumbers value leaves AxisIndex at
		/// -1 and leaves Register, the state register, the error register and the override control
		/// system null. On such an axis, register lookups, state reads and Transition fail.
		/// </summary>
		internal TamAxis(TamDrive parentDrive, AxisNumbers axisNumbers) {
			_drive = parentDrive;
			switch (axisNumbers) {
				case AxisNumbers.Axis0:
					AxisIndex = 0;
					break;
				case AxisNumbers.Axis1:
					AxisIndex = 1;
					break;
				default:
					AxisIndex = -1;
					break;
			}
			AxisNumbers = axisNumbers;
			if (AxisIndex >= 0) {
				// A drive register without an axis section makes construction fail, and no axis
				// exists without its registers.
				Register = _drive.Reg.GetAxisRegisters(AxisIndex);
				if (Register == null)
					throw new RegisterLayoutException("Drive register doesn't contain axes.");
				_axisStateRegister = _drive.Reg.GetAxisState(AxisIndex);
				_axisErrorRegister = _drive.Reg.GetAxisError(AxisIndex);
			}
			TorqueLimiter = new TorqueLimiter(this);
			// This subscription is removed in Dispose. Without that, the station would keep this
			// axis alive and raise NameChanged on it after disposal.
			_drive.Station.NameChanged += OnStationNameChanged;

			// The register searches are deferred until first use. Each runs at most once, so a
			// result, including null, stays fixed for the life of the axis.
			_positionUnitCacheItem = new Lazy<RegisterCacheItem<string>>(
				CreatePositionUnitCacheItem);
			_isMetricCacheItem = new Lazy<CacheItem<Tuple<ITamReadonlyRegister, ITamReadonlyRegister<int>>, bool>>(
				() => CreateIsMetricCacheItem());
			_actualPositionRegister = new Lazy<IRegisterComponent>(GetActualPositionRegister);

			// The control system treatment gets null when the axis has no index.
			ControlSystemTreatment = new ControlSystemTreatment(
				AxisIndex >= 0
				? _drive.Reg.GetOverrideControlSystem(AxisIndex)
				: null);
		}

		#region IDisposable Pattern
		bool _disposed;

		/// <summary>
		/// Releases the unmanaged resources and disposes of the managed resources used by the <see cref="TamAxis"/>.
		/// </summary>
		public void Dispose() {
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// Releases the unmanaged resources and disposes of the managed resources used by the <see cref="TamAxis"/>.
		/// </summary>
		/// <param name="disposing">
		/// true to release both managed and unmanaged resources; false to release only unmanaged resources.
		/// </param>
		protected virtual void Dispose(bool disposing) {
			// The flag is set first so that a second Dispose call does nothing. After disposal,
			// every command path throws ObjectDisposedException.
			if (!_disposed) {
				_disposed = true;
				if (disposing) {
					_drive.Station.NameChanged -= OnStationNameChanged;
					// Dispose managed resources.
					AbortTamRequests();
				}
			}
		}
		#endregion IDisposable Pattern

		/// <summary>
		/// Maps the axis to its state-observer mask. Only indexes 0 and 1 exist; any other index
		/// throws when Transition is subscribed.
		/// </summary>
		TransitionMasks AxisTransitionMask {
			get {
				switch (AxisIndex) {
					case 0:
						return TransitionMasks.Axis0;
					case 1:
						return TransitionMasks.Axis1;
					default:
						throw new TamException($"Internal error: no transition mask for axis index" + AxisIndex.ToString());
				}
			}
		}

		string DefaultName {
			get {
				return "Axis " + AxisIndex.ToString(CultureInfo.InvariantCulture);
			}
		}

		internal AxisNumbers AxisNumbers { get; }

		internal bool IsTorqueLimiterSupported {
			// Torque limiting depends on the drive register layout, not on this axis.
			get { return _drive.Reg.IsTorqueLimiterSupported; }
		}

		#region ITamNode Members

		/// <summary>
		/// Gets the servo-drive this axis resides in.
		/// </summary>
		[Browsable(false)]
		public ITamDrive Drive {
			get { return _drive; }
		}

		/// <summary>
		/// Gets the index of the axis within it's servo-drive.
		/// </summary>
		[Category("TAM Node"), Description("The index of the axis within it's servo-drive.")]
		public int AxisIndex { get; }

		#endregion ITamNode Members

		/// <summary>
		/// Gets an object that describes how the axis registers are structured.
		/// </summary>
		/// <value>An object that describes how the axis registers are structured.</value>
		public RegisterComposite Register { get; }

		/// <summary>
		/// Gets an object to configure and control the torque limiter of the current controller.
		/// </summary>
		/// <value>An object to configure and control the torque limiter.</value>
		public TorqueLimiter TorqueLimiter { get; }

		#region Private Fields and Methods
		readonly TamDrive _drive;
		readonly ITamReadonlyRegister<AxisState> _axisStateRegister;
		readonly ITamReadonlyRegister _axisErrorRegister;

		void OnStationNameChanged(object sender, EventArgs e) {
			NameChanged?.Invoke(this, EventArgs.Empty);
		}
		#endregion Private Fields and Methods

		[SuppressMessage("Microsoft.Usage", "CA2208:InstantiateArgumentExceptionsCorrectly", Justification = "Name of parameter removed intentinally")]
		TamRequest Move(
			PathPlannerCommand command,
			PathPlannerDirection direction,
			TamValue32 posLowOrTorque,
			TamValue32 posHighOrTorqueRamp,
			float velocity,
			float acceleration,
			bool useDoubleLayout
		) {
			// The whole exchange runs under the observer lock. The request is then created before
			// the state observer can handle the completion of this command.
			if (_disposed) throw new ObjectDisposedException(GetType().Name);
			TamRequest result;
			var station = _drive.Station;
			//Synchronize command completion
			lock (_drive.StateObserver.ObserverLock) {
				IMoveSession moveSession;
				TriaLinkStation group = station.TriaLinkStation;
				try {
					// Link failures while sending are reported as TimeoutException, with the link
					// exception kept as the inner exception.
					moveSession = group.Link.SendMoveCommand(
						null,
						null,
						group,
						AxisNumbers,
						command,
						direction,
						TorqueLimiter.Mode == TorqueLimitMode.MoveLimited,
						posLowOrTorque,
						posHighOrTorqueRamp,
						velocity,
						acceleration,
						useDoubleLayout);
				} catch (TriaLinkException ex) {
					throw new TimeoutException(string.Format(CultureInfo.InvariantCulture, "Could not {0}({1}) on {2}.", command, posLowOrTorque, AxisNumbers), ex);
				}
				// The session is deactivated whether or not a response came, and before any of the
				// response checks can throw.
				var responseReceived = moveSession.WaitResponse();
				moveSession.Deactivate();
				if (!responseReceived) {
					throw new TimeoutException(string.Format(CultureInfo.InvariantCulture, "Could not {0}({1}) on {2}.", command, posLowOrTorque, AxisNumbers), moveSession, group);
				}
				// The drive echoes the axes that accepted the command. Any difference counts as a
				// rejection by this axis.
				if (AxisNumbers != moveSession.MoveCommandResponse.AxisNumbers) {
					throw new AxisCommandRejectedException(AxisNumbers, string.Format(CultureInfo.InvariantCulture, "{0} could not {1}({2}) in direction {3}.", AxisNumbers, command, posLowOrTorque, direction));
				}
				// An echoed command different from the one sent means the station does not
				// implement the command.
				if (command != moveSession.MoveCommandResponse.PathPlannerCommand) {
					throw new NotSupportedException(string.Format(CultureInfo.InvariantCulture, "{0} does not support {1}.", Drive.Station.Name, command));
				}
				// TorqueLimit has no request to track, so callers get null.
				if (command == PathPlannerCommand.TorqueLimit) {
					result = null;
				} else {
					result = CreateRequest(moveSession);
				}
			}
			return result;
		}

		internal virtual TamRequest CreateRequest(ITimedSession session) => TamRequest.Create(_drive.StateObserver, Drive.Station.Link, this, session);

		/// <summary>
		/// Reads the axis state from the device.
		/// </summary>
		/// <returns>The axis state.</returns>
		/// <seealso cref="AxisState"/>
		public AxisState ReadAxisState() {
			return _axisStateRegister.Read();
		}

		/// <summary>
		/// Reads the axis error from the device.
		/// </summary>
		/// <returns>The axis error.</returns>
		/// <seealso cref="AxisErrorIdentification"/>
		[SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "1", Justification = "The Read method of the register checks it.")]
		public AxisErrorIdentification ReadAxisError() {
			// The cast needs the error register to hold an AxisErrorIdentification value. Any
			// other boxed type makes this throw InvalidCastException.
			return (AxisErrorIdentification)_axisErrorRegister.ReadAsObject();
		}

		/// <summary>
		/// Sends an axis control command to the device.
		/// </summary>
		/// <param name="axisControlCommands">The commands to send.</param>
		/// <seealso cref="AxisControlCommands"/>
		[SuppressMessage("Microsoft.Design", "CA1030:UseEventsWhereAppropriate", Justification = "This is not an event.")]
		public TamRequest Control(AxisControlCommands axisControlCommands) {
			if (_disposed) throw new ObjectDisposedException(GetType().Name);
			TamRequest result;
			var station = _drive.Station;
			//Synchronize command completion
			lock (_drive.StateObserver.ObserverLock) {
				IAxisControlSession axisControlSession;
				var group = station.TriaLinkStation;
				try {
					// Same locking, send, deactivate and echo rules as Move.
					axisControlSession = group.Link.ControlAxis(
						null,
						null,
						group,
						AxisNumbers,
						axisControlCommands
					);
				} catch (TriaLinkException ex) {
					throw new TimeoutException(string.Format(CultureInfo.InvariantCulture, "Could not {0} on {1}.", axisControlCommands, AxisNumbers), ex);
				}
				var responseReceived = axisControlSession.WaitResponse();
				axisControlSession.Deactivate();
				if (!responseReceived) {
					throw new TimeoutException(string.Format(CultureInfo.InvariantCulture, "Could not {0} on {1}.", axisControlCommands, AxisNumbers), axisControlSession, group);
				}
				if (AxisNumbers != axisControlSession.AxisControlResponse.AxisNumbers) {
					// The mask holds the axes that were asked for but not confirmed. For example,
					// if Axis0 was requested and none were confirmed, the mask is Axis0.
					var mask = AxisNumbers & ~axisControlSession.AxisControlResponse.AxisNumbers;
					var message = "{0} didn't {1}.";
					// On EtherCAT stations the message adds a hint about the OverrideControlSystem
					// register.
					if (Drive.Station.ProductInfo.IsEthercat) {
						message += " Among other scenarios, this typically occurs when the OverrideControlSystem register isn't set.";
					}
					throw new AxisCommandRejectedException(mask, string.Format(CultureInfo.InvariantCulture, message, mask, axisControlCommands));
				}
				result = CreateRequest(axisControlSession);
			}
			return result;
		}

		/// <summary>
		/// Moves to the <paramref name="position"/> with default settings in positive direction.
		/// </summary>
		/// <param name="position">Specifies the target absolute position.</param>
		/// <returns>(<see cref="MotionState.MotionError">MotionError</see>) Undefined position: The control is not locked.</returns>
		/// <returns>(<see cref="MotionState.MotionError">MotionError</see>) Undefined position: The reference system is not calibrated.</returns>
		/// <returns>(<see cref="MotionState.MotionError">MotionError</see>) Zero scaling factor: The scale factor parameter is 0.</returns>
		/// <returns>(<see cref="MotionState.MotionError">MotionError</see>) Negative scaling factor: The scale factor parameter is negative.</returns>
		/// <returns>(<see cref="MotionState.MotionError">MotionError</see>) Buffer full: The limited buffer of the ServoDrive is entirely utilised for traj/parabel profile because enterProcessChain command was added too frequently and there is a large number of assigned motion tasks.</returns>
		public TamRequest MoveAbsolute(double position) => Move(PathPlannerCommand.MoveAbsolute, PathPlannerDirection.Current, position, float.MaxValue, float.MaxValue);

		/// <summary>
		/// Moves to the <paramref name="position"/> with default settings in <paramref name="direction"/>.
		/// </summary>
		/// <param name="position">Specifies the target absolute position.</param>
		/// <param name="direction">Specifies the direction to move into.</param>
		/// <returns>(<see cref="MotionState.MotionError">MotionError</see>) Undefined position: The control is not locked.</returns>
		/// <returns>(<see cref="MotionState.MotionError">MotionError</see>) Undefined position: The reference system is not calibrated.</returns>
		/// <returns>(<see cref="MotionState.MotionError">MotionError</see>) Zero scaling factor: The scale factor parameter is 0.</returns>
		/// <returns>(<see cref="MotionState.MotionError">MotionError</see>) Negative scaling factor: The scale factor parameter is negative.</returns>
		/// <returns>(<see cref="MotionState.MotionError">MotionError</see>) Buffer full: The limited buffer of the ServoDrive is entirely utilised for traj/parabel profile because enterProcessChain command was added too frequently and there is a large number of assigned motion tasks.</returns>
		public TamRequest MoveAbsolute(double position, PathPlannerDirection direction) => Move(PathPlannerCommand.MoveAbsolute, direction, position, float.MaxValue, float.MaxValue);

		/// <summary>
		/// Moves to the <paramref name="position"/> with specified max. <paramref name="velocity"/> in positive direction.
		/// </summary>
		/// <param name="position">Specifies the target absolute position.</param>
		/// <param name="velocity">Specifies the max. allowed velocity between the old position and the new target position. If this parameter is 0, maximum velocity will be used.</param>
		/// <returns>(<see cref="MotionState.MotionError">MotionError</see>) Undefined position: The control is not locked.</returns>
		/// <returns>(<see cref="MotionState.MotionError">MotionError</see>) Undefined position: The reference system is not calibrated.</returns>
		/// <returns>(<see cref="MotionState.MotionError">MotionError</see>) Zero scaling factor: The scale factor parameter is 0.</returns>
		/// <returns>(<see cref="MotionState.MotionError">MotionError</see>) Negative scaling factor: The scale factor parameter is negative.</returns>
		/// <returns>(<see cref="MotionState.MotionError">MotionError</see>) Buffer full: The limited buffer of the ServoDrive is entirely utilised for traj/parabel profile because enterProcessChain command was added too frequently and there is a large number of assigned motion tasks.</returns>
		public TamRequest MoveAbsolute(double position, float velocity) => Move(PathPlannerCommand.MoveAbsolute_Vel, PathPlannerDirection.Current, position, velocity, float.MaxValue);

		/// <summary>
		/// Moves to the <paramref name="position"/> with specified max. <paramref name="velocity"/> and in specified <paramref name="direction"/>.
		/// </summary>
		/// <param name="position">Specifies the target absolute position.</param>
		/// <param name="velocity">Specifies the max. allowed velocity between the old position and the new target position. If this parameter is 0, maximum velocity will be used.</param>
		/// <param name="direction">Specifies the direction to move into.</param>
		/// <returns>(<see cref="MotionState.MotionError">MotionError</see>) Undefined position: The control is not locked.</returns>
		/// <returns>(<see cref="MotionState.MotionError">MotionError</see>) Undefined position: The reference system is not calibrated.</returns>
		/// <returns>(<see cref="MotionState.MotionError">MotionError</see>) Zero scaling factor: The scale factor parameter is 0.</returns>
		/// <returns>(<see cref="MotionState.MotionError">MotionError</see>) Negative scaling factor: The scale factor parameter is negative.</returns>
		/// <returns>(<see cref="MotionState.MotionError">MotionError</see>) Buffer full: The limited buffer of the ServoDrive is entirely utilised for traj/parabel profile because enterProcessChain command was added too frequently and there is a large number of assigned motion tasks.</returns>
		public TamRequest MoveAbsolute(double position, float velocity, PathPlannerDirection direction) => Move(PathPlannerCommand.MoveAbsolute_Vel, direction, position, velocity, float.MaxValue);

		/// <summary>
		/// Moves to the <paramref name="position"/> with specified max. <paramref name="velocity"/> and specified <paramref name="acceleration"/> in positive direction.
		/// </summary>
		/// <param name="position">Specifies the target absolute position.</param>
		/// <param name="velocity">Specifies the max. allowed velocity between the old position and the new target position. If this parameter is 0, maximum velocity will be used.</param>
		/// <param name="acceleration">Specifies the max. allowed acceleration to reach <paramref name="velocity"/>.</param>
		/// <returns>(<see cref="MotionState.MotionError">MotionError</see>) Undefined position: The control is not locked.</returns>
		/// <returns>(<see cref="MotionState.MotionError">MotionError</see>) Undefined position: The reference system is not calibrated.</returns>
		/// <returns>(<see cref="MotionState.MotionError">MotionError</see>) Zero scaling factor: The scale factor parameter is 0.</returns>
		/// <returns>(<see cref="MotionState.MotionError">MotionError</see>) Negative scaling factor: The scale factor parameter is negative.</returns>
		/// <returns>(<see cref="MotionState.MotionError">MotionError</see>) Buffer full: The limited buffer of the ServoDrive is entirely utilised for traj/parabel profile because enterProcessChain command was added too frequently and there is a large number of assigned motion tasks.</returns>
		public TamRequest MoveAbsolute(double position, float velocity, float acceleration) => Move(PathPlannerCommand.MoveAbsolute_VelAcc, PathPlannerDirection.Current, position, velocity, acceleration);

		/// <summary>
		/// Moves to the <paramref name="position"/> with specified max. <paramref name="velocity"/> and specified <paramref name="acceleration"/> in specified <paramref name="direction"/>.
		/// </summary>
		/// <param name="position">Specifies the target absolute position.</param>
		/// <param name="velocity">Specifies the max. allowed velocity between the old position and the new target position. If this parameter is 0, maximum velocity will be used.</param>
		/// <param name="acceleration">Specifies the max. allowed acceleration to reach <paramref name="velocity"/>.</param>
		/// <param name="direction">Specifies the direction to move into.</param>
		/// <returns>(<see cref="MotionState.MotionError">MotionError</see>) Undefined position: The control is not locked.</returns>
		/// <returns>(<see cref="MotionState.MotionError">MotionError</see>) Undefined position: The reference system is not calibrated.</returns>
		/// <returns>(<see cref="MotionState.MotionError">MotionError</see>) Zero scaling factor: The scale factor parameter is 0.</returns>
		/// <returns>(<see cref="MotionState.MotionError">MotionError</see>) Negative scaling factor: The scale factor parameter is negative.</returns>
		/// <returns>(<see cref="MotionState.MotionError">MotionError</see>) Buffer full: The limited buffer of the ServoDrive is entirely utilised for traj/parabel profile because enterProcessChain command was added too frequently and there is a large number of assigned motion tasks.</returns>
		public TamRequest MoveAbsolute(double position, float velocity, float acceleration, PathPlannerDirection direction) => Move(PathPlannerCommand.MoveAbsolute_VelAcc, direction, position, velocity, acceleration);

		/// <summary>
		/// Moves by specified <paramref name="distance"/> with default settings.
		/// </summary>
		/// <param name="distance">Specifies the travel distance.</param>
		/// <returns>(<see cref="MotionState.MotionError">MotionError</see>) Undefined position: The control is not locked.</returns>
		/// <returns>(<see cref="MotionState.MotionError">MotionError</see>) Undefined position: The reference system is not calibrated.</returns>
		/// <returns>(<see cref="MotionState.MotionError">MotionError</see>) Zero scaling factor: The scale factor parameter is 0.</returns>
		/// <returns>(<see cref="MotionState.MotionError">MotionError</see>) Negative scaling factor: The scale factor parameter is negative.</returns>
		/// <returns>(<see cref="MotionState.MotionError">MotionError</see>) Buffer full: The limited buffer of the ServoDrive is entirely utilised for traj/parabel profile because enterProcessChain command was added too frequently and there is a large number of assigned motion tasks.</returns>
		public TamRequest MoveRelative(double distance) => Move(PathPlannerCommand.MoveRelative, PathPlannerDirection.Current, distance, float.MaxValue, float.MaxValue);

		/// <summary>
		/// Moves by specified <paramref name="distance"/> with specified max. <paramref name="velocity"/> in positive direction.
		/// </summary>
		/// <param name="distance">Specifies the travel distance.</param>
		/// <param name="velocity">Specifies the max. allowed velocity between the old position and the new target position. If this parameter is 0, maximum velocity will be used.</param>
		/// <returns>(<see cref="MotionState.MotionError">MotionError</see>) Undefined position: The control is not locked.</returns>
		/// <returns>(<see cref="MotionState.MotionError">MotionError</see>) Undefined position: The reference system is not calibrated.</returns>
		/// <returns>(<see cref="MotionState.MotionError">MotionError</see>) Zero scaling factor: The scale factor parameter is 0.</returns>
		/// <returns>(<see cref="MotionState.MotionError">MotionError</see>) Negative scaling factor: The scale factor parameter is negative.</returns>
		/// <returns>(<see cref="MotionState.MotionError">MotionError</see>) Buffer full: The limited buffer of the ServoDrive is entirely utilised for traj/parabel profile because enterProcessChain command was added too frequently and there is a large number of assigned motion tasks.</returns>
		public TamRequest MoveRelative(double distance, float velocity) => Move(PathPlannerCommand.MoveRelative_Vel, PathPlannerDirection.Current, distance, velocity, float.MaxValue);

		/// <summary>
		/// Moves by specified <paramref name="distance"/> with specified max. <paramref name="velocity"/> and specified <paramref name="acceleration"/> in positive direction.
		/// </summary>
		/// <param name="distance">Specifies the travel distance.</param>
		/// <param name="velocity">Specifies the max. allowed velocity between the old position and the new target position. If this parameter is 0, maximum velocity will be used.</param>
		/// <param name="acceleration">Specifies the max. allowed acceleration to reach <paramref name="velocity"/>.</param>
		/// <returns>(<see cref="MotionState.MotionError">MotionError</see>) Undefined position: The control is not locked.</returns>
		/// <returns>(<see cref="MotionState.MotionError">MotionError</see>) Undefined position: The reference system is not calibrated.</returns>
		/// <returns>(<see cref="MotionState.MotionError">MotionError</see>) Zero scaling factor: The scale factor parameter is 0.</returns>
		/// <returns>(<see cref="MotionState.MotionError">MotionError</see>) Negative scaling factor: The scale factor parameter is negative.</returns>
		/// <returns>(<see cref="MotionState.MotionError">MotionError</see>) Buffer full: The limited buffer of the ServoDrive is entirely utilised for traj/parabel profile because enterProcessChain command was added too frequently and there is a large number of assigned motion tasks.</returns>
		public TamRequest MoveRelative(double distance, float velocity, float acceleration) => Move(PathPlannerCommand.MoveRelative_VelAcc, PathPlannerDirection.Current, distance, velocity, acceleration);

		/// <summary>
		/// Moves by specified <paramref name="distance"/> with default settings.
		/// </summary>
		/// <param name="distance">Specifies the given travel distance.</param>
		/// <returns>(<see cref="MotionState.MotionError">MotionError</see>) Undefined position: The control is not locked.</returns>
		/// <returns>(<see cref="MotionState.MotionError">MotionError</see>) Undefined position: The reference system is not calibrated.</returns>
		/// <returns>(<see cref="MotionState.MotionError">MotionError</see>) Zero scaling factor: The scale factor parameter is 0.</returns>
		/// <returns>(<see cref="MotionState.MotionError">MotionError</see>) Negative scaling factor: The scale factor parameter is negative.</returns>
		/// <returns>(<see cref="MotionState.MotionError">MotionError</see>) Buffer full: The limited buffer of the ServoDrive is entirely utilised for traj/parabel profile because enterProcessChain command was added too frequently and there is a large number of assigned motion tasks.</returns>
		public TamRequest MoveAdditive(double distance) => Move(PathPlannerCommand.MoveAdditive, PathPlannerDirection.Current, distance, float.MaxValue, float.MaxValue);

		/// <summary>
		/// Moves by specified <paramref name="distance"/> with specified max. <paramref name="velocity"/> and default direction.
		/// </summary>
		/// <param name="distance">Specifies the given travel distance.</param>
		/// <param name="velocity">Specifies the max. allowed velocity between the old position and the new target position. If this parameter is 0, maximum velocity will be used.</param>
		/// <returns>(<see cref="MotionState.MotionError">MotionError</see>) Undefined position: The control is not locked.</returns>
		/// <returns>(<see cref="MotionState.MotionError">MotionError</see>) Undefined position: The reference system is not calibrated.</returns>
		/// <returns>(<see cref="MotionState.MotionError">MotionError</see>) Zero scaling factor: The scale factor parameter is 0.</returns>
		/// <returns>(<see cref="MotionState.MotionError">MotionError</see>) Negative scaling factor: The scale factor parameter is negative.</returns>
		/// <returns>(<see cref="MotionState.MotionError">MotionError</see>) Buffer full: The limited buffer of the ServoDrive is entirely utilised for traj/parabel profile because enterProcessChain command was added too frequently and there is a large number of assigned motion tasks.</returns>
		public TamRequest MoveAdditive(double distance, float velocity) => Move(PathPlannerCommand.MoveAdditive_Vel, PathPlannerDirection.Current, distance, velocity, float.MaxValue);

		/// <summary>
		/// Moves by specified <paramref name="distance"/> with specified max. <paramref name="velocity"/> and <paramref name="acceleration"/> with default direction.
		/// </summary>
		/// <param name="distance">Specifies the given travel distance.</param>
		/// <param name="velocity">Specifies the max. allowed velocity between the old position and the new target position. If this parameter is 0, maximum velocity will be used.</param>
		/// <param name="acceleration">Specifies the max. allowed acceleration to reach <paramref name="velocity"/>.</param>
		/// <returns>(<see cref="MotionState.MotionError">MotionError</see>) Undefined position: The control is not locked.</returns>
		/// <returns>(<see cref="MotionState.MotionError">MotionError</see>) Undefined position: The reference system is not calibrated.</returns>
		/// <returns>(<see cref="MotionState.MotionError">MotionError</see>) Zero scaling factor: The scale factor parameter is 0.</returns>
		/// <returns>(<see cref="MotionState.MotionError">MotionError</see>) Negative scaling factor: The scale factor parameter is negative.</returns>
		/// <returns>(<see cref="MotionState.MotionError">MotionError</see>) Buffer full: The limited buffer of the ServoDrive is entirely utilised for traj/parabel profile because enterProcessChain command was added too frequently and there is a large number of assigned motion tasks.</returns>
		public TamRequest MoveAdditive(double distance, float velocity, float acceleration) => Move(PathPlannerCommand.MoveAdditive_VelAcc, PathPlannerDirection.Current, distance, velocity, acceleration);

		/// <summary>
		/// Specifies a new max. <paramref name="velocity"/> at which the move will continue.
		/// </summary>
		/// <param name="velocity">Specifies a new value for the max. velocity.</param>
		/// <returns>(<see cref="MotionState.MotionError">MotionError</see>) Undefined position: The control is not locked.</returns>
		/// <returns>(<see cref="MotionState.MotionError">MotionError</see>) Undefined position: The reference system is not calibrated.</returns>
		/// <returns>(<see cref="MotionState.MotionError">MotionError</see>) Zero scaling factor: The scale factor parameter is 0.</returns>
		/// <returns>(<see cref="MotionState.MotionError">MotionError</see>) Negative scaling factor: The scale factor parameter is negative.</returns>
		/// <returns>(<see cref="MotionState.MotionError">MotionError</see>) Buffer full: The limited buffer of the ServoDrive is entirely utilised for traj/parabel profile because enterProcessChain command was added too frequently and there is a large number of assigned motion tasks.</returns>
		public TamRequest MoveVelocity(float velocity) => Move(PathPlannerCommand.MoveVelocity, PathPlannerDirection.Current, 0, 0, velocity, float.MaxValue);

		/// <summary>
		/// Specifies a new max. <paramref name="velocity"/> at which the move will continue in specifid <paramref name="direction"/>.
		/// </summary>
		/// <param name="velocity">Specifies a new value for the max. velocity.</param>
		/// <param name="direction">Specifies the desired direction of the move to continue into.</param>
		/// <returns>(<see cref="MotionState.MotionError">MotionError</see>) Undefined position: The control is not locked.</returns>
		/// <returns>(<see cref="MotionState.MotionError">MotionError</see>) Undefined position: The reference system is not calibrated.</returns>
		/// <returns>(<see cref="MotionState.MotionError">MotionError</see>) Zero scaling factor: The scale factor parameter is 0.</returns>
		/// <returns>(<see cref="MotionState.MotionError">MotionError</see>) Negative scaling factor: The scale factor parameter is negative.</returns>
		/// <returns>(<see cref="MotionState.MotionError">MotionError</see>) Buffer full: The limited buffer of the ServoDrive is entirely utilised for traj/parabel profile because enterProcessChain command was added too frequently and there is a large number of assigned motion tasks.</returns>
		public TamRequest MoveVelocity(float velocity, PathPlannerDirection direction) => Move(PathPlannerCommand.MoveVelocity, direction, 0, 0, velocity, float.MaxValue);

		/// <summary>
		/// Specifies a new max. <paramref name="velocity"/> at which the move will continue with specified max. <paramref name="acceleration"/>.
		/// </summary>
		/// <param name="velocity">Specifies a new value for the max. velocity.</param>
		/// <param name="acceleration">Specifies the max. allowed acceleration to reach <paramref name="velocity"/>.</param>
		/// <returns>(<see cref="MotionState.MotionError">MotionError</see>) Undefined position: The control is not locked.</returns>
		/// <returns>(<see cref="MotionState.MotionError">MotionError</see>) Undefined position: The reference system is not calibrated.</returns>
		/// <returns>(<see cref="MotionState.MotionError">MotionError</see>) Zero scaling factor: The scale factor parameter is 0.</returns>
		/// <returns>(<see cref="MotionState.MotionError">MotionError</see>) Negative scaling factor: The scale factor parameter is negative.</returns>
		/// <returns>(<see cref="MotionState.MotionError">MotionError</see>) Buffer full: The limited buffer of the ServoDrive is entirely utilised for traj/parabel profile because enterProcessChain command was added too frequently and there is a large number of assigned motion tasks.</returns>
		public TamRequest MoveVelocity(float velocity, float acceleration) => Move(PathPlannerCommand.MoveVelocity_Acc, PathPlannerDirection.Current, 0, 0, velocity, acceleration);

		/// <summary>
		/// Specifies a new max. <paramref name="velocity"/> at which the move will continue in specified <paramref name="direction"/> with specified<paramref name="acceleration"/>.
		/// </summary>
		/// <param name="velocity">Specifies a new value for the max. velocity.</param>
		/// <param name="acceleration">Specifies the max. allowed acceleration to reach <paramref name="velocity"/>.</param>
		/// <param name="direction">Specifies the desired direction of the move to continue into.</param>
		/// <returns>(<see cref="MotionState.MotionError">MotionError</see>) Undefined position: The control is not locked.</returns>
		/// <returns>(<see cref="MotionState.MotionError">MotionError</see>) Undefined position: The reference system is not calibrated.</returns>
		/// <returns>(<see cref="MotionState.MotionError">MotionError</see>) Zero scaling factor: The scale factor parameter is 0.</returns>
		/// <returns>(<see cref="MotionState.MotionError">MotionError</see>) Negative scaling factor: The scale factor parameter is negative.</returns>
		/// <returns>(<see cref="MotionState.MotionError">MotionError</see>) Buffer full: The limited buffer of the ServoDrive is entirely utilised for traj/parabel profile because enterProcessChain command was added too frequently and there is a large number of assigned motion tasks.</returns>
		public TamRequest MoveVelocity(float velocity, float acceleration, PathPlannerDirection direction) => Move(PathPlannerCommand.MoveVelocity_Acc, direction, 0, 0, velocity, acceleration);

		/// <summary>
		/// Stops current TAM movement with default settings.
		/// </summary>
		public TamRequest Stop() => Move(PathPlannerCommand.Stop, PathPlannerDirection.Current, 0, 0, 0, float.MaxValue);

		/// <summary>
		/// Stops current TAM movement and specifies whether the command is sent fast or default.
		/// </summary>
		/// <param name="emergency">Activates faster command processing.</param>
		public TamRequest Stop(bool emergency) => Move(emergency ? PathPlannerCommand.StopFastProcessing : PathPlannerCommand.StopDefaultProcessing, PathPlannerDirection.Current, 0, 0, 0, float.MaxValue);

		/// <summary>
		/// Stops current TAM movement with default stop processing and specifies a max. allowed positive acceleration to reach standstill.
		/// </summary>
		/// <param name="acceleration">Specifies a max. allowed <i>positive</i> <paramref name="acceleration"/> to reach standstill. A value 0 specifies an immediate step to a <c>MotionState.StandStill</c> state.</param>
		public TamRequest Stop(float acceleration) => Move(PathPlannerCommand.Stop_Acc, PathPlannerDirection.Current, 0, 0, 0, acceleration);

		/// <summary>
		/// Specifies a new logical TAM position which represents an absolute position when used with a commissioned axis.
		/// </summary>
		/// <param name="position">
		/// Specifies the absolute value in the defined unit.
		/// Should be greater than the last calculated position.
		/// <para>
		/// Attention: set a new position only when the drive device is in
		/// <see cref="AxisState.StandStill">StandStill</see>,<see cref="AxisState.Discrete">Discrete</see>,
		/// <see cref="AxisState.Synchronized">Synchronized</see> or
		/// <see cref="AxisState.Continuous">Continuous</see> state.
		/// </para>
		/// </param>
		public TamRequest SetPosition(double position) => Move(PathPlannerCommand.SetPosition, PathPlannerDirection.Current, position, float.MaxValue, float.MaxValue);

		/// <summary>
		/// Specifies a new logical TAM position which represents an absolute position when used with a commissioned axis.
		/// </summary>
		/// <param name="position">
		/// Specifies the position in the defined unit.
		/// <para>
		/// Attention: set a new position only when the drive device is in
		/// <see cref="AxisState.StandStill">StandStill</see>,<see cref="AxisState.Discrete">Discrete</see>,
		/// <see cref="AxisState.Synchronized">Synchronized</see> or
		/// <see cref="AxisState.Continuous">Continuous</see> state.
		/// </para>
		/// </param>
		/// <param name="mode"></param>
		public TamRequest SetPosition(double position, SetPositionMode mode) => Move(mode == SetPositionMode.Relative ? PathPlannerCommand.SetPositionRelative : PathPlannerCommand.SetPositionAbsolute, PathPlannerDirection.Current, position, float.MaxValue, float.MaxValue);

		/// <summary>
		/// Controls the test signal generation.
		/// </summary>
		/// <param name="testSignalCommand"></param>
		/// <param name="frequency"></param>
		/// <param name="amplitude"></param>
		/// <param name="frameSize"></param>
		/// <param name="waitSize"></param>
		public void ControlTestSignalGenerator(CurrentControllerTestSignalCommand testSignalCommand, float frequency, float amplitude, ushort frameSize, ushort waitSize) {
			if (_disposed) throw new ObjectDisposedException(GetType().Name);
			var station = _drive.Station;
			// The test signal command is sent outside the observer lock and creates no request.
			// Success is only the absence of an exception.
			var link = station.Link;

			ITestSignalSession session;
			try {
				session = link.Protocol.SendTestSignalCommand(
					null,
					null,
					station.TriaLinkStation,
					AxisNumbers,
					testSignalCommand,
					frequency,
					amplitude,
					frameSize,
					waitSize);
			} catch (TriaLinkException ex) {
				throw new TimeoutException($"Could not execute test signal command.", ex);
			}
			var responseReceived = session.WaitResponse();
			session.Deactivate();
			if (!responseReceived) {
				throw new TimeoutException(string.Format(CultureInfo.InvariantCulture,
					"Could not execute test signal command {0}, {1} Hz, {2} V, size {3}, wait size {4} on {5}.",
					testSignalCommand, frequency, amplitude, frameSize, waitSize, AxisNumbers));
			}
			var response = session.TestSignalResponse;
			// An active-signal command that comes back with frequency, amplitude, frame size and
			// wait size all zero is treated as rejected by the drive.
			if (testSignalCommand == CurrentControllerTestSignalCommand.SignalActive &&
				response.Frequency == 0 &&
				response.Amplitude == 0 &&
				response.FrameSize == 0 &&
				response.WaitSize == 0) {
				throw new AxisCommandRejectedException(AxisNumbers, string.Format(CultureInfo.InvariantCulture,
					"Could not execute test signal command {0}, {1} Hz, {2} V, size {3}, wait size {4}. The test signal command was rejected.",
					testSignalCommand, frequency, amplitude, frameSize, waitSize));
			}
			// As with the other commands, the mask holds the axes that did not confirm.
			if (AxisNumbers != response.AxisNumbers) {
				var mask = AxisNumbers & ~response.AxisNumbers;
				throw new AxisCommandRejectedException(
					mask,
					string.Format(CultureInfo.InvariantCulture,
						"{0} could not execute test signal command {1}, {2} Hz, {3} V, size {4}, wait size {5}." + mask.ToString(),
						AxisNumbers, testSignalCommand, frequency, amplitude, frameSize, waitSize));
			}
		}

		/// <summary>
		/// Occurs when this instance registers a  change in target state.
		/// </summary>
		/// <remarks>
		/// This event will be raised when one of the following conditions occurs
		/// <list type="bullet">
		/// <item><description><see cref="MotionStateValues.StandStill"/></description></item>
		/// <item><description><see cref="MotionStateValues.ConstantVelocity"/></description></item>
		/// <item><description><see cref="MotionStateValues.Accelerating"/></description></item>
		/// <item><description><see cref="MotionStateValues.Decelerating"/></description></item>
		/// <item><description><see cref="MotionStateValues.DirectionReversal"/></description></item>
		/// <item><description><see cref="MotionStateValues.MotionError"/></description></item>
		/// </list>
		/// </remarks>
		[SuppressMessage("Microsoft.Design", "CA1030:UseEventsWhereAppropriate", Justification = "The event appropriately wraps the Transitions event.")]
		public event EventHandler<StateTransition> Transition {
			// The handler is stored by the drive state observer and filtered by this axis's mask.
			// The same handler must be removed with the same mask.
			add { _drive.StateObserver.AddHandler(value, AxisTransitionMask); }
			remove { _drive.StateObserver.RemoveHandler(value, AxisTransitionMask); }
		}

		#region ITamRequestDestination Members
		/// <summary>
		/// Gets the destination station of requests.
		/// </summary>
		[Browsable(false)]
		public TamStation DestinationStation {
			get { return Drive.Station; }
		}
		#endregion ITamRequestDestination Members

		/// <summary>Abort the pending requests of this axis.</summary>
		public void AbortTamRequests() {
			// Aborts only the requests whose destination is this axis; AbortAllTamRequests aborts
			// every request on the drive's state observer.
			_drive.StateObserver.AbortTamRequests(this);
		}

		/// <summary>
		/// Abort the pending requests associated with this <see cref="TamDrive.StateObserver"/> object.
		/// </summary>
		public void AbortAllTamRequests() => _drive.StateObserver.AbortAllTamRequests();

		#region ITamDeviceComponent Members

		ITamDevice ITamDeviceComponent.Device { get { return Drive; } }

		#endregion ITamDeviceComponent Members

		#region ITamNode Members

		/// <summary>
		/// Occurs when the name of this component has changed.
		/// </summary>
		public event EventHandler NameChanged;

		/// <summary>
		/// Gets the value false if the name can't be modified be a user, e.g. when the station is embedded in a product.
		/// </summary>
		[Browsable(false)]
		public bool CanEditName { get { return _drive.Reg.SupportAxisName; } }

		/// <summary>
		/// Gets or sets the name of the axis.
		/// </summary>
		[Category("TAM Node"), Description("The name of the axis.")]
		[ReadOnly(true)]
		public string Name {
			// Reading the name may also write to the device. A blank device name is replaced by
			// "Axis n", and a name that escaping changes is replaced by its escaped form. Either
			// replacement is written back and NameChanged is raised. A timeout on that write is
			// ignored, and the computed name is still returned.
			get {
				string name, deviceName;
				try {
					deviceName = _drive.Reg.GetAxisName(AxisIndex);
				} catch (Exception ex) when (ex is TimeoutException || ex is ObjectDisposedException) {
					deviceName = null;
				}
				if (deviceName != null) {
					bool needsUpdate;
					if (!string.IsNullOrWhiteSpace(deviceName)) {
						name = TamTopology.EscapeName(deviceName);
						needsUpdate = name != deviceName;
					} else {
						name = DefaultName;
						needsUpdate = true;
					}
					if (needsUpdate) {
						try {
							_drive.Reg.SetAxisName(AxisIndex, name);
							NameChanged?.Invoke(this, EventArgs.Empty);
						} catch (TimeoutException) {
						}
					}
				} else {
					name = DefaultName;
				}
				return name;
			}
			set {
				// Writes need CanEditName. The value is checked for validity and for duplicates
				// among the sibling nodes before it reaches the device, so an invalid name never
				// gets written.
				if (CanEditName) {
					TamNodeComposite<ITamNodeComposite, ITamNode>.CheckName(value, false);
					TamEnumerable.CheckForDuplicates(this, value);
					_drive.Reg.SetAxisName(AxisIndex, value);
					NameChanged?.Invoke(this, EventArgs.Empty);
				} else {
					throw new InvalidOperationException("Can't modify the name of this axis.");
				}
			}
		}

		/// <summary>
		/// A short description of this axis, that is customized in relation to its parent nodes.
		/// </summary>
		/// <value>A short description of this axis, that is customized in relation to its parent nodes.</value>
		[Category("TAM Node"), Description("A short description of the axis."), DisplayName("Short description")]
		public string ShortDescription {
			get {
				string name = Name;
				// Only a default name is replaced by the station description. It is prefixed with
				// that description when the drive has more than one axis, for example "<station>
				// Axis 1", and it is the description alone when the drive has a single axis.
				if (name == DefaultName) {
					string driveDescription = _drive.Station.ShortDescription;
					if (_drive.Axes.Count > 1) {
						name = driveDescription + " " + name;
					} else {
						name = driveDescription;
					}
				}
				return name;
			}
		}

		/// <summary>
		/// A short description if it exists or the error if not.
		/// </summary>
		/// <value>A short description if it exists or the error if not.</value>
		[Browsable(false)]
		public string ShortDescriptionOrName {
			get {
				// Returns the disposal message instead of throwing, so displays of a disposed node
				// still get a string.
				try {
					return ShortDescription;
				} catch (ObjectDisposedException ex) {
					return ex.Message;
				}
			}
		}

		/// <summary>
		/// Gets the unambiguous address of this node with respect to the root of <see cref="ParentNode"/> chain.
		/// </summary>
		/// <seealso cref="TamEnumerable.NavigateToRoot"/>
		/// <seealso cref="FindTamNode"/>
		[Browsable(false)]
		public Uri Address {
			get {
				if (ParentNode != null) {
					// The address is built from the current Name, so renaming the axis changes its
					// address. It is null when there is no parent.
					return new Uri(ParentNode.Address, new Uri(Name, UriKind.Relative));
				} else {
					return null;
				}
			}
		}

		/// <summary>
		/// Gets the parent node of this node in the topology.
		/// </summary>
		[Browsable(false)]
		public ITamNodeComposite ParentNode { get { return Drive; } }

		/// <summary>
		/// Finds a TAM node relative to this node.
		/// </summary>
		/// <param name="address">Specifies relative path to a node.</param>
		/// <seealso cref="TamEnumerable.NavigateToRoot"/>
		public ITamNode FindTamNode(Uri address) {
			return TamNodeComposite<ITamNodeComposite, ITamNode>.FindNode(this, address);
		}

		/// <summary>
		/// Loads the configuration of this axis from a configuration file (*.tam).
		/// </summary>
		/// <param name="path">Path to the configuration file (*.tam).</param>
		/// <seealso cref="TamSerializer"/>
		/// <seealso cref="TamTopology.Load"/>
		public void Load(string path) {
			// Loading always works on the whole topology from its root, not on this axis alone.
			TamEnumerable.NavigateToRoot(this).Load(path);
		}

		/// <summary>
		/// Saves the current configuration of the axis to a configuration file (*.tam).
		/// </summary>
		/// <param name="path">Path to the configuration file (*.tam).</param>
		/// <seealso cref="TamSerializer"/>
		/// <seealso cref="TamTopology.Load"/>
		public void Save(string path) {
			// Only this axis is handed to the serializer. The serializer is disposed even if Save
			// throws.
			using (var serializer = new TamSerializer(new ITamNode[] { this })) {
				serializer.Path = path;
				serializer.Save();
			}
		}

		/// <summary>
		/// Creates and initializes a configuration object for the node.
		/// </summary>
		/// <param name="serializer"></param>
		/// <returns>A configuration object for the node, or <c>null</c> if the node has no additional information to be configured by the user.</returns>
		/// <exception cref="NotSupportedException">This axis has no configuration.</exception>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public object CreateConfiguration(TamSerializer serializer) {
			// Always throws, so a serializer must not ask an axis for a configuration object.
			throw new NotSupportedException("The TAM axis has no information that could be persisted.");
		}
		#endregion ITamNode Node members

		#region Obsolete

		/// <summary>
		/// Gets the <see cref="ITamDrive"/> this node belongs to.
		/// </summary>
		[Obsolete("Use the Drive property", false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Browsable(false)]
		public ITamDevice Device {
			get { return Drive; }
		}

		/// <summary>
		/// Moves by specified <paramref name="distance"/> with default settings.
		/// </summary>
		/// <param name="distance">Specifies the travel distance defined in current parameter file of ServoDrive.</param>
		/// <param name="direction">Specifies the direction to move to.</param>
		/// <returns>(<see cref="MotionState.MotionError">MotionError</see>) Undefined position: The control is not locked.</returns>
		/// <returns>(<see cref="MotionState.MotionError">MotionError</see>) Undefined position: The reference system is not calibrated.</returns>
		/// <returns>(<see cref="MotionState.MotionError">MotionError</see>) Zero scaling factor: The scale factor parameter is 0.</returns>
		/// <returns>(<see cref="MotionState.MotionError">MotionError</see>) Negative scaling factor: The scale factor parameter is negative.</returns>
		/// <returns>(<see cref="MotionState.MotionError">MotionError</see>) Buffer full: The limited buffer of the ServoDrive is entirely utilised for traj/parabel profile because enterProcessChain command was added too frequently and there is a large number of assigned motion tasks.</returns>
		[Obsolete("The direction is now ignored according to the PLCopen standard. Instead, use the sign of the distance.")]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public TamRequest MoveRelative(double distance, PathPlannerDirection direction) => Move(PathPlannerCommand.MoveRelative, direction, distance, float.MaxValue, float.MaxValue);

		/// <summary>
		/// Moves by specified <paramref name="distance"/> with specified max. <paramref name="velocity"/> and specified direction.
		/// </summary>
		/// <param name="distance">Specifies the travel distance defined in current parameter file of ServoDrive.</param>
		/// <param name="velocity">Specifies the max. allowed velocity between the old position and the new target position. If this parameter is 0, maximum velocity will be used.</param>
		/// <param name="direction">Specifies the direction to move to.</param>
		/// <returns>(<see cref="MotionState.MotionError">MotionError</see>) Undefined position: The control is not locked.</returns>
		/// <returns>(<see cref="MotionState.MotionError">MotionError</see>) Undefined position: The reference system is not calibrated.</returns>
		/// <returns>(<see cref="MotionState.MotionError">MotionError</see>) Zero scaling factor: The scale factor parameter is 0.</returns>
		/// <returns>(<see cref="MotionState.MotionError">MotionError</see>) Negative scaling factor: The scale factor parameter is negative.</returns>
		/// <returns>(<see cref="MotionState.MotionError">MotionError</see>) Buffer full: The limited buffer of the ServoDrive is entirely utilised for traj/parabel profile because enterProcessChain command was added too frequently and there is a large number of assigned motion tasks.</returns>
		[Obsolete("The direction is now ignored according to the PLCopen standard. Instead, use the sign of the distance.")]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public TamRequest MoveRelative(double distance, float velocity, PathPlannerDirection direction) => Move(PathPlannerCommand.MoveRelative_Vel, direction, distance, velocity, float.MaxValue);

		/// <summary>
		/// Moves by specified <paramref name="distance"/> with specified max. <paramref name="velocity"/> and <paramref name="acceleration"/> in specified direction.
		/// </summary>
		/// <param name="distance">Specifies the travel distance defined in current parameter file of ServoDrive.</param>
		/// <param name="velocity">Specifies the max. allowed velocity between the old position and the new target position. If this parameter is 0, maximum velocity will be used.</param>
		/// <param name="acceleration">Specifies the max. allowed acceleration to reach <paramref name="velocity"/>.</param>
		/// <param name="direction">Specifies the direction to move to.</param>
		/// <returns>(<see cref="MotionState.MotionError">MotionError</see>) Undefined position: The control is not locked.</returns>
		/// <returns>(<see cref="MotionState.MotionError">MotionError</see>) Undefined position: The reference system is not calibrated.</returns>
		/// <returns>(<see cref="MotionState.MotionError">MotionError</see>) Zero scaling factor: The scale factor parameter is 0.</returns>
		/// <returns>(<see cref="MotionState.MotionError">MotionError</see>) Negative scaling factor: The scale factor parameter is negative.</returns>
		/// <returns>(<see cref="MotionState.MotionError">MotionError</see>) Buffer full: The limited buffer of the ServoDrive is entirely utilised for traj/parabel profile because enterProcessChain command was added too frequently and there is a large number of assigned motion tasks.</returns>
		[Obsolete("The direction is now ignored according to the PLCopen standard. Instead, use the sign of the distance.")]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public TamRequest MoveRelative(double distance, float velocity, float acceleration, PathPlannerDirection direction) => Move(PathPlannerCommand.MoveRelative_VelAcc, direction, distance, velocity, acceleration);

		/// <summary>
		/// Moves by specified <paramref name="distance"/> with default settings in specified direction.
		/// </summary>
		/// <param name="distance">Specifies the given travel distance defined in current parameter file of ServoDrive.</param>
		/// <param name="direction">Specifies the desired direction of the move.</param>
		/// <returns>(<see cref="MotionState.MotionError">MotionError</see>) Undefined position: The control is not locked.</returns>
		/// <returns>(<see cref="MotionState.MotionError">MotionError</see>) Undefined position: The reference system is not calibrated.</returns>
		/// <returns>(<see cref="MotionState.MotionError">MotionError</see>) Zero scaling factor: The scale factor parameter is 0.</returns>
		/// <returns>(<see cref="MotionState.MotionError">MotionError</see>) Negative scaling factor: The scale factor parameter is negative.</returns>
		/// <returns>(<see cref="MotionState.MotionError">MotionError</see>) Buffer full: The limited buffer of the ServoDrive is entirely utilised for traj/parabel profile because enterProcessChain command was added too frequently and there is a large number of assigned motion tasks.</returns>
		[Obsolete("The direction is now ignored according to the PLCopen standard. Instead, use the sign of the distance.")]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public TamRequest MoveAdditive(double distance, PathPlannerDirection direction) => Move(PathPlannerCommand.MoveAdditive, direction, distance, float.MaxValue, float.MaxValue);

		/// <summary>
		/// Moves by specified <paramref name="distance"/> with specified max. <paramref name="velocity"/> and specified direction.
		/// </summary>
		/// <param name="distance">Specifies the given travel distance defined in current parameter file of ServoDrive.</param>
		/// <param name="velocity">Specifies the max. allowed velocity between the old position and the new target position. If this parameter is 0, maximum velocity will be used.</param>
		/// <param name="direction">Specifies the desired direction of the move.</param>
		/// <returns>(<see cref="MotionState.MotionError">MotionError</see>) Undefined position: The control is not locked.</returns>
		/// <returns>(<see cref="MotionState.MotionError">MotionError</see>) Undefined position: The reference system is not calibrated.</returns>
		/// <returns>(<see cref="MotionState.MotionError">MotionError</see>) Zero scaling factor: The scale factor parameter is 0.</returns>
		/// <returns>(<see cref="MotionState.MotionError">MotionError</see>) Negative scaling factor: The scale factor parameter is negative.</returns>
		/// <returns>(<see cref="MotionState.MotionError">MotionError</see>) Buffer full: The limited buffer of the ServoDrive is entirely utilised for traj/parabel profile because enterProcessChain command was added too frequently and there is a large number of assigned motion tasks.</returns>
		[Obsolete("The direction is now ignored according to the PLCopen standard. Instead, use the sign of the distance.")]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public TamRequest MoveAdditive(double distance, float velocity, PathPlannerDirection direction) => Move(PathPlannerCommand.MoveAdditive_Vel, direction, distance, velocity, float.MaxValue);

		/// <summary>
		/// Moves by specified <paramref name="distance"/> with specified max. <paramref name="velocity"/> and <paramref name="acceleration"/> and specified direction.
		/// </summary>
		/// <param name="distance">Specifies the given travel distance defined in current parameter file of ServoDrive.</param>
		/// <param name="velocity">Specifies the max. allowed velocity between the old position and the new target position. If this parameter is 0, maximum velocity will be used.</param>
		/// <param name="acceleration">Specifies the max. allowed acceleration to reach <paramref name="velocity"/>.</param>
		/// <param name="direction">Specifies the desired direction of the move.</param>
		/// <returns>(<see cref="MotionState.MotionError">MotionError</see>) Undefined position: The control is not locked.</returns>
		/// <returns>(<see cref="MotionState.MotionError">MotionError</see>) Undefined position: The reference system is not calibrated.</returns>
		/// <returns>(<see cref="MotionState.MotionError">MotionError</see>) Zero scaling factor: The scale factor parameter is 0.</returns>
		/// <returns>(<see cref="MotionState.MotionError">MotionError</see>) Negative scaling factor: The scale factor parameter is negative.</returns>
		/// <returns>(<see cref="MotionState.MotionError">MotionError</see>) Buffer full: The limited buffer of the ServoDrive is entirely utilised for traj/parabel profile because enterProcessChain command was added too frequently and there is a large number of assigned motion tasks.</returns>
		[Obsolete("The direction is now ignored according to the PLCopen standard. Instead, use the sign of the distance.")]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public TamRequest MoveAdditive(double distance, float velocity, float acceleration, PathPlannerDirection direction) => Move(PathPlannerCommand.MoveAdditive_VelAcc, direction, distance, velocity, acceleration);
		#endregion Obsolete
	}
}
