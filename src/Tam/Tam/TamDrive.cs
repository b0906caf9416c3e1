/*
 * Models a drive device that owns zero, one or two TamAxis child nodes, the count derived from the
 * motor base configuration, and forwards motion commands either to its single axis or to a
 * combined axis built over both. The constructor reads the configuration, builds the axes,
 * resynchronizes the StateObserver and only then adds the axes to the node tree. A configuration
 * change goes through four overrides that remove the axes from the tree, dispose them along with
 * any combined axis, build new ones for the new configuration and reinsert them after the
 * TamaManager node, each calling its base first.
 */
using Diagnostics = System.Diagnostics;
using CultureInfo = System.Globalization.CultureInfo;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;

using Melbenex.Diagnostics;
using Melbenex.Tam.Configuration;
using Melbenex.Tam.Periphery;
using Melbenex.TriaLink;
using Melbenex.Tam.Requests;
using Melbenex.Tam.Registers;

namespace Melbenex.Tam {
	internal sealed class TamDrive : TamDevice, ITamDrive {
		/// <summary>
		/// Never null: starts empty and is replaced as a whole array rather than mutated, so an
		/// Axes wrapper obtained earlier keeps showing the old array.
		/// </summary>
		private TamAxis[] _axes = new TamAxis[0];

		/// <summary>
		/// Created lazily by GetCombinedAxis only when there are two or more axes; disposed and
		/// cleared together with the axes on a configuration change.
		/// </summary>
		private TamAxis _combinedAxis;

		private bool _disposed;

		/// <summary>
		/// The base constructor runs before the null check, so the check only guards the code in
		/// this body.
		/// </summary>
		internal TamDrive(TamStation parent, out RegisterLayoutException registerLayoutException) :
			base(parent, out registerLayoutException) {
			if (parent == null) throw new ArgumentNullException(nameof(parent));
			_axes = CreateAxes(ReadMotorBaseConfiguration());
			// Synchronized before the axes become children, so the observer already knows them
			// when they appear in the tree.
			StateObserver.SynchronizeAxes();
			foreach (var axis in _axes) {
				AddChild(axis, true);
			}
		}

