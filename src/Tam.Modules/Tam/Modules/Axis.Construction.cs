using System.Collections.Generic;
using Melbenex.Tam.Bode;
using Melbenex.Tam.Registers;
using Melbenex.Tam.Registers.Tags;
using Melbenex.Tam.Requests;
using Melbenex.Tam.Subscriptions;
using Melbenex.Threading;
using Melbenex.TriaLink;

namespace Melbenex.Tam.Modules {

	partial class Axis {

		/// <summary>
		/// Initializes a new instance of the <see cref="Axis"/> class as a component of another module.
		/// </summary>
		/// <param name="parentModule">The module holding this axis module.</param>
		/// <param name="parentPropertyName">The property of <paramref name="parentModule"/> that gives this axis module.</param>
		/// <param name="axisIndex">The zero-based index of the axis on the drive of <paramref name="parentModule"/>.</param>
		internal Axis(ITamModule parentModule, string parentPropertyName, int axisIndex)
			: this(parentModule, parentPropertyName, ((IModuleComponentParent)parentModule).Device as ITamDrive, axisIndex) { }

		/// <summary>
		/// Initializes a new instance of the <see cref="Axis"/> class. Without a parent module the axis module is the
		/// module of <paramref name="parentDrive"/>.
		/// </summary>
		/// <param name="parentModule">The module holding this axis module, or <see langword="null"/>.</param>
		/// <param name="parentPropertyName">The property of <paramref name="parentModule"/> that gives this axis module.</param>
		/// <param name="parentDrive">The drive of the axis.</param>
		/// <param name="axisIndex">The zero-based index of the axis.</param>
		Axis(ITamModule parentModule, string parentPropertyName, ITamDrive parentDrive, int axisIndex)
			: base((IModuleComponentParent)parentModule ?? (IModuleComponentParent)parentDrive,
				parentPropertyName ?? nameof(TamDevice.Module),
				// As the module of the drive it stands beside the axis nodes, so it cannot take the axis name there.
				parentModule == null ? nameof(Axis) : parentDrive.Axes[axisIndex].Name,
				"Tune and test move the axis") {
			AxisIndex = axisIndex;
			CachedTamAxis = parentDrive.Axes[axisIndex];
			AxisRegisters = CachedTamAxis.Register;
			Listener = new DeviceStateListener((TamDevice)parentDrive, false);
			_mainStateMachine = new TamAxisStateMachine(axisIndex, Listener);
			_stateMachine = _mainStateMachine;
			_scheduler = new SingularSequenceScheduler();

			_actualPositionRegister = (ITamReadonlyRegister)(FindTagged("AxisSignals.ActualPosition") ?? FindTagged("AxisSignals.ActualPositionFloat"));
			SlaveDedicatedPositionRegister = FindTagged(AxisCommandTags.PathPlannerDedicatedPosition) as ISubscribable;
			SlaveDedicatedVelocityRegister = FindTagged(AxisCommandTags.PathPlannerDedicatedVelocity) as ISubscribable;
			SlaveDedicatedAccelerationRegister = FindTagged(AxisCommandTags.PathPlannerDedicatedAcceleration) as ISubscribable;
			SlavePositionRegister = FindTagged(AxisCommandTags.PathPlannerNewPosition) as ISubscribable;
			SlaveVelocityRegister = FindTagged(AxisCommandTags.PathPlannerNewVelocity) as ISubscribable;
			SlaveAccelerationRegister = FindTagged(AxisCommandTags.PathPlannerNewAcceleration) as ISubscribable;
			CouplingTimestampRegister = FindTagged(AxisCommandTags.PathPlannerCouplingTimestamp) as ISubscribable;
			// Homing runs as a Tama program, so it needs a Tama virtual machine on the drive.
			var tamaManager = parentDrive.TamaManager;
			SupportsHoming = tamaManager != null && (tamaManager.AsynchronousVM != null || tamaManager.IsochronousVM != null);

			InitializeParameters(AxisRegisters);
			SetDefaultModuleParameters();

			_sequenceContinuation = OnSequenceCompleted;
			_enableSequenceContinuation = OnEnabled;
			_disableSequenceContinuation = OnDisabled;
			_coupleContinuation = OnCoupled;
			// The drive is made operational before the axis is enabled; switching the drive off
			// again is posted by OnDisabled once no axis needs it.
			_enableSequence = new AsyncTask[] {
				new ActionTask(() => CachedTamAxis.Drive.SetOperational()),
				new TamRequestTask(() => CachedTamAxis.Control(AxisControlCommands.Enable)),
			};
			_disableSequence = new AsyncTask[] { new TamRequestTask(() => CachedTamAxis.Control(AxisControlCommands.Disable)) };
			_switchOffSequence = new AsyncTask[] { new ActionTask(() => CachedTamAxis.Drive.SetReadyToSwitchOn()) };
			_homeSequence = new AsyncTask[] { new ActionTask(HomeCore) };
			_cancelSequence = new AsyncTask[] { new ActionTask(() => StateMachine.Cancel()) };
			_resetDriveErrorSequence = new AsyncTask[] { new TamRequestTask(() => CachedTamAxis.Drive.ResetFault()) };
			_resetAxisErrorSequence = new AsyncTask[] { new TamRequestTask(() => CachedTamAxis.Control(AxisControlCommands.ResetError)) };
			_resetListenerSequence = new AsyncTask[] { new ActionTask(() => Listener.ForcePoll()) };
			_coupleSequence = new AsyncTask[] { new TamRequestTask(() => CouplingManager.Couple()) };

			// The encoder module needs an encoder type register on the axis.
			if (FindTagged("AxisParameters.EncoderType") != null) {
				EncoderModule = new Encoder(this, 0, nameof(EncoderModule));
				AddChild(EncoderModule);
			}
			CouplingManager = new CouplingManager(this, nameof(CouplingManager));
			AddChild(CouplingManager);
			AddChild(new BodeTuning(this, nameof(BodeTuning), axisIndex, BodeTuning.NAME));

			parentDrive.NodesChanging += OnDriveNodesChanging;
			parentDrive.NodesChanged += OnDriveNodesChanged;
			CachedTamAxis.NameChanged += OnTamAxisNameChanged;
			parentDrive.AddStateObserver(this);
		}

		/// <summary>
		/// The first register of the axis carrying the tag <paramref name="key"/>, or <see langword="null"/>.
		/// </summary>
		IRegisterComponent FindTagged(string key) {
			var components = new List<IRegisterComponent>();
			AxisRegisters.FindTaggedComponents(key, components);
			return components.Count > 0 ? components[0] : null;
		}
	}
}
