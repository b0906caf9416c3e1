namespace Melbenex.TriaLink.Adapter.Simulation
{
	using System;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.Linq;
	using System.Net.NetworkInformation;
	using System.Threading;
	using Melbenex.Diagnostics;
	using Melbenex.Tam;
	using Melbenex.Tam.Configuration;
	using Melbenex.Tam.Registers;
	using Melbenex.Tam.Registers.Esi;
	using Melbenex.TriaLink.IPTunnel;
	using Melbenex.TriaLink.IPTunnel.Packets;
	using Melbenex.TriaLink.Packets;

	/// <summary>
	/// Class to simulate a motor controller with a TriaLink interface.
	/// </summary>
	public class SimulatedTriaLinkDeviceStation : SimulatedTriaLinkStation
	{
		/// <summary>
		/// Raised after a successful write access to the register.
		/// </summary>
		internal event EventHandler<RegisterWrittenEventArgs> RegisterWritten;
		private readonly SubscriptionMechanism _subscriptionMechanism;

		private readonly IDictionary<uint, ICollection<KeyValuePair<uint, uint>>> _commitSwitches = new Dictionary<uint, ICollection<KeyValuePair<uint, uint>>>();
		private readonly IList<SimulatedSchedule> _schedules;
		private readonly object _lowPriorityTaskLock = new object();

		internal IList<Packets.IsochronousPacket> IsochronousBuffer { get; } = new List<Packets.IsochronousPacket>();

		private readonly uint _productId;

		private readonly uint _productIdOffset;

		private readonly uint _communicationCycleTimeOffset;
		private readonly uint _cycleTimeFastTaskOffset;
		private readonly uint _cycleTimeFastTaskShadowOffset;
		private readonly uint _motorBaseConfigurationOffset;
		private readonly uint _motorBaseConfigurationShadowOffset;
		private readonly uint _generalCommitSwitchOffset;
		private readonly uint _triaLinkTimestampOffset;
		private readonly uint _commitPersistentSwitchOffset;

		private readonly uint _stateOffset;
		private readonly uint _mergedStatesOffset;
		private readonly uint _mergedErrorsOffset;
		private readonly uint _errorOffset;
		private readonly uint _eventOffset;
		private readonly uint _eventParameterOffset;
		private readonly uint _requestSignalOffset;
		private readonly uint _requestCommandOffset;
		private readonly uint _requestTimeOffset;
		private readonly uint _externalErrorOffset;

		private readonly uint _isochronousTamaVMStateOffset;
		private readonly uint _asynchronousTamaVMStateOffset;
		private readonly uint _isochronousTamaMainStateOffset;
		private readonly uint _asynchronousTamaMainStateOffset;

		private DeviceState _nextDeviceState;
		private bool _indicateStateChange;

		private enum InitSubState
		{
			InitStartSetAddress,
			InitWaitAddressSet,
			InitPrepareDevice,
			WaitPrepareDeviceDone,
			InitDone
		}

		private InitSubState _initSubState;

		private Timestamp _lastLowPrioTimestamp;

		private bool _disposed;

		#region constructors

		[Obsolete("Use the new constructor. Assign the arguments to the TamDeviceConfiguration properties and use the EstablishParentNavigation method to pass a TamStationConfiguration.", true)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected SimulatedTriaLinkDeviceStation(
			uint hardwareId,
			byte hardwareRevision,
			UniqueDeviceId hardwareSerialNumber,
			uint fpgaFirmwareId,
			uint peripheryLayoutId,
			uint dspFirmwareId,
			uint registerLayoutId,
			uint tamaVirtualMachineId,
			int cycleTimePathPlanner) : this((TamDeviceConfiguration)null) { }

		/// <summary>
		/// Create a simulated motor controller station.
		/// </summary>
		/// <param name="configuration">The configuration from which to simulate.</param>
		/// <returns>The created simulated motor controller station.</returns>
		public static SimulatedTriaLinkDeviceStation Create(TamDeviceConfiguration configuration)
		{
			if (configuration == null)
				throw new ArgumentNullException(nameof(configuration));
			if (configuration.Parent == null)
				throw new ArgumentException("Parent must be assigned.", nameof(configuration));

			var result = new SimulatedTriaLinkDeviceStation(configuration);
			result.Reset(true);
			return result;
		}

		/// <summary>
		/// Create a simulated motor controller station.
		/// </summary>
		/// <param name="type">The controllers product type.</param>
		/// <param name="localNodeNumber">The controllers node number.</param>
		/// <param name="hardwareRevision">The controllers hardware revision.</param>
		/// <param name="hardwareSerialNumber">The controllers hardware serial number.</param>
		/// <param name="fpgaFirmwareId">The controllers FPGA firmware identification.</param>
		/// <param name="peripheryLayoutId">The controllers periphery layout identification.</param>
		/// <param name="dspFirmwareId">The controllers FPGA firmware identification.</param>
		/// <param name="registerLayoutId">The controllers register layout identification.</param>
		/// <param name="tamaVirtualMachineId">The controllers TAMA virtual machine identification.</param>
		/// <returns></returns>
		[Obsolete("Use one of the other Create overloads. Assign the arguments to the TamDeviceConfiguration properties and use the EstablishParentNavigation method to pass a TamStationConfiguration.", true)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public static SimulatedTriaLinkDeviceStation Create(ProductType type, byte localNodeNumber, byte hardwareRevision, UniqueDeviceId hardwareSerialNumber, uint fpgaFirmwareId, uint peripheryLayoutId, uint dspFirmwareId, uint registerLayoutId, uint tamaVirtualMachineId) => null;

		/// <summary>
		/// Initializes a new instance of the <see cref="SimulatedTriaLinkDeviceStation"/>.
		/// </summary>
		/// <param name="configuration">Configuration from which to simulated motor controller to simulate.</param>
		protected SimulatedTriaLinkDeviceStation(TamDeviceConfiguration configuration)
			: base(configuration.Parent, true, SupportsDoubles(configuration.RegisterLayoutId))
		{
			CpuRelease = (uint)configuration.CpuRelease.Serialize();
			RegisterLayoutId = configuration.RegisterLayoutId;
			TamaVirtualMachineId = configuration.TamaVirtualMachineId;

			_productId = HardwareIdentification.CreateHardwareId(configuration.Parent.ProductName);

			var cycleTimeFastTask = configuration.FastTaskCycleTime;
			if (cycleTimeFastTask == TimeSpan.Zero)
			{
				Log.Warn("Position controller cycle time missing in configuration of {0}, defaulting to 20μs. Tools like Bode Tuning might not work correctly.", configuration.Parent.Name);
				// There are 10,000 ticks per millisecond, so 10,000 / 50 = 200 ticks, which is 20
				// µs.
				cycleTimeFastTask = new TimeSpan(TimeSpan.TicksPerMillisecond / 50);
				Log.Warn("Please re-save the TAM configuration in the non-simulated environment, using TAM SDK > 6.1.1.");
			}

			try
			{
				var registerLayoutFactory = LayoutManager.Instance.GetRegisterLayoutFactory(RegisterLayoutId);
				RegisterLayout = registerLayoutFactory.CreateRegisterLayout(new FakeDevice(RegisterLayoutId));
			}
			catch (TamException exception)
			{
				Log.Complain("Failed to initialize simulated registers.", exception);
			}

			if (RegisterLayout != null)
			{
				_productIdOffset = RegisterOffsets.Find(RegisterLayout, "ProductId");
				_generalCommitSwitchOffset = RegisterOffsets.Find(RegisterLayout, "CommitSwitch", "General");
				_communicationCycleTimeOffset = RegisterOffsets.Find(RegisterLayout, "GeneralParameters.CycleTime", "PathPlanner");
				CommunicationCycleTimeShadowOffset = RegisterOffsets.FindShadow(RegisterLayout, "GeneralParameters.CycleTime", "PathPlanner");
				_cycleTimeFastTaskShadowOffset = RegisterOffsets.FindShadow(RegisterLayout, "GeneralParameters.CycleTime", "PositionController");
				_cycleTimeFastTaskOffset = RegisterOffsets.Find(RegisterLayout, "GeneralParameters.CycleTime", "PositionController");
				_triaLinkTimestampOffset = RegisterOffsets.Find(RegisterLayout, "Timestamp");
				_motorBaseConfigurationOffset = RegisterOffsets.Find(RegisterLayout, "GeneralParameters.MotorBaseConfiguration");
				_motorBaseConfigurationShadowOffset = RegisterOffsets.FindShadow(RegisterLayout, "GeneralParameters.MotorBaseConfiguration");

				_stateOffset = RegisterOffsets.Find(RegisterLayout, "GeneralSignals.DeviceState");
				_errorOffset = RegisterOffsets.Find(RegisterLayout, "GeneralSignals.DeviceError");
				_eventOffset = RegisterOffsets.Find(RegisterLayout, "InternalTags.Event", "Drive");
				_eventParameterOffset = RegisterOffsets.Find(RegisterLayout, "InternalTags.EventParameter", "Drive");
				_mergedStatesOffset = RegisterOffsets.Find(RegisterLayout, "GeneralSignals.States");
				_mergedErrorsOffset = RegisterOffsets.Find(RegisterLayout, "GeneralSignals.Errors");

				_commitPersistentSwitchOffset = RegisterOffsets.Find(RegisterLayout, "CommitSwitch", "Persistent");
				_requestCommandOffset = RegisterOffsets.Find(RegisterLayout, "InternalTags.TamRequest", "General");
				_requestTimeOffset = RegisterOffsets.Find(RegisterLayout, "InternalTags.CommandTime", "General");
				_requestSignalOffset = RegisterOffsets.Find(RegisterLayout, "GeneralSignals.DeviceRequest");
				_externalErrorOffset = RegisterOffsets.Find(RegisterLayout, "InternalTags.ExternalError");

				_asynchronousTamaVMStateOffset = RegisterOffsets.Find(RegisterLayout, "Tama.TamaAsynchronousVMState");
				_isochronousTamaVMStateOffset = RegisterOffsets.Find(RegisterLayout, "Tama.TamaIsochronousVMState");
				_asynchronousTamaMainStateOffset = RegisterOffsets.Find(RegisterLayout, "Tama.AsynchronousMainState");
				_isochronousTamaMainStateOffset = RegisterOffsets.Find(RegisterLayout, "Tama.IsochronousMainState");

				var commitSwitches = new List<IRegisterComponent>();
				RegisterLayout.FindTaggedComponents("CommitSwitch", commitSwitches);
				foreach (var commitSwitch in commitSwitches)
				{
					_commitSwitches.Add(commitSwitch.Offset, CreateCommitGroup(commitSwitch));
				}
			}

			// Without an event register, events are kept at a placeholder offset so DoTransition
			// and the state machine still work.
			if (_eventOffset == 0)
				_eventOffset = uint.MaxValue - 256u;

			if (RegisterLayout != null)
			{
				InitializeRegisters(cycleTimeFastTask);

				_subscriptionMechanism = new SubscriptionMechanism(this);

				if (_schedules == null)
				{
					IList<IRegisterComponent> scheduleCollectionComponent = new List<IRegisterComponent>(1);
					RegisterLayout.FindTaggedComponents("Schedules.Schedules", scheduleCollectionComponent);
					if (scheduleCollectionComponent.Count > 0)
					{
						if (scheduleCollectionComponent[0] is RegisterComposite scheduleCollection)
						{
							var scheduleCount = scheduleCollection.Count;
							var result = new SimulatedSchedule[scheduleCount];
							for (var i = 0; i < scheduleCount; i++)
								result[i] = new SimulatedSchedule(this, scheduleCollection[i] as RegisterComposite);
							_schedules = result;
						}
					}
				}

				// The EEPROM is simulated only for a memory-mapped persistent commit switch.
				if (_commitPersistentSwitchOffset > 0 && !ServicePacket.IsEsiAddress(_commitPersistentSwitchOffset))
				{
					Eeprom = new SimulatedEeprom(this);
				}
			}
		}

		#endregion constructors

		/// <summary>
		/// Dispose managed and unmanaged resources.
		/// </summary>
		/// <param name="disposing"></param>
		protected override void Dispose(bool disposing)
		{
			if (!_disposed && disposing)
			{
				_disposed = true;

				_ipTunnelRedirector?.Dispose();
			}
		}

		#region protected internal properties

		internal DeviceEvent Event
		{
			get => (DeviceEvent)ReadRegister(_eventOffset).AsInt32;
			set => WriteRegister(_eventOffset, (TamValue32)(int)value);
		}

		internal int EventArgument
		{
			get => (int)ReadRegister(_eventParameterOffset);
			set => WriteRegister(_eventParameterOffset, (TamValue32)value);
		}

		internal bool FaultReactionDone => !ExternalError;

		internal MutableMergedStates MergedStates
		{
			get => (MutableMergedStates)ReadRegister(_mergedStatesOffset);
			set => WriteRegister(_mergedStatesOffset, (TamValue32)value);
		}

		internal MutableMergedErrors MergedErrors
		{
			get => (MutableMergedErrors)ReadRegister(_mergedErrorsOffset);
			set => WriteRegister(_mergedErrorsOffset, (TamValue32)value);
		}

		internal uint CommunicationCycleTimeShadowOffset { get; }

		/// <summary>
		/// This is the number of link ticks per communication cycle, and it is at least 1. For
		/// example, a 100 µs cycle with a 20 µs tick gives 5, so the low-priority task runs every
		/// fifth tick.
		/// </summary>
		internal int CommunicationToTickRatio => Math.Max(1, (int)Math.Round(CommunicationCycleTime.TotalSeconds / Link.TickTime));

		#endregion

		#region public properties

		/// <summary>
		/// Gets the release name of the CPU.
		/// </summary>
		public uint CpuRelease { get; }

		/// <summary>
		/// Gets the version of the register layout.
		/// </summary>
		public uint RegisterLayoutId { get; }

		/// <summary>
		/// Gets the version of the virtual machine.
		/// </summary>
		public uint TamaVirtualMachineId { get; }

		/// <summary>
		/// Gets the register layout that describes the memory layout of the registers.
		/// </summary>
		public RegisterComposite RegisterLayout { get; }

		/// <summary>
		/// The simulated EEPROM hardware.
		/// </summary>
		public SimulatedEeprom Eeprom { get; }

		/// <summary>Gets the communication update cycle time used by the path planner.</summary>
		public TimeSpan CommunicationCycleTime
		{
			get
			{
				// The register holds seconds as a float. Multiplying by 1e7 converts to 100 ns
				// ticks, so 0.0001 s becomes 1000 ticks (100 µs).
				return new TimeSpan((long)Math.Round(1e7f * ReadRegister(_communicationCycleTimeOffset).AsSingle));
			}
		}

		/// <summary>
		/// Gets or sets the motor base configuration that is used in the <see cref="ExecuteDriveControlCommand(IDriveControlRequest)"/>
		/// that the motor controller is running with.
		/// </summary>
		public MotorBaseConfiguration? MotorBaseConfiguration
		{
			get
			{
				if (_motorBaseConfigurationOffset != 0)
					return (MotorBaseConfiguration)ReadRegister(_motorBaseConfigurationOffset).AsInt32;
				return null;
			}
			set
			{
				// Assigning null throws, because the value is unwrapped with .Value.
				WriteRegister(_motorBaseConfigurationShadowOffset, (TamValue32)(int)value.Value);
				CommitDeviceParameters();
			}
		}

		/// <summary>
		/// Gets the TriaLink synchronization timestamp.
		/// </summary>
		public Timestamp TriaLinkTimestamp
		{
			get => (Timestamp)ReadRegister(_triaLinkTimestampOffset);
			internal set => WriteRegister(_triaLinkTimestampOffset, (TamValue32)value);
		}

		/// <summary>
		/// Gets or sets the state that is in the READ_ONLY DEVICE_STATE register.
		/// </summary>
		public DeviceState State
		{
			get => (DeviceState)ReadRegister(_stateOffset).AsInt32;
			set
			{
				// The device state is mirrored into the merged states word, so readers of either
				// register see the same state.
				WriteRegister(_stateOffset, (TamValue32)(int)value);
				var m = MergedStates;
				m.DeviceState = value;
				MergedStates = m;
			}
		}

		/// <summary>
		/// Gets or sets the value that is in the READ_ONLY DEVICE_ERROR register.
		/// </summary>
		public DeviceErrorIdentification Error
		{
			get => (DeviceErrorIdentification)ReadRegister(_errorOffset).AsInt32;
			set
			{
				WriteRegister(_errorOffset, (TamValue32)(int)value);
				var m = MergedErrors;
				m.DeviceError = value;
				MergedErrors = m;
			}
		}

		/// <summary>
		/// Gets or sets the READ_ONLY DEVICE_REQUEST_SIGNAL register.
		/// </summary>
		public TamValue32 DeviceRequestSignal
		{
			get => ReadRegister(_requestSignalOffset);
			set => WriteRegister(_requestSignalOffset, value);
		}

		/// <summary>
		/// Gets or sets the value that is in the READ_ONLY DEVICE_REQUEST_COMMAND register.
		/// </summary>
		public TamValue32 DeviceRequestCommand
		{
			get => ReadRegister(_requestCommandOffset);
			set => WriteRegister(_requestCommandOffset, value);
		}

		/// <summary>
		/// Gets or sets the value that is in the READ_ONLY DEVICE_REQUEST_TIME register.
		/// </summary>
		public Timestamp DeviceRequestTime
		{
			get => (Timestamp)ReadRegister(_requestTimeOffset);
			set => WriteRegister(_requestTimeOffset, (TamValue32)value);
		}

		/// <summary>
		/// Gets a value indicating whether the READ_ONLY EXTERNAL_ERROR register is <c>true</c> or <c>false</c>.
		/// </summary>
		public bool ExternalError
		{
			get => (bool)ReadRegister(_externalErrorOffset);
			set => WriteRegister(_externalErrorOffset, (TamValue32)value);
		}

		/// <summary>
		/// Gets or sets the value that is in the READ_ONLY TAMA_ASYNCHRONOUS_VM_STATE register.
		/// </summary>
		public TamaVirtualMachineState TamaAsynchronousVMState
		{
			get => (TamaVirtualMachineState)ReadRegister(_asynchronousTamaVMStateOffset).AsInt32;
			set => WriteRegister(_asynchronousTamaVMStateOffset, (TamValue32)(int)value);
		}

		/// <summary>
		/// Gets or sets the value that is in the READ_ONLY TAMA_ISOCHRONOUS_VM_STATE register.
		/// </summary>
		public TamaVirtualMachineState TamaIsochronousVMState
		{
			get => (TamaVirtualMachineState)ReadRegister(_isochronousTamaVMStateOffset).AsInt32;
			set => WriteRegister(_isochronousTamaVMStateOffset, (TamValue32)(int)value);
		}

		/// <summary>
		/// Gets or sets the value that is in the READ_ONLY TAMA_ASYNCHRONOUS_MAIN_STATE register.
		/// </summary>
		public int TamaAsynchronousMainState
		{
			get => (int)ReadRegister(_asynchronousTamaMainStateOffset);
			set => WriteRegister(_asynchronousTamaMainStateOffset, (TamValue32)value);
		}

		/// <summary>
		/// Gets or sets the value that is in the READ_ONLY TAMA_ISOCHRONOUS_MAIN_STATE register.
		/// </summary>
		public int TamaIsochronousMainState
		{
			get => (int)ReadRegister(_isochronousTamaMainStateOffset);
			set => WriteRegister(_isochronousTamaMainStateOffset, (TamValue32)value);
		}

		#endregion

		#region private methods

		private static bool SupportsDoubles(uint registerLayoutId)
		{
			const uint firstDoubleRegisterLayout = 17u;
			const uint lastDoubleRegisterLayout = 19u;
			return registerLayoutId >= firstDoubleRegisterLayout && registerLayoutId <= lastDoubleRegisterLayout;
		}

		private static ICollection<KeyValuePair<uint, uint>> CreateCommitGroup(IRegisterComponent commitSwitch)
		{
			var commitRegisters = new List<IRegisterComponent>();
			var commitGroupName = commitSwitch.Tags.First(tag => tag.TagName == "CommitSwitch").TagValue;
			var container = commitSwitch.FindAncestorArrayElement();
			container.FindTaggedComponents("commitGroup", commitGroupName, commitRegisters);
			// If no registers carry the group tag in the nearest array element, the search widens
			// to enclosing array elements until one is found or the root is reached. The result
			// may be empty.
			while (commitRegisters.Count == 0 && container.Parent != null)
			{
				container = container.Parent.FindAncestorArrayElement();
				container.FindTaggedComponents("commitGroup", commitGroupName, commitRegisters);
			}

			// Register arrays are composites too, but the search yields them, not their elements,
			// so they are taken over as one register of all their words.
			var commitGroup = commitRegisters
				.Where(reg => !RegisterComponent.IsComposite(reg) || reg.IsArray)
				.SelectMany(reg => {
					var offset = reg.Offset;
					return Enumerable
						.Range(0, (int)reg.SingleSize >> 2)
						.Select(wordOffs => {
							// ESI addresses step by one per word, while memory-mapped offsets step
							// by four bytes. A 12-byte register therefore maps to +0, +1, +2 in
							// ESI space and to +0, +4, +8 otherwise.
							int shiftBy = ServicePacket.IsEsiAddress(offset) ? 0 : 2;
							uint iOffset = (uint)wordOffs << shiftBy;
							return new KeyValuePair<uint, uint>(offset + iOffset, reg.ShadowOffset + iOffset);
						});
				});
			return commitGroup.ToArray();
		}
		private void InitializeEsiArraySizes(IRegisterComponent register)
		{
			const uint esiAddressMask = 0xFFFFFF00u;
			const uint esiMaximumArrayLength = 254u;
			const uint esiArrayLengthIncrement = 256u;

			bool recursive;
			var composite = register as RegisterComposite;
			if ((register.IsArray || composite == null && register.SingleSize > 4))
			{
				var esiOffset = register.Offset & esiAddressMask;
				if (IsSupportedRegister(esiOffset))
				{
					// ESI arrays store their length in the low-masked address, one word per
					// 256-address block, with at most 254 elements per block. For example, 600
					// words give three blocks holding 254, 254 and 92.
					var rest = register.SingleSize / 4;
					// When the word count is an exact multiple of 254, this produces one extra
					// block. The unsigned subtraction has wrapped by then, so Math.Min writes 254
					// into that block.
					var paddedSize = rest / esiMaximumArrayLength + 1;
					for (uint i = 0; i < paddedSize; i++)
					{
						WriteRegister(esiOffset + i * esiArrayLengthIncrement, (TamValue32)Math.Min(rest, esiMaximumArrayLength), commit: true, considerReadOnly: false);
						rest -= esiMaximumArrayLength;
					}
					recursive = false;
				}
				else
				{
					recursive = true;
				}
			}
			else
			{
				recursive = true;
			}
			if (recursive && composite != null)
			{
				foreach (var child in composite)
					InitializeEsiArraySizes(child);
			}
		}

		private void InitializeRegisters(TimeSpan cycleTimeFastTask)
		{
			WriteRegister(_productIdOffset, (TamValue32)_productId);

			var cycleTimeFastTaskSeconds = cycleTimeFastTask.TotalSeconds;
			WriteRegister(_cycleTimeFastTaskShadowOffset, (TamValue32)(float)cycleTimeFastTaskSeconds);
			WriteRegister(_cycleTimeFastTaskOffset, (TamValue32)(float)cycleTimeFastTaskSeconds, commit: true, considerReadOnly: false);
			// The communication cycle is five fast-task cycles. The 20 µs default gives 100 µs,
			// stored as a float in seconds.
			var communicationCycleTimeFloat = (float)(cycleTimeFastTaskSeconds * 5d);
			WriteRegister(CommunicationCycleTimeShadowOffset, (TamValue32)communicationCycleTimeFloat);
			WriteRegister(_communicationCycleTimeOffset, (TamValue32)communicationCycleTimeFloat, commit: true, considerReadOnly: false);

			if (RegisterLayout != null && ServicePacket.IsEsiAddress(_generalCommitSwitchOffset))
			{
				InitializeEsiArraySizes(RegisterLayout);
			}
		}

		private void Commit(ICollection<KeyValuePair<uint, uint>> commitGroup)
		{
			if (commitGroup == null) throw new ArgumentNullException(nameof(commitGroup));
			foreach (var regInfo in commitGroup)
			{
				var offset = regInfo.Key;
				// ESI addresses inside the reserved top range are skipped, because
				// IsSupportedRegister excludes 0xFFFFFF00 and above.
				if (!ServicePacket.IsEsiAddress(offset) || IsSupportedRegister(offset))
				{
					var shadowOffset = regInfo.Value;
					WriteRegister(offset, ReadRegister(shadowOffset, true), commit: true, considerReadOnly: false);
				}
			}
		}

		private void PrepareDevice()
		{
			SetMotorBaseDependingRegisters(default(MotorBaseConfiguration));
			CommitDeviceParameters();

			// Write sentinel after CommitSwitchesGeneral
			WriteRegister(RegisterOffsets.Find(RegisterLayout, "__sentinel"), (TamValue32)0x4C617374u);
		}

		private void ExecuteRegisterReadWriteCommand(ushort[] offsets, TamValue32[] values, bool doWrite)
		{
			for (var i = 0; i < offsets.Length; i++)
			{
				var offset = offsets[i];
				// Invalid entries are zeroed in place. The caller echoes the arrays back, so the
				// response shows a rejected slot as offset 0 with value 0.
				if (offset == 0
					|| (RegisterLayout != null && offset > RegisterLayout.Size))
				{
					offsets[i] = 0;
					values[i] = (TamValue32)0;
				}
				else if (doWrite)
				{
					WriteRegister(offset, values[i], commit: false, considerReadOnly: true);
				}
				else
				{
					values[i] = ReadRegister(offsets[i]);
				}
			}
		}

		private void ExecuteRegisterReadWriteRangeCommand(ref uint offset, TamValue32[] values, bool doWrite)
		{
			// A range is rejected when more than five values are requested, when it starts at
			// offset 0, or when it runs past the layout. A rejection is reported by returning
			// offset 0. Because values is a local parameter, replacing it does not empty the
			// caller's array.
			if (offset == 0
				|| values.Length > 5
				|| (RegisterLayout != null && !(ServicePacket.IsEsiAddress(offset)
					? IsSupportedRegister(offset)
					: offset + (uint)values.Length < RegisterLayout.Size)))
			{
				offset = 0;
				values = new TamValue32[0];
			}
			else
			if (doWrite)
			{
				for (var i = 0; i < values.Length; i++)
				{
					WriteRegister(RegisterOffsets.Increment(offset, i), values[i], commit: false, considerReadOnly: true);
				}
			}
			else
			{
				var offs = offset;
				for (var i = 0; i < values.Length; i++)
				{
					values[i] = ReadRegister(offs);
					offs = RegisterOffsets.Increment(offs, 1);
				}
			}
		}

		private IUriReadResponse ExecuteUriReadCommand(IUriReadRequest request)
		{
			// A URI read answers up to six indices. An unsupported or missing index leaves its
			// slot null.
			var values = new TamValue32?[6];
			for (var i = 0; i < values.Length; i++)
			{
				if (request.TryGetIndex(i, out uint offset))
				{
					if (IsSupportedRegister(offset))
					{
						values[i] = ReadRegister(offset);
					}
				}
			}
			return request.CreateResponse(StationAddress, Port.Dsp, values);
		}

		private void UriWrite(ref uint index, TamValue32 value)
		{
			if (!(IsSupportedRegister(index) && WriteRegister(index, value, commit: false, considerReadOnly: true)))
				index = 0;
		}

		private IUriWriteResponse ExecuteUriWriteCommand(IUriWriteRequest request)
		{
			var i0 = request.Index0;
			var i1 = request.Index1;
			var i2 = request.Index2;
			UriWrite(ref i0, request.Value0);
			UriWrite(ref i1, request.Value1);
			UriWrite(ref i2, request.Value2);
			return request.CreateResponse(StationAddress, Port.Dsp, i0, i1, i2);
		}

		private void SetMotorBaseDependingRegisters(MotorBaseConfiguration motorBaseConfiguration)
		{
			WriteRegister(_motorBaseConfigurationShadowOffset, (TamValue32)(int)motorBaseConfiguration);
		}

		internal virtual void ExecuteStateMachine(Timestamp actualTick)
		{
			// Commit switches are honored only from Configured onward. A switch set while
			// Unconfigured stays pending until configuration completes.
			if (ReadRegister(_generalCommitSwitchOffset) > default(TamValue32)
				&& State >= DeviceState.ReadyToSwitchOn)
			{
				CommitDeviceParameters();
				WriteRegister(_generalCommitSwitchOffset, default(TamValue32));
			}

			if (ReadRegister(_commitPersistentSwitchOffset) > default(TamValue32)
				&& State >= DeviceState.ReadyToSwitchOn)
			{
				Commit(_commitPersistentSwitchOffset);
				if (Eeprom != null)
				{
					Eeprom.SavePersistentData();
				}

				WriteRegister(_commitPersistentSwitchOffset, default(TamValue32));
			}

			// The event and its argument are sampled once here. The switch below works on these
			// copies, so an event written by DoTransition during this pass is seen on the next
			// low-priority tick.
			var deviceEvent = Event;
			_indicateStateChange = deviceEvent != DeviceEvent.None;
			int argument = EventArgument;

			if (_indicateStateChange)
			{
				DeviceRequestSignal = DeviceRequestCommand;
				DeviceRequestTime = actualTick;
			}

			var oldState = State;
			_nextDeviceState = oldState;

			var consumeEvent = false;

			switch (_nextDeviceState)
			{
			case DeviceState.NotReadyToSwitchOn:
				if (deviceEvent != DeviceEvent.None)
				{
					if (deviceEvent == DeviceEvent.InitDone)
					{
						// Initialization needs five SetAddress passes while the same event stays
						// pending: two to settle the address, one to prepare the device, one to
						// wait, and one to reach Configured. The event is only consumed on the
						// last pass, which holds WaitTransitionDone until the device is
						// Configured.
						switch (_initSubState)
						{
						case InitSubState.InitStartSetAddress:
							_initSubState = InitSubState.InitWaitAddressSet;
							break;
						case InitSubState.InitWaitAddressSet:
							_initSubState = InitSubState.InitPrepareDevice;
							break;
						case InitSubState.InitPrepareDevice:
							// Without a state register the sub-state never advances past
							// InitPrepareDevice, so the device stays Unconfigured.
							if (_stateOffset == 0)
								break;
							PrepareDevice();
							_initSubState = InitSubState.WaitPrepareDeviceDone;
							break;
						case InitSubState.WaitPrepareDeviceDone:
							_initSubState = InitSubState.InitDone;
							break;

						case InitSubState.InitDone:
							_nextDeviceState = DeviceState.ReadyToSwitchOn;
							consumeEvent = true;
							break;
						}
					}
					else
					{
						// In Unconfigured, every event other than SetAddress is dropped at once,
						// so DoTransition callers waiting in WaitTransitionDone are released.
						Event = DeviceEvent.None;
					}
				}

				break;

			case DeviceState.ReadyToSwitchOn:
				switch (deviceEvent)
				{
				case DeviceEvent.None:
					break;

				case DeviceEvent.SetMotorConfiguration:
					SetMotorBaseDependingRegisters((MotorBaseConfiguration)argument);
					CommitDeviceParameters();
					break;

				case DeviceEvent.SwitchOn:
					OnEventSwitchOn();
					_nextDeviceState = DeviceState.Operational;
					break;

				case DeviceEvent.FaultOff:
				case DeviceEvent.FaultStopOff:
					Error = (DeviceErrorIdentification)argument;
					_nextDeviceState = DeviceState.FaultReactionActive;
					_indicateStateChange = true;
					break;
				}
				// Every non-null event is consumed in Configured, including ones with no case, so
				// unknown events cannot block later DoTransition calls.
				consumeEvent = deviceEvent != DeviceEvent.None;
				break;

			case DeviceState.Operational:
				consumeEvent = ProcessTriggerWhileBeingOperational(deviceEvent);
				break;

			// FaultReaction ends once ExternalError is clear. While the external error stays set,
			// the device remains in FaultReaction and keeps consuming events.
			case DeviceState.FaultReactionActive:
				consumeEvent = deviceEvent != DeviceEvent.None;
				if (FaultReactionDone)
				{
					_nextDeviceState = DeviceState.FaultPending;
					_indicateStateChange = true;
				}
				break;

			case DeviceState.FaultPending:
				// The fault acknowledge is consumed after the state write, so a caller waiting for
				// the event sees Configured.
				if (deviceEvent == DeviceEvent.ResetFault)
				{
					Error = DeviceErrorIdentification.None;
					_nextDeviceState = DeviceState.ReadyToSwitchOn;
					_indicateStateChange = true;
					consumeEvent = true;
				}
				else
				{
					consumeEvent = deviceEvent != DeviceEvent.None;
				}
				break;
			}

			OnEventsProcessed(actualTick);

			lock (RegisterLock)
			{
				// State may have changed during this iteration due to an asynchronous setting
				// of the state register. So if that is the case don't change the state, just
				// try to consume the event which will most probably fail. The event will have
				// to be reissued.
				if (State == oldState)
					State = _nextDeviceState;
			}

			if (consumeEvent)
				Event = DeviceEvent.None;

			// The Tama transition flags compare the previous merged byte with the current main
			// state before that byte is overwritten, so each flag is set for exactly one pass
			// after a change.
			var mergedStates = MergedStates;
			mergedStates.DeviceTransition = _indicateStateChange;
			mergedStates.IsochronousTamaTransition = mergedStates.IsochronousTamaState != TamaIsochronousMainState;
			mergedStates.AsynchronousTamaTransition = mergedStates.AsynchronousTamaState != TamaAsynchronousMainState;
			mergedStates.IsochronousTamaState = (byte)TamaIsochronousMainState;
			mergedStates.AsynchronousTamaState = (byte)TamaAsynchronousMainState;
			MergedStates = mergedStates;
		}

		/// <summary>
		/// Tries to process the trigger.
		/// </summary>
		/// <param name="trigger">The event to react on.</param>
		/// <returns><c>true</c> if the state machine can proceed to the next state. <c>false</c> if the event needs to be reissued.</returns>
		protected virtual bool ProcessTriggerWhileBeingOperational(DeviceEvent trigger)
		{
			bool result;
			switch (trigger)
			{
			case DeviceEvent.None:
				result = false;
				break;

			case DeviceEvent.SwitchOff:
				result = ChangeDeviceStateDueToEvent(DeviceState.ReadyToSwitchOn);
				break;

			case DeviceEvent.FaultOff:
			case DeviceEvent.FaultStopOff:
				result = ChangeDeviceStateDueToEvent(DeviceState.FaultReactionActive);
				break;

			case DeviceEvent.StopAllAxes:
			case DeviceEvent.StopDisableAllAxes:
				result = ChangeDeviceStateDueToEvent(DeviceState.Operational);
				break;

			default:
				result = true;
				break;
			}

			return result;
		}

		#endregion private methods

		#region protected methods

		/// <summary>
		/// Indicates if an index is supported in register access.
		/// </summary>
		protected static bool IsSupportedRegister(uint index)
		{
			// Index 0 and the range from 0xFFFFFF00 upward are never valid register indices.
			const uint allowedMemoryRangeStart = 0xFFFFFF00;
			const uint registerIndicesMaxValue = allowedMemoryRangeStart - 1;
			return index > 0 && index <= registerIndicesMaxValue;
		}

		/// <summary>Copies the commit group into the registers.</summary>
		/// <param name="groupName">Name of the group that should be commited.</param>
		protected void Commit(string groupName)
		{
			if (RegisterLayout != null)
				Commit(RegisterOffsets.Find(RegisterLayout, "CommitSwitch", groupName));
		}

		/// <summary>
		/// Called after a register has been written.
		/// </summary>
		/// <param name="args">Information about the write access.</param>
		protected virtual void OnRegisterWritten(RegisterWrittenEventArgs args)
		{
			RegisterWritten?.Invoke(this, args);
		}

		/// <summary>
		/// Commits all device parameters from shadow registers to actual registers.
		/// </summary>
		protected virtual void CommitDeviceParameters()
		{
			// If the fast-task cycle time was never set, it is derived from the communication
			// cycle time using the fixed 1:5 ratio set up in InitializeRegisters. For example, a
			// 100 µs communication cycle gives a 20 µs fast task.
			if (ReadRegister(_cycleTimeFastTaskShadowOffset).AsSingle == 0)
			{
				WriteRegister(_cycleTimeFastTaskShadowOffset, (TamValue32)(ReadRegister(CommunicationCycleTimeShadowOffset).AsSingle / 5));
			}

			Commit(_generalCommitSwitchOffset);
		}

		/// <summary>
		/// Processing the switch on event. May be overwritten by derived classes.
		/// </summary>
		protected virtual void OnEventSwitchOn()
		{
		}

		/// <summary>
		/// Change the state depending on the current event.
		/// </summary>
		/// <param name="nextState">The next device state.</param>
		protected bool ChangeDeviceStateDueToEvent(DeviceState nextState)
		{
			if (nextState == DeviceState.FaultReactionActive)
				Error = (DeviceErrorIdentification)EventArgument;
			_nextDeviceState = nextState;
			_indicateStateChange = true;
			return true;
		}

		/// <summary>
		/// Called when the state machine finished transition processing.
		/// </summary>
		/// <param name="actualTick">The TriaLink timestamp.</param>
		protected virtual void OnEventsProcessed(Timestamp actualTick)
		{
			if (_schedules != null)
			{
				foreach (var schedule in _schedules)
					schedule.ExecuteStateMachine(actualTick);
			}
		}

		internal void DoTasks(Timestamp actualTick)
		{
			TriaLinkTimestamp = actualTick;

			// The low-priority task runs at most once per communication cycle, measured from the
			// last tick on which it actually ran.
			if (actualTick - _lastLowPrioTimestamp >= CommunicationToTickRatio)
			{
				DoLowPriorityTask(actualTick);
				_lastLowPrioTimestamp = actualTick;
			}
		}

		/// <summary>
		/// Executes drive commands.
		/// </summary>
		/// <param name="actualTick">The current time._</param>
		protected virtual void DoLowPriorityTask(Timestamp actualTick)
		{
			// An external error is raised as a fault event only when no other event is pending and
			// the device is below FaultReaction, so it never overwrites a pending request.
			if (ExternalError && State < DeviceState.FaultReactionActive && Event == DeviceEvent.None)
			{
				EventArgument = (int)DeviceErrorIdentification.ExternalError;
				Event = DeviceEvent.FaultStopOff;
			}

			var s = _subscriptionMechanism;
			if (s != null)
			{
				s.Read();
				s.Publish(actualTick);
			}

			ExecuteStateMachine(actualTick);
		}

		#endregion protected methods

		#region TriaLink communication


		/// <summary>
		/// Processes a command that was received via TriaLink.
		/// </summary>
		/// <param name="request">A service packet request to be processed.</param>
		protected internal sealed override IServiceResponse Process(ServicePacket request)
		{
			// Service requests are serialized against each other. A DriveControl request blocks
			// here until the state machine consumes its events.
			lock (_lowPriorityTaskLock)
			{
				IServiceResponse response;
				if (IsAddressed(request.Destination, request.SourcePort))
				{
					switch (request.RequestCommand)
					{
					case ServiceRequestCommand.ResetSubscriptions:
						response = ExecuteResetSubscriptionsCommand(request);
						break;
					case ServiceRequestCommand.Publish:
						response = ExecuteSubscriptionPublishCommand(request);
						break;
					case ServiceRequestCommand.Subscribe:
						response = ExecuteSubscriptionSubscribeCommand(request);
						break;
					case ServiceRequestCommand.EnableSubscription:
						response = ExecuteSubscriptionEnableCommand(request);
						break;
					case ServiceRequestCommand.DriveControl:
						response = ExecuteDriveControlCommand(request);
						break;
					case ServiceRequestCommand.AxisControl:
						response = ExecuteAxisControlCommand(request);
						break;
					case ServiceRequestCommand.TamaControl:
						response = ExecuteTamaControlCommand(request);
						break;
					case ServiceRequestCommand.MoveFloat:
						response = ExecuteMoveCommand((IMoveFloatRequest)request);
						break;
					case ServiceRequestCommand.MoveDouble:
						response = ExecuteMoveCommand((IMoveDoubleRequest)request);
						break;
					case ServiceRequestCommand.TestSignal:
						response = ExecuteTestSignalCommand(request);
						break;
					case ServiceRequestCommand.ReadRegister:
						response = ExecuteReadRegisterCommand(request);
						break;
					case ServiceRequestCommand.WriteRegister:
						response = ExecuteWriteRegisterCommand(request);
						break;
					case ServiceRequestCommand.UriRead:
						response = ExecuteUriReadCommand(request);
						break;
					case ServiceRequestCommand.UriWrite:
						response = ExecuteUriWriteCommand(request);
						break;
					case ServiceRequestCommand.ReadRegisterRange:
						response = ExecuteReadRegisterRangeCommand(request);
						break;
					case ServiceRequestCommand.WriteRegisterRange:
						response = ExecuteWriteRegisterRangeCommand(request);
						break;
					case ServiceRequestCommand.ReadIdentification:
						response = ExecuteIdentificationCommand(request);
						break;
					case ServiceRequestCommand.ControlStartup:
						response = ExecuteControlStartupCommand(request);
						break;

					case ServiceRequestCommand.AddressControl:
						response = ExecuteAddressControlCommand(request);
						break;

					default:
						response = null;
						break;
					}

					// The command still runs when no response is expected; only the reply is
					// suppressed.
					if (!request.ExpectResponse)
						response = null;
				}
				else
				{
					response = null;
				}

				return response;
			}
		}

		/// <summary>
		/// Executes the <see cref="ServiceRequestCommand.ResetSubscriptions"/> command.
		/// </summary>
		protected virtual IResetSubscriptionsResponse ExecuteResetSubscriptionsCommand(IResetSubscriptionsRequest request)
		{
			var s = _subscriptionMechanism;
			if (s != null)
				return s.Reset(request);
			return request.CreateResponse(StationAddress, Port.Dsp, request.ResetPublications, request.ResetSubscriptions, request.OmitOwn, request.OmitForeign);
		}

		/// <summary>
		/// Executes the <see cref="ServiceRequestCommand.Publish"/> command.
		/// </summary>
		/// <param name="request"></param>
		/// <returns></returns>
		protected virtual IPublishResponse ExecuteSubscriptionPublishCommand(IPublishRequest request) =>
			_subscriptionMechanism?.Publish(request);

		/// <summary>
		/// Executes the <see cref="ServiceRequestCommand.Subscribe"/> command.
		/// </summary>
		/// <param name="request"></param>
		/// <returns></returns>
		protected virtual ISubscribeResponse ExecuteSubscriptionSubscribeCommand(ISubscribeRequest request) =>
			_subscriptionMechanism?.Subscribe(request);

		/// <summary>
		/// Executes the <see cref="ServiceRequestCommand.EnableSubscription"/> command.
		/// </summary>
		/// <param name="request"></param>
		/// <returns></returns>
		protected virtual IEnableSubscriptionResponse ExecuteSubscriptionEnableCommand(IEnableSubscriptionRequest request) =>
			_subscriptionMechanism?.Enable(request);

		/// <summary>
		/// Executes the <see cref="ServiceRequestCommand.DriveControl"/> command.
		/// </summary>
		/// <param name="request">A command specifying a drive request.</param>
		/// <returns>The response status..</returns>
		protected virtual IDriveControlResponse ExecuteDriveControlCommand(IDriveControlRequest request)
		{
			var driveControlCommand = request.DriveControlCommands;
			var motorBaseConfiguration = request.MotorBaseConfigurationCommand;

			DeviceRequestCommand = request.TamRequest;

			var driveStopCommand = request.DriveStopCommand;

			// An unknown stop command clears ShutDown from the echoed command, so the reply shows
			// it was not carried out.
			if ((driveControlCommand & DriveControlCommands.DriveStop) == DriveControlCommands.DriveStop)
			{
				switch (driveStopCommand)
				{
				case DriveStopCommand.None:
					break;

				case DriveStopCommand.StopAllAxes:
					DoTransition(DeviceEvent.StopAllAxes);
					WaitTransitionDone();
					break;

				case DriveStopCommand.StopDisableAllAxes:
					DoTransition(DeviceEvent.StopDisableAllAxes);
					WaitTransitionDone();
					break;

				default:
					driveControlCommand &= ~DriveControlCommands.DriveStop;
					driveStopCommand = DriveStopCommand.None;
					break;
				}
			}

			if ((driveControlCommand & DriveControlCommands.ResetFault) == DriveControlCommands.ResetFault)
			{
				DoTransition(DeviceEvent.ResetFault);
				WaitTransitionDone();
			}

			if ((driveControlCommand & DriveControlCommands.SetMotorBaseConfiguration) == DriveControlCommands.SetMotorBaseConfiguration)
			{
				// Setup runs only in Configured and for a supported configuration. Otherwise the
				// Setup bit is removed from the reply.
				if (HardwareIdDetails.Supports(motorBaseConfiguration) && State == DeviceState.ReadyToSwitchOn)
				{
					DoTransition(DeviceEvent.SetMotorConfiguration, (int)motorBaseConfiguration);
					WaitTransitionDone();
				}
				else
				{
					driveControlCommand &= ~DriveControlCommands.SetMotorBaseConfiguration;
				}
			}

			var bridgePowerSwitch = request.BridgePowerSwitch;

			if ((driveControlCommand & DriveControlCommands.SwitchBridgePower) == DriveControlCommands.SwitchBridgePower)
			{
				if (bridgePowerSwitch == BridgePowerSwitch.Enabled)
				{
					var s = State;
					if (s == DeviceState.ReadyToSwitchOn || s == DeviceState.Operational)
					{
						DoTransition(DeviceEvent.SwitchOn);
						WaitTransitionDone();
					}
					else
					{
						driveControlCommand &= ~DriveControlCommands.SwitchBridgePower;
					}
				}
				else
				{
					DoTransition(DeviceEvent.SwitchOff);
					WaitTransitionDone();
				}
				// The reported power switch reflects the resulting state, not the requested one.
				bridgePowerSwitch = State == DeviceState.Operational ? BridgePowerSwitch.Enabled : BridgePowerSwitch.Disabled;
			}

			return request.CreateResponse(StationAddress, Port.Dsp, driveControlCommand, driveStopCommand, MotorBaseConfiguration.GetValueOrDefault(), bridgePowerSwitch, DeviceRequestTime);
		}

		/// <summary>
		/// Executes the <see cref="ServiceRequestCommand.AxisControl"/> command.
		/// </summary>
		/// <param name="request">A command specifying a axis request.</param>
		/// <returns>The response status..</returns>
		protected virtual IAxisControlResponse ExecuteAxisControlCommand(IAxisControlRequest request) => null;

		/// <summary>
		/// Executes the <see cref="ServiceRequestCommand.MoveFloat"/> command.
		/// </summary>
		/// <param name="request">A command specifying a movement.</param>
		/// <returns>The response status.</returns>
		protected virtual IMoveResponse ExecuteMoveCommand(IMoveFloatRequest request) => null;

		/// <summary>
		/// Executes the <see cref="ServiceRequestCommand.MoveDouble"/> command.
		/// </summary>
		/// <param name="request">A command specifying a movement with a double precision position.</param>
		/// <returns>The response status.</returns>
		protected virtual IMoveResponse ExecuteMoveCommand(IMoveDoubleRequest request) => null;

		/// <summary>
		/// Executes the <see cref="ServiceRequestCommand.TestSignal"/> command.
		/// </summary>
		/// <param name="request">A command specifying actions to be carried out on test signal generator.</param>
		/// <returns>The response status.</returns>
		protected virtual ITestSignalResponse ExecuteTestSignalCommand(ITestSignalRequest request) => null;

		/// <summary>
		/// Executes the <see cref="ServiceRequestCommand.ReadRegister"/> command.
		/// </summary>
		/// <param name="request">A command specifying a register read operation.</param>
		/// <returns>The response status..</returns>
		protected virtual IRegisterResponse ExecuteReadRegisterCommand(IRegisterRequest request)
		{
			var offsets = request.GetRegisterOffsets();

			var values = new TamValue32[4];
			ExecuteRegisterReadWriteCommand(offsets, values, false);

			return request.CreateResponse(StationAddress, Port.Dsp, false, offsets[0], offsets[1], offsets[2], offsets[3], values[0], values[1], values[2], values[3]);
		}

		/// <summary>
		/// Executes the <see cref="ServiceRequestCommand.WriteRegister"/> command.
		/// </summary>
		/// <param name="request">A command specifying a register write operation.</param>
		/// <returns>The response status.</returns>
		protected virtual IRegisterResponse ExecuteWriteRegisterCommand(IWriteRegisterRequest request)
		{
			var offsets = request.GetRegisterOffsets();
			var values = request.GetRegisterValues();

			ExecuteRegisterReadWriteCommand(offsets, values, true);

			return request.CreateResponse(StationAddress, Port.Dsp, true, offsets[0], offsets[1], offsets[2], offsets[3], values[0], values[1], values[2], values[3]);
		}

		/// <summary>
		/// Executes the <see cref="ServiceRequestCommand.ReadRegisterRange"/> command.
		/// </summary>
		/// <param name="request">A command specifying a register range read operation.</param>
		/// <returns>The response status..</returns>
		protected virtual IRegisterRangeResponse ExecuteReadRegisterRangeCommand(IRegisterRangeRequest request)
		{
			var offset = request.RegisterRangeOffset;
			var rangeLength = (byte)(int)request.RangeLength;
			var registerRange = new TamValue32[rangeLength];

			ExecuteRegisterReadWriteRangeCommand(ref offset, registerRange, false);

			return request.CreateResponse(StationAddress, Port.Dsp, false, offset, registerRange);
		}

		/// <summary>
		/// Executes the <see cref="ServiceRequestCommand.WriteRegisterRange"/> command.
		/// </summary>
		/// <param name="request">A command specifying a register range write operation.</param>
		/// <returns>The response status.</returns>
		protected virtual IRegisterRangeResponse ExecuteWriteRegisterRangeCommand(IWriteRegisterRangeRequest request)
		{
			var offset = request.RegisterRangeOffset;
			var registerRange = request.GetRegisterRange();

			ExecuteRegisterReadWriteRangeCommand(ref offset, registerRange, true);

			return request.CreateResponse(StationAddress, Port.Dsp, true, offset, registerRange);
		}

		/// <summary>
		/// Executes the <see cref="ServiceRequestCommand.Checksum"/> command.
		/// </summary>
		/// <param name="request">A command specifying a checksum query.</param>
		/// <returns>The response indicating completion of the command.</returns>
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Obsolete]
		protected virtual IChecksumResponse ExecuteChecksumCommand(IChecksumRequest request)
		{
			return null;
		}

		/// <summary>
		/// Executes the <see cref="ServiceRequestCommand.ReadIdentification"/> command.
		/// </summary>
		/// <param name="request">A command with identification request.</param>
		/// <returns>The response indicating completion of the command.</returns>
		protected virtual IIdentificationResponse ExecuteIdentificationCommand(IIdentificationRequest request)
		{
			return request.CreateResponse(StationAddress, Port.Dsp, HardwareId, HardwareRevision, HardwareSerialNumber.ShrunkValue, CpuRelease, RegisterLayoutId, TamaVirtualMachineId);
		}

		/// <summary>
		/// Executes the <see cref="ServiceRequestCommand.ControlStartup"/> command.
		/// </summary>
		/// <param name="request">A command specifying a startup request.</param>
		/// <returns>The response status.</returns>
		protected virtual IStartupControlResponse ExecuteControlStartupCommand(IStartupControlRequest request)
		{
			return request.CreateResponse(StationAddress, Port.Dsp, false, false, false, new ResponseStartupSettings());
		}

		#endregion TriaLink communication

		#region simulate processor

		/// <summary>
		/// Copies the commit group into the registers.
		/// </summary>
		/// <param name="offset">The offset of the switch to trigger.</param>
		public void Commit(uint offset)
		{
			if (_commitSwitches.ContainsKey(offset)) Commit(_commitSwitches[offset]);
		}

		/// <summary>Issue a transition.</summary>
		/// <remarks>This simulates setting the DEVICE_EVENT register.</remarks>
		/// <param name="trigger">Transition event to set.</param>
		/// <param name="overwrite">overwrite pending event</param>
		/// <param name="argument">Argument for the transisition in DEVICE_EVENT_ARGUMENT.</param>
		public bool DoTransition(DeviceEvent trigger, bool overwrite, int argument)
		{
			bool result;
			if (overwrite)
			{
				EventArgument = argument;
				Event = trigger;
				result = true;
			}
			else
			{
				var counter = 100;
				while (Event != DeviceEvent.None && counter-- > 0) Thread.Sleep(0);
				if (Event == DeviceEvent.None)
				{
					EventArgument = argument;
					Event = trigger;
					result = true;
				}
				else
				{
					result = false;
					Log.Complain("Simudevice {0}: Failed to issue {1}", StationAddress, trigger);
				}
			}
			return result;
		}

		/// <summary>Issue a transition.</summary>
		/// <remarks>This simulates setting the DEVICE_EVENT register.</remarks>
		/// <param name="trigger">Transition event to set.</param>
		/// <param name="argument">Argument for the transisition in DEVICE_EVENT_ARGUMENT.</param>
		public bool DoTransition(DeviceEvent trigger, int argument) => DoTransition(trigger, false, argument);

		/// <summary>Issue a transition.</summary>
		/// <remarks>This simulates setting the DEVICE_EVENT register.</remarks>
		/// <param name="trigger">Transition event to set.</param>
		public bool DoTransition(DeviceEvent trigger) => DoTransition(trigger, 0);

		/// <summary>Busy waits for the transition to be done, i.e. <see cref="Event"/> being reset.</summary>
		public void WaitTransitionDone()
		{
			while (Event != DeviceEvent.None && !_disposed) Thread.Sleep(0);
		}

		/// <summary>
		/// Resets the state of this instance.
		/// </summary>
		/// <remarks>May be overwritten by derived classes.</remarks>
		/// <param name="powerCycle">Indicates if the power to be cycled.</param>
		public override void Reset(bool powerCycle)
		{
			base.Reset(powerCycle);

			if (powerCycle)
			{
				lock (RegisterLock)
				{
					// The fast-task cycle time is read before the registers are cleared, so a
					// power cycle keeps the configured value instead of falling back to the
					// default.
					var cycleTimeFastTask = new TimeSpan((int)Math.Round(ReadRegister(_cycleTimeFastTaskOffset).AsSingle * 1e7f));
					// Clearing the dictionary also drops the shadow registers and the ESI array
					// sizes. InitializeRegisters rewrites only the cycle times, the product id and
					// the array sizes.
					_registers.Clear();
					InitializeRegisters(cycleTimeFastTask);
				}

				if (_subscriptionMechanism != null)
				{
					_subscriptionMechanism.Reset();
				}

				if (_schedules != null)
				{
					foreach (var schedule in _schedules)
						schedule.Reset();
				}

				// A power cycle restarts the SetAddress initialization sequence. This assumes the
				// state register reads Unconfigured after the clear.
				_initSubState = InitSubState.InitStartSetAddress;
				DoTransition(DeviceEvent.InitDone);
			}
		}

		#endregion simulate processor

		#region register access

		protected internal object RegisterLock => _registers;

		private readonly Dictionary<UInt32, TamValue32> _registers = new Dictionary<UInt32, TamValue32>();

		/// <summary>
		/// The preferShadow flag has no effect on the lookup: shadow and active registers live in
		/// the same dictionary, so a caller reads the shadow copy by passing its own offset. Offset
		/// 0 and never-written offsets both read as zero.
		/// </summary>
		private TamValue32 ReadRegister(uint offset, bool preferShadow)
		{
			TamValue32 result;
			if (offset != 0)
			{
				lock (RegisterLock)
				{
					if (_registers.ContainsKey(offset))
						result = _registers[offset];
					else
						result = default(TamValue32);
				}
			}
			else
			{
				result = (TamValue32)0;
			}
			return result;
		}

		/// <summary>
		/// Offset 0 means the register is not in the layout, so the write is dropped. The commit
		/// and considerReadOnly arguments are not consulted, and the method always returns true, so
		/// UriWrite only rejects an index through IsSupportedRegister.
		/// </summary>
		private bool WriteRegister(uint offset, TamValue32 value, bool commit, bool considerReadOnly)
		{
			if (offset != 0)
			{
				lock (RegisterLock)
				{
					// The old value is read inside the same lock as the write, so RegisterWritten
					// handlers receive a consistent old/new pair even when the state machine and
					// service requests write at the same time.
					var oldValue = ReadRegister(offset);
					_registers[offset] = value;
					OnRegisterWritten(new RegisterWrittenEventArgs(offset, oldValue, value));
				}
			}
			return true;
		}

		/// <summary>
		/// Handler for the <see cref="ServiceRequestCommand.TamaControl"/> command.
		/// </summary>
		/// <param name="request">The incoming command.</param>
		/// <returns>A response with data.</returns>
		protected virtual ITamaControlResponse ExecuteTamaControlCommand(ITamaControlRequest request)
		{
			return request.CreateResponse(StationAddress, Port.Dsp, request.TamaControlCommands, request.IsochronousTamaVMCommand, request.AsynchronousTamaVMCommand, request.TamaCodeRangeLength);
		}

		/// <summary>
		/// Reads the 32 bit value from register with the memory mapped <paramref name="offset"/>.
		/// </summary>
		/// <param name="offset">Memory mapped register adress.</param>
		public TamValue32 ReadRegister(uint offset) => ReadRegister(offset, false);

		/// <summary>
		/// Writes the 32 bit value to register with the memory mapped <paramref name="offset"/>.
		/// </summary>
		/// <param name="offset">Memory mapped register adress.</param>
		/// <param name="value">Value.</param>
		public void WriteRegister(UInt32 offset, TamValue32 value) => WriteRegister(offset, value, false, false);

		#endregion register access

		#region MERGED -- TriaLinkDevice1_TF.TF335


		/// <summary>
		/// Gets the frequency of the position controller in Hertz.
		/// </summary>
		[Obsolete("Use the CommunicationCycleTime property.", false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public float CycleTimePathPlanner
		{
			get => ReadRegister(_communicationCycleTimeOffset).AsSingle;
			set
			{
				WriteRegister(CommunicationCycleTimeShadowOffset, (TamValue32)value);
				CommitDeviceParameters();
			}
		}

		/// <summary>
		/// Initializes registers in class hierarchy that are not described in AxisLayout.
		/// </summary>
		[Obsolete("Use the RegisterLayout property in your constructor for getting offsets. Use Reset for state reset.", true)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public virtual void InitializeRegisters(RegisterComposite registerLayout)
		{ }

		/// <summary>
		/// Gets the release name of DSP.
		/// </summary>
		[Obsolete("Use the CpuRelease property .", false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public uint DspFirmwareId => CpuRelease;

		#endregion MERGED -- TriaLinkDevice1_TF.TF335

		private IPTunnelRedirector _ipTunnelRedirector;

		internal void CreateIPTunneling(SimulatedFifo txAsynchronousFifo)
		{
			var host = Properties.Settings.Instance.RemoteHost;
			if (string.IsNullOrWhiteSpace(host))
			{
				// The host name is derived from the serial number and suffixed with the first
				// non-empty DNS suffix found on the machine's network interfaces.
				host = "melbenex-" + HardwareSerialNumber.ToString();
				var dnsSuffix = NetworkInterface.GetAllNetworkInterfaces()
					.Select(nic => nic.GetIPProperties().DnsSuffix)
					.FirstOrDefault(suffix => !string.IsNullOrEmpty(suffix));
				if (dnsSuffix != null) host += "." + dnsSuffix;
			}
			// The tunnel redirector exists only after this call. Until then, Dispose and tunnel
			// packet processing would dereference null.
			_ipTunnelRedirector = new IPTunnelRedirector(txAsynchronousFifo, StationAddress, host);
		}

		protected internal override IPTunnelPacket Process(IPTunnelPacket packet)
		{
			if (IsAddressed(packet.Destination, packet.SourcePort))
				_ipTunnelRedirector.Process(packet);
			return null;
		}

		protected override void OnStationAddressChanged()
		{
			_ipTunnelRedirector?.ChangeSource(StationAddress);
			base.OnStationAddressChanged();
		}
	}
}