		/// <summary>
		/// Only the combined axis is disposed here; the individual axes are disposed in
		/// OnDisposeAfterModule.
		/// </summary>
		protected override void Dispose(bool disposing) {
			if (!_disposed) {
				_disposed = true;
				if (disposing) {
					_combinedAxis?.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		protected override void OnDisposeAfterModule() {
			foreach (var axis in _axes) {
				axis.Dispose();
			}
			base.OnDisposeAfterModule();
		}

		[Browsable(false)]
		public override TamNodeImage PredefinedImage {
			// Hardware ID support is tried first, so no register read happens for known motor
			// hardware; only otherwise is the configuration read from the device.
			get {
				HardwareIdentification hardwareIdDetails = Station.HardwareIdDetails;
				if (hardwareIdDetails.Supports(MotorBaseConfiguration.TwoBrushDCMotors)) {
					return TamNodeImage.TamDoubleDrive;
				}
				if (hardwareIdDetails.Supports(MotorBaseConfiguration.OneBrushDCMotor) ||
					hardwareIdDetails.Supports(MotorBaseConfiguration.OneSynchronousACMotor) ||
					hardwareIdDetails.Supports(MotorBaseConfiguration.OneAsynchronousACMotor) ||
					hardwareIdDetails.Supports(MotorBaseConfiguration.OneSynchronousTwoPhaseACMotor) ||
					hardwareIdDetails.Supports(MotorBaseConfiguration.OneAsynchronousTwoPhaseACMotor)) {
					return TamNodeImage.TamDrive;
				}
				MotorBaseConfiguration motorBaseConfiguration;
				try {
					motorBaseConfiguration = ReadMotorBaseConfiguration();
				} catch (TimeoutException) {
					motorBaseConfiguration = MotorBaseConfiguration.Unknown;
				}
				if (motorBaseConfiguration == MotorBaseConfiguration.Unknown) {
					// For example, an Unknown configuration with one axis gives TamDrive; any
					// known configuration not matched above, such as IOOnlyDevice or
					// NoMotorTwoAxes, falls through to TamDevice.
					switch (_axes.Length) {
					case 0:
						return TamNodeImage.TamDevice;
					case 1:
						return TamNodeImage.TamDrive;
					default:
						return TamNodeImage.TamDoubleDrive;
					}
				}
				return TamNodeImage.TamDevice;
			}
		}

		/// <summary>
		/// Maps the configuration to an axis count, then creates Axis0, and Axis1 when the count is
		/// two.
		/// </summary>
		private TamAxis[] CreateAxes(MotorBaseConfiguration motorBaseConfiguration) {
			int axisCount;
			switch (motorBaseConfiguration) {
			case MotorBaseConfiguration.NoMotorOneAxis:
			case MotorBaseConfiguration.OneBrushDCMotor:
			case MotorBaseConfiguration.OneSynchronousACMotor:
			case MotorBaseConfiguration.OneSynchronousTwoPhaseACMotor:
			case MotorBaseConfiguration.OneAsynchronousACMotor:
			case MotorBaseConfiguration.OneAsynchronousTwoPhaseACMotor:
				axisCount = 1;
				break;
			case MotorBaseConfiguration.TwoBrushDCMotors:
			case MotorBaseConfiguration.NoMotorTwoAxes:
				axisCount = 2;
				break;
			case MotorBaseConfiguration.Unknown:
				// For Unknown the count comes from the register layout: 0 is logged and kept, so
				// no axes are created, while a value such as 3 is logged and clamped to 2.
				axisCount = Reg.AxisCount;
				if (axisCount == 0) {
					Log.Complain("No support for drive without axes. Change the register layout accordingly.");
				} else if (axisCount != 1 && axisCount != 2) {
					Log.Complain("No support for more than two axes. Change the register layout accordingly.");
					axisCount = 2;
				}
				break;
			case MotorBaseConfiguration.IOOnlyDevice:
				axisCount = 0;
				break;
			default:
				// Unrecognized values are logged and yield no axes instead of throwing.
				Log.Complain("Unknown motorBaseConfiguration " + motorBaseConfiguration + " during CreateAxes detected.");
				axisCount = 0;
				break;
			}

			switch (axisCount) {
			case 0:
				return Array.Empty<TamAxis>();
			case 1:
				return new[] { new TamAxis(this, AxisNumbers.Axis0) };
			default:
				return new[] { new TamAxis(this, AxisNumbers.Axis0), new TamAxis(this, AxisNumbers.Axis1) };
			}
		}

		/// <summary>
		/// Removes the axes from the tree but leaves them in _axes so
		/// OnBeforeMotorBaseConfigurationDisposeNodes can still dispose them.
		/// </summary>
		protected sealed override bool OnBeforeMotorBaseConfigurationChangeNodes() {
			base.OnBeforeMotorBaseConfigurationChangeNodes();
			this.RemoveChildren(_axes);
			return true;
		}

		protected sealed override void OnBeforeMotorBaseConfigurationDisposeNodes() {
			base.OnBeforeMotorBaseConfigurationDisposeNodes();
			foreach (var axis in _axes) {
				axis.Dispose();
			}
			_axes = Array.Empty<TamAxis>();
			if (_combinedAxis != null) {
				_combinedAxis.Dispose();
				_combinedAxis = null;
			}
			// Resynchronized after _axes is emptied so the observer no longer refers to disposed
			// axes.
			StateObserver.SynchronizeAxes();
		}

		protected sealed override void OnAfterMotorBaseConfigurationCreateNodes(MotorBaseConfiguration motorBaseConfiguration) {
			base.OnAfterMotorBaseConfigurationCreateNodes(motorBaseConfiguration);
			// The new axes are created here but not added to the tree;
			// OnAfterMotorBaseConfigurationChangeNodes inserts them.
			_axes = CreateAxes(motorBaseConfiguration);
			StateObserver.SynchronizeAxes();
		}

		protected sealed override void OnAfterMotorBaseConfigurationChangeNodes(bool childrenRemoved) {
			base.OnAfterMotorBaseConfigurationChangeNodes(childrenRemoved);
			if (childrenRemoved) {
				// Inserting right after the TamaManager node puts the axes back in the same place
				// among the children; when childrenRemoved is false nothing is inserted.
				InsertChildren(IndexOfChild(TamaManager) + 1, _axes);
			}
		}

		/// <summary>
		/// Each read returns a new read-only wrapper over the current array.
		/// </summary>
		[Browsable(false)]
		public IList<TamAxis> Axes => new ReadOnlyCollection<TamAxis>(_axes);

		public TamRequest EmergencyStop(DriveStopCommand driveStopCommand) {
			// An emergency stop sends no motor base configuration change (Unknown) and switches
			// the bridge power off.
			return ControlInternal(DriveControlCommands.EmergencyStop, driveStopCommand, MotorBaseConfiguration.Unknown, BridgePowerSwitch.Off);
		}

		public TamRequest Control(DriveControlCommands commands, DriveStopCommand driveStopCommand, MotorBaseConfiguration motorBaseConfiguration, BridgePowerSwitch bridgePowerSwitch) {
			return ControlInternal(commands, driveStopCommand, motorBaseConfiguration, bridgePowerSwitch);
		}

		/// <summary>
		/// With no axes this returns null, and the forwarding methods below dereference the result
		/// directly; with one axis they act on that axis; with two they act on a CombinedTamAxis
		/// spanning Axis0 and Axis1.
		/// </summary>
		private TamAxis GetCombinedAxis() {
			switch (_axes.Length) {
			case 0:
				return null;
			case 1:
				return _axes[0];
			default:
				return _combinedAxis ?? (_combinedAxis = new CombinedTamAxis(_axes[0], _axes[1]));
			}
		}

		/// <summary>
		/// This and the following motion methods forward their arguments unchanged to the axis
		/// chosen by GetCombinedAxis.
		/// </summary>
		public TamRequest ControlAxes(AxisControlCommands axisControlCommands) {
			return GetCombinedAxis().Control(axisControlCommands);
		}

		public TamRequest MoveAbsolute(Double position) {
			return GetCombinedAxis().MoveAbsolute(position);
		}

		public TamRequest MoveAbsolute(Double position, PathPlannerDirection direction) {
			return GetCombinedAxis().MoveAbsolute(position, direction);
		}

		public TamRequest MoveAbsolute(Double position, Single velocity) {
			return GetCombinedAxis().MoveAbsolute(position, velocity);
		}

		public TamRequest MoveAbsolute(Double position, Single velocity, PathPlannerDirection direction) {
			return GetCombinedAxis().MoveAbsolute(position, velocity, direction);
		}

		public TamRequest MoveAbsolute(Double position, Single velocity, Single acceleration) {
			return GetCombinedAxis().MoveAbsolute(position, velocity, acceleration);
		}

		public TamRequest MoveAbsolute(Double position, Single velocity, Single acceleration, PathPlannerDirection direction) {
			return GetCombinedAxis().MoveAbsolute(position, velocity, acceleration, direction);
		}

		public TamRequest MoveRelative(Double distance) {
			return GetCombinedAxis().MoveRelative(distance);
		}

		public TamRequest MoveRelative(Double distance, Single velocity) {
			return GetCombinedAxis().MoveRelative(distance, velocity);
		}

		public TamRequest MoveRelative(Double distance, Single velocity, Single acceleration) {
			return GetCombinedAxis().MoveRelative(distance, velocity, acceleration);
		}

		public TamRequest MoveAdditive(Double distance) {
			return GetCombinedAxis().MoveAdditive(distance);
		}

		public TamRequest MoveAdditive(Double distance, Single velocity) {
			return GetCombinedAxis().MoveAdditive(distance, velocity);
		}

		public TamRequest MoveAdditive(Double distance, Single velocity, Single acceleration) {
			return GetCombinedAxis().MoveAdditive(distance, velocity, acceleration);
		}

		public TamRequest MoveVelocity(Single velocity) {
			return GetCombinedAxis().MoveVelocity(velocity);
		}

		public TamRequest MoveVelocity(Single velocity, PathPlannerDirection direction) {
			return GetCombinedAxis().MoveVelocity(velocity, direction);
		}

		public TamRequest MoveVelocity(Single velocity, Single acceleration) {
			return GetCombinedAxis().MoveVelocity(velocity, acceleration);
		}

		public TamRequest MoveVelocity(Single velocity, Single acceleration, PathPlannerDirection direction) {
			return GetCombinedAxis().MoveVelocity(velocity, acceleration, direction);
		}

		public TamRequest Stop() {
			return GetCombinedAxis().Stop();
		}

		public TamRequest Stop(Boolean emergency) {
			return GetCombinedAxis().Stop(emergency);
		}

		public TamRequest Stop(Single deceleration) {
			return GetCombinedAxis().Stop(deceleration);
		}

		public TamRequest SetPosition(Double position) {
			return GetCombinedAxis().SetPosition(position);
		}

		public TamRequest SetPosition(Double position, SetPositionMode mode) {
			return GetCombinedAxis().SetPosition(position, mode);
		}

		public TamRequest CoupleIn(Boolean direct) {
			return GetCombinedAxis().CoupleIn(direct);
		}

		public TamRequest CoupleIn() {
			return GetCombinedAxis().CoupleIn();
		}
		
		/// <summary>
		/// The obsolete overloads with a direction forward the same way as the current ones.
		/// </summary>
		[Obsolete]
		public TamRequest MoveRelative(Double distance, PathPlannerDirection direction) {
			return GetCombinedAxis().MoveRelative(distance, direction);
		}

		[Obsolete]
		public TamRequest MoveRelative(Double distance, Single velocity, PathPlannerDirection direction) {
			return GetCombinedAxis().MoveRelative(distance, velocity, direction);
		}

		[Obsolete]
		public TamRequest MoveRelative(Double distance, Single velocity, Single acceleration, PathPlannerDirection direction) {
			return GetCombinedAxis().MoveRelative(distance, velocity, acceleration, direction);
		}

		[Obsolete]
		public TamRequest MoveAdditive(Double distance, PathPlannerDirection direction) {
			return GetCombinedAxis().MoveAdditive(distance, direction);
		}

		[Obsolete]
		public TamRequest MoveAdditive(Double distance, Single velocity, PathPlannerDirection direction) {
			return GetCombinedAxis().MoveAdditive(distance, velocity, direction);
		}

		[Obsolete]
		public TamRequest MoveAdditive(Double distance, Single velocity, Single acceleration, PathPlannerDirection direction) {
			return GetCombinedAxis().MoveAdditive(distance, velocity, acceleration, direction);
		}

		/// <summary>
		/// Test signal control is also routed through GetCombinedAxis, so with two axes it reaches
		/// the CombinedTamAxis rather than one axis.
		/// </summary>
		public void ControlTestSignalGenerator(CurrentControllerTestSignalCommand testSignalCommand, Single frequency, Single amplitude, UInt16 frameSize, UInt16 waitSize) {
			GetCombinedAxis().ControlTestSignalGenerator(testSignalCommand, frequency, amplitude, frameSize, waitSize);
		}
	}
}
