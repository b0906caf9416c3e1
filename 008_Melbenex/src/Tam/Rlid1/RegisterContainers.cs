namespace Melbenex.Tam.Rlid1 {
	using System;
	using System.CodeDom.Compiler;
	using System.ComponentModel;
	using Melbenex.Tam;
	using Melbenex.Tam.Registers;

	using Melbenex.TriaLink;
	using Melbenex.TriaLink.Subscriptions;
	using Melbenex.TriaLink.Nodes;

	#region AxisArray

	/// <summary>
	/// An array of register container AxisArray
	/// </summary>
	[GeneratedCode("RegistersToCsharp.xsl", "37655")]
	sealed partial class AxisArray : RegisterComposite {
		internal static AxisArray CreateAxisArray(RegisterComposite parent, AxisArray shadow, bool needsShadow, uint offset, int length, RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags) {
			var result = new AxisArray(parent, shadow, needsShadow, offset, length, access, browsableState, name, unit, description, tags);
			var registers = result.registers;
			var i = 0;
			registers[i++] = Axis.CreateAxis(parent, shadow == null ? null : shadow[0], needsShadow, offset + 0, access, browsableState, "Axis1", null, "Axes data for axis 1");
			registers[i++] = Axis.CreateAxis(parent, shadow == null ? null : shadow[1], needsShadow, offset + 14, access, browsableState, "Axis2", null, "Axes data for axis 2");
			return result;
		}

		/// <summary>
		/// The number of elements in the register array
		/// </summary>
		[Category(nameof(Resources.Register))]
		[Description("The number of elements in the register array")]
		public int Length { get => registers.Length - 0; }

		/// <inheritdoc/>
		public override bool IsArray { get; } = true;

		/// <inheritdoc/>
		public override uint ShadowOffset { get; } = 0xbe700u;

		/// <inheritdoc/>
		public override bool IsCommittable { get; } = true;

		/// <summary/>
		public Axis this[int index] { get => ((Axis)registers[index]); }

		[Browsable(false)]
		public override TamNodeImage PredefinedImage { get; } = TamNodeImage.TamRegisterComposite;
	}

	#endregion

	#region PersistentIdentifications

	[GeneratedCode("RegistersToCsharp.xsl", "37655")]
	sealed partial class PersistentIdentifications : RegisterComposite {
		internal static PersistentIdentifications CreatePersistentIdentifications(RegisterComposite parent, PersistentIdentifications shadow, bool needsShadow, uint offset, RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags) {
			var result = new PersistentIdentifications(parent, shadow, needsShadow, offset, access, browsableState, name, unit, description, tags);
			var registers = result.registers;
			var i = 0;
			registers[i++] = new TamArray<int>(result, shadow == null ? null : shadow.DeviceFunction, needsShadow, offset + 0, 4, access, browsableState, nameof(PersistentIdentifications.DeviceFunction), null, "The function of the device");
			registers[i++] = new TamArray<int>(result, shadow == null ? null : shadow.ModuleIdentification, needsShadow, offset + 8, 4, access, browsableState, nameof(PersistentIdentifications.ModuleIdentification), null, "The identification of the module");
			return result;
		}

		/// <summary>
		/// The function of the device
		/// </summary>
		[Browsable(false)]
		[Description("The function of the device")]
		public TamArray<int> DeviceFunction { get => ((TamArray<int>)registers[0]); }

		/// <summary>
		/// The identification of the module
		/// </summary>
		[Browsable(false)]
		[Description("The identification of the module")]
		public TamArray<int> ModuleIdentification { get => ((TamArray<int>)registers[1]); }

		/// <inheritdoc/>
		public override uint ShadowOffset { get; } = 0xbe700u;

		/// <inheritdoc/>
		public override bool IsCommittable { get; } = true;
	}

	#endregion

	#region PersistentDataDevice

	[GeneratedCode("RegistersToCsharp.xsl", "37655")]
	sealed partial class PersistentDataDevice : RegisterComposite {
		internal static PersistentDataDevice CreatePersistentDataDevice(RegisterComposite parent, PersistentDataDevice shadow, bool needsShadow, uint offset, RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags) {
			var result = new PersistentDataDevice(parent, shadow, needsShadow, offset, access, browsableState, name, unit, description, tags);
			var registers = result.registers;
			var i = 0;
			registers[i++] = PersistentIdentifications.CreatePersistentIdentifications(parent, shadow == null ? null : shadow.Identifications, needsShadow, offset + 0, access, browsableState, nameof(PersistentDataDevice.Identifications), null, "Persistent identifications of the Device");
			return result;
		}

		/// <summary>
		/// Persistent identifications of the Device
		/// </summary>
		[Browsable(false)]
		[Description("Persistent identifications of the Device")]
		public PersistentIdentifications Identifications { get => ((PersistentIdentifications)registers[0]); }

		/// <inheritdoc/>
		public override uint ShadowOffset { get; } = 0xbe700u;

		/// <inheritdoc/>
		public override bool IsCommittable { get; } = true;
	}

	#endregion

	#region GeneralSignals

	[GeneratedCode("RegistersToCsharp.xsl", "37655")]
	sealed partial class GeneralSignals : RegisterComposite {
		internal static GeneralSignals CreateGeneralSignals(RegisterComposite parent, GeneralSignals shadow, bool needsShadow, uint offset, RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags) {
			var result = new GeneralSignals(parent, shadow, needsShadow, offset, access, browsableState, name, unit, description, tags);
			var registers = result.registers;
			var i = 0;
			registers[i++] = new TamReadonlyRegister<DeviceState>(result, shadow == null ? null : shadow.DeviceState, needsShadow, offset + 0, access, browsableState, nameof(GeneralSignals.DeviceState), null, "The drive state");
			registers[i++] = new TamReadonlyRegister<DeviceErrorIdentification>(result, shadow == null ? null : shadow.DeviceError, needsShadow, offset + 2, access, browsableState, nameof(GeneralSignals.DeviceError), null, "The drive error state");
			registers[i++] = new TamReadonlyRegister<uint>(result, shadow == null ? null : shadow.TriaLinkTimestamp, needsShadow, offset + 4, access, browsableState, nameof(GeneralSignals.TriaLinkTimestamp), "10us", "Timestamp which is used for cyclical Tria-Link messages. It is incremented each 10us");
			registers[i++] = new TamReadonlyRegister<int>(result, shadow == null ? null : shadow.MergedStates, needsShadow, offset + 6, access, browsableState, nameof(GeneralSignals.MergedStates), "struct", "The merged drive and axes states and the transition bit set");
			registers[i++] = new TamReadonlyRegister<int>(result, shadow == null ? null : shadow.MergedErrors, needsShadow, offset + 8, access, browsableState, nameof(GeneralSignals.MergedErrors), "struct", "The merged drive and axes error identification");
			registers[i++] = new TamReadonlyRegister<int>(result, shadow == null ? null : shadow.TamRequest, needsShadow, offset + 10, access, browsableState, nameof(GeneralSignals.TamRequest), "struct", "Identifies the last executed drive control request");
			registers[i++] = new TamReadonlyRegister<bool>(result, shadow == null ? null : shadow.Persistent, needsShadow, offset + 12, access, browsableState, nameof(GeneralSignals.Persistent), "1", "Non-volatile memory contains parameters");
			registers[i++] = new TamReadonlyArray<int>(result, shadow == null ? null : shadow.ParameterChecksum, needsShadow, offset + 16, 2, access, browsableState, nameof(GeneralSignals.ParameterChecksum), "1", "The checksum over all persistent parameters. Calculated during startup");
			return result;
		}

		/// <summary>
		/// The drive state
		/// </summary>
		[Browsable(false)]
		[Description("The drive state")]
		public TamReadonlyRegister<DeviceState> DeviceState { get => ((TamReadonlyRegister<DeviceState>)registers[0]); }

		/// <summary>
		/// The drive error state
		/// </summary>
		[Browsable(false)]
		[Description("The drive error state")]
		public TamReadonlyRegister<DeviceErrorIdentification> DeviceError { get => ((TamReadonlyRegister<DeviceErrorIdentification>)registers[1]); }

		/// <summary>
		/// Timestamp which is used for cyclical Tria-Link messages. It is incremented each 10us
		/// </summary>
		[Browsable(false)]
		[Description("Timestamp which is used for cyclical Tria-Link messages. It is incremented each 10us [10us]")]
		public TamReadonlyRegister<uint> TriaLinkTimestamp { get => ((TamReadonlyRegister<uint>)registers[2]); }

		/// <summary>
		/// The merged drive and axes states and the transition bit set
		/// </summary>
		[Browsable(false)]
		[Description("The merged drive and axes states and the transition bit set [struct]")]
		public TamReadonlyRegister<int> MergedStates { get => ((TamReadonlyRegister<int>)registers[3]); }

		/// <summary>
		/// The merged drive and axes error identification
		/// </summary>
		[Browsable(false)]
		[Description("The merged drive and axes error identification [struct]")]
		public TamReadonlyRegister<int> MergedErrors { get => ((TamReadonlyRegister<int>)registers[4]); }

		/// <summary>
		/// Identifies the last executed drive control request
		/// </summary>
		[Browsable(false)]
		[Description("Identifies the last executed drive control request [struct]")]
		public TamReadonlyRegister<int> TamRequest { get => ((TamReadonlyRegister<int>)registers[5]); }

		/// <summary>
		/// Non-volatile memory contains parameters
		/// </summary>
		[Browsable(false)]
		[Description("Non-volatile memory contains parameters [1]")]
		public TamReadonlyRegister<bool> Persistent { get => ((TamReadonlyRegister<bool>)registers[6]); }

		/// <summary>
		/// The checksum over all persistent parameters. Calculated during startup
		/// </summary>
		[Browsable(false)]
		[Description("The checksum over all persistent parameters. Calculated during startup [1]")]
		public TamReadonlyArray<int> ParameterChecksum { get => ((TamReadonlyArray<int>)registers[7]); }

		/// <inheritdoc/>
		public override uint ShadowOffset { get; } = 0xbe700u;

		/// <inheritdoc/>
		public override bool IsCommittable { get; } = true;
	}

	#endregion

	#region TorqueLimitCommands

	/// <summary>
	/// Torque limitation commands
	/// </summary>
	[GeneratedCode("RegistersToCsharp.xsl", "37655")]
	sealed partial class TorqueLimitCommands : RegisterComposite {
		internal static TorqueLimitCommands CreateTorqueLimitCommands(RegisterComposite parent, TorqueLimitCommands shadow, bool needsShadow, uint offset, RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags) {
			var result = new TorqueLimitCommands(parent, shadow, needsShadow, offset, access, browsableState, name, unit, description, tags);
			var registers = result.registers;
			var i = 0;
			registers[i++] = new TamRegister<bool>(result, shadow == null ? null : shadow.MoveTorqueLimited, needsShadow, offset + 0, access, browsableState, nameof(TorqueLimitCommands.MoveTorqueLimited), null, "This command enables/disables torque limitation during moves");
			return result;
		}

		/// <summary>
		/// This command enables/disables torque limitation during moves
		/// </summary>
		[Browsable(false)]
		[Description("This command enables/disables torque limitation during moves")]
		public TamRegister<bool> MoveTorqueLimited { get => ((TamRegister<bool>)registers[0]); }

		/// <inheritdoc/>
		public override uint ShadowOffset { get; } = 0xbe700u;

		/// <inheritdoc/>
		public override bool IsCommittable { get; } = true;
	}

	#endregion

	#region PathPlannerCommands

	[GeneratedCode("RegistersToCsharp.xsl", "37655")]
	sealed partial class PathPlannerCommands : RegisterComposite {
		internal static PathPlannerCommands CreatePathPlannerCommands(RegisterComposite parent, PathPlannerCommands shadow, bool needsShadow, uint offset, RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags) {
			var result = new PathPlannerCommands(parent, shadow, needsShadow, offset, access, browsableState, name, unit, description, tags);
			var registers = result.registers;
			var i = 0;
			registers[i++] = TorqueLimitCommands.CreateTorqueLimitCommands(parent, shadow == null ? null : shadow.TorqueLimitation, needsShadow, offset + 0, access, browsableState, nameof(PathPlannerCommands.TorqueLimitation), null, "Torque limitation commands");
			return result;
		}

		/// <summary>
		/// Torque limitation commands
		/// </summary>
		[Browsable(false)]
		[Description("Torque limitation commands")]
		public TorqueLimitCommands TorqueLimitation { get => ((TorqueLimitCommands)registers[0]); }

		/// <inheritdoc/>
		public override uint ShadowOffset { get; } = 0xbe700u;

		/// <inheritdoc/>
		public override bool IsCommittable { get; } = true;
	}

	#endregion

	#region AxisCommands

	[GeneratedCode("RegistersToCsharp.xsl", "37655")]
	sealed partial class AxisCommands : RegisterComposite {
		internal static AxisCommands CreateAxisCommands(RegisterComposite parent, AxisCommands shadow, bool needsShadow, uint offset, RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags) {
			var result = new AxisCommands(parent, shadow, needsShadow, offset, access, browsableState, name, unit, description, tags);
			var registers = result.registers;
			var i = 0;
			registers[i++] = PathPlannerCommands.CreatePathPlannerCommands(parent, shadow == null ? null : shadow.PathPlanner, needsShadow, offset + 0, access, browsableState, nameof(AxisCommands.PathPlanner), null, "Path planner commands");
			return result;
		}

		/// <summary>
		/// Path planner commands
		/// </summary>
		[Browsable(false)]
		[Description("Path planner commands")]
		public PathPlannerCommands PathPlanner { get => ((PathPlannerCommands)registers[0]); }

		/// <inheritdoc/>
		public override uint ShadowOffset { get; } = 0xbe700u;

		/// <inheritdoc/>
		public override bool IsCommittable { get; } = true;
	}

	#endregion

	#region AxisSignals

	[GeneratedCode("RegistersToCsharp.xsl", "37655")]
	sealed partial class AxisSignals : RegisterComposite {
		internal static AxisSignals CreateAxisSignals(RegisterComposite parent, AxisSignals shadow, bool needsShadow, uint offset, RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags) {
			var result = new AxisSignals(parent, shadow, needsShadow, offset, access, browsableState, name, unit, description, tags);
			var registers = result.registers;
			var i = 0;
			registers[i++] = new TamReadonlyRegister<AxisState>(result, shadow == null ? null : shadow.AxisState, needsShadow, offset + 0, access, browsableState, nameof(AxisSignals.AxisState), null, "Axis state");
			registers[i++] = new TamReadonlyRegister<AxisErrorIdentification>(result, shadow == null ? null : shadow.AxisError, needsShadow, offset + 2, access, browsableState, nameof(AxisSignals.AxisError), null, "Axis error identification");
			registers[i++] = new TamReadonlyRegister<int>(result, shadow == null ? null : shadow.TamRequest, needsShadow, offset + 4, access, browsableState, nameof(AxisSignals.TamRequest), "struct", "Identifies the last axis command request");
			return result;
		}

		/// <summary>
		/// Axis state
		/// </summary>
		[Browsable(false)]
		[Description("Axis state")]
		public TamReadonlyRegister<AxisState> AxisState { get => ((TamReadonlyRegister<AxisState>)registers[0]); }

		/// <summary>
		/// Axis error identification
		/// </summary>
		[Browsable(false)]
		[Description("Axis error identification")]
		public TamReadonlyRegister<AxisErrorIdentification> AxisError { get => ((TamReadonlyRegister<AxisErrorIdentification>)registers[1]); }

		/// <summary>
		/// Identifies the last axis command request
		/// </summary>
		[Browsable(false)]
		[Description("Identifies the last axis command request [struct]")]
		public TamReadonlyRegister<int> TamRequest { get => ((TamReadonlyRegister<int>)registers[2]); }

		/// <inheritdoc/>
		public override uint ShadowOffset { get; } = 0xbe700u;

		/// <inheritdoc/>
		public override bool IsCommittable { get; } = true;
	}

	#endregion

	#region Tama

	[GeneratedCode("RegistersToCsharp.xsl", "37655")]
	sealed partial class Tama : RegisterComposite {
		internal static Tama CreateTama(RegisterComposite parent, Tama shadow, bool needsShadow, uint offset, RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags) {
			var result = new Tama(parent, shadow, needsShadow, offset, access, browsableState, name, unit, description, tags);
			var registers = result.registers;
			var i = 0;
			registers[i++] = new TamArray<int>(result, shadow == null ? null : shadow.CodeMemory, needsShadow, offset + 0, 32511, access, EditorBrowsableState.Advanced, nameof(Tama.CodeMemory), null, "Memory for Tama binary code");
			registers[i++] = new TamReadonlyRegister<TamaVirtualMachineState>(result, shadow == null ? null : shadow.AsynchronousVirtualMachineState, needsShadow, offset + 65026, access, browsableState, nameof(Tama.AsynchronousVirtualMachineState), null, "State of the asynchronous Tama virtual machine");
			registers[i++] = new TamRegister<int>(result, shadow == null ? null : shadow.AsynchronousMainCommand, needsShadow, offset + 65028, access, browsableState, nameof(Tama.AsynchronousMainCommand), null, "Command for the asynchronous Tama main application");
			registers[i++] = new TamRegister<int>(result, shadow == null ? null : shadow.AsynchronousMainState, needsShadow, offset + 65030, access, browsableState, nameof(Tama.AsynchronousMainState), null, "State of the asynchronous Tama main application. State value must be in range [0..63] for proper state change events!");
			registers[i++] = new TamReadonlyRegister<TamaVirtualMachineState>(result, shadow == null ? null : shadow.IsochronousVirtualMachineState, needsShadow, offset + 65032, access, browsableState, nameof(Tama.IsochronousVirtualMachineState), null, "State of the isochronous Tama virtual machine");
			registers[i++] = new TamRegister<int>(result, shadow == null ? null : shadow.IsochronousMainCommand, needsShadow, offset + 65034, access, browsableState, nameof(Tama.IsochronousMainCommand), null, "Command for the isochronous Tama main application");
			registers[i++] = new TamRegister<int>(result, shadow == null ? null : shadow.IsochronousMainState, needsShadow, offset + 65036, access, browsableState, nameof(Tama.IsochronousMainState), null, "State of the isochronous Tama main application. State value must be in range [0..63] for proper state change events!");
			return result;
		}

		/// <summary>
		/// Memory for Tama binary code
		/// </summary>
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[Description("Memory for Tama binary code")]
		public TamArray<int> CodeMemory { get => ((TamArray<int>)registers[0]); }

		/// <summary>
		/// State of the asynchronous Tama virtual machine
		/// </summary>
		[Browsable(false)]
		[Description("State of the asynchronous Tama virtual machine")]
		public TamReadonlyRegister<TamaVirtualMachineState> AsynchronousVirtualMachineState { get => ((TamReadonlyRegister<TamaVirtualMachineState>)registers[1]); }

		/// <summary>
		/// Command for the asynchronous Tama main application
		/// </summary>
		[Browsable(false)]
		[Description("Command for the asynchronous Tama main application")]
		public TamRegister<int> AsynchronousMainCommand { get => ((TamRegister<int>)registers[2]); }

		/// <summary>
		/// State of the asynchronous Tama main application. State value must be in range [0..63] for proper state change events!
		/// </summary>
		[Browsable(false)]
		[Description("State of the asynchronous Tama main application. State value must be in range [0..63] for proper state change events!")]
		public TamRegister<int> AsynchronousMainState { get => ((TamRegister<int>)registers[3]); }

		/// <summary>
		/// State of the isochronous Tama virtual machine
		/// </summary>
		[Browsable(false)]
		[Description("State of the isochronous Tama virtual machine")]
		public TamReadonlyRegister<TamaVirtualMachineState> IsochronousVirtualMachineState { get => ((TamReadonlyRegister<TamaVirtualMachineState>)registers[4]); }

		/// <summary>
		/// Command for the isochronous Tama main application
		/// </summary>
		[Browsable(false)]
		[Description("Command for the isochronous Tama main application")]
		public TamRegister<int> IsochronousMainCommand { get => ((TamRegister<int>)registers[5]); }

		/// <summary>
		/// State of the isochronous Tama main application. State value must be in range [0..63] for proper state change events!
		/// </summary>
		[Browsable(false)]
		[Description("State of the isochronous Tama main application. State value must be in range [0..63] for proper state change events!")]
		public TamRegister<int> IsochronousMainState { get => ((TamRegister<int>)registers[6]); }

		/// <inheritdoc/>
		public override uint ShadowOffset { get; } = 0xbe700u;

		/// <inheritdoc/>
		public override bool IsCommittable { get; } = true;
	}

	#endregion

	#region GeneralParameters

	[GeneratedCode("RegistersToCsharp.xsl", "37655")]
	sealed partial class GeneralParameters : RegisterComposite {
		internal static GeneralParameters CreateGeneralParameters(RegisterComposite parent, GeneralParameters shadow, bool needsShadow, uint offset, RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags) {
			var result = new GeneralParameters(parent, shadow, needsShadow, offset, access, browsableState, name, unit, description, tags);
			var registers = result.registers;
			var i = 0;
			registers[i++] = new TamRegister<bool>(result, shadow == null ? null : shadow.Standalone, needsShadow, offset + 0, access, browsableState, nameof(GeneralParameters.Standalone), null, "Do not enforce Tria-Link or USB connection");
			registers[i++] = new TamReadonlyRegister<float>(result, shadow == null ? null : shadow.FastTaskPeriod, needsShadow, offset + 4, access, browsableState, nameof(GeneralParameters.FastTaskPeriod), "s", "Cycle time of position controller");
			registers[i++] = new TamReadonlyRegister<float>(result, shadow == null ? null : shadow.IsochronousBasePeriod, needsShadow, offset + 8, access, browsableState, nameof(GeneralParameters.IsochronousBasePeriod), "s", "Cycle time of path planner");
			return result;
		}

		/// <summary>
		/// Do not enforce Tria-Link or USB connection
		/// </summary>
		[Browsable(false)]
		[Description("Do not enforce Tria-Link or USB connection")]
		public TamRegister<bool> Standalone { get => ((TamRegister<bool>)registers[0]); }

		/// <summary>
		/// Cycle time of position controller
		/// </summary>
		[Browsable(false)]
		[Description("Cycle time of position controller [s]")]
		public TamReadonlyRegister<float> FastTaskPeriod { get => ((TamReadonlyRegister<float>)registers[1]); }

		/// <summary>
		/// Cycle time of path planner
		/// </summary>
		[Browsable(false)]
		[Description("Cycle time of path planner [s]")]
		public TamReadonlyRegister<float> IsochronousBasePeriod { get => ((TamReadonlyRegister<float>)registers[2]); }

		/// <inheritdoc/>
		public override uint ShadowOffset { get; } = 0xbe700u;

		/// <inheritdoc/>
		public override bool IsCommittable { get; } = true;
	}

	#endregion

	#region General

	[GeneratedCode("RegistersToCsharp.xsl", "37655")]
	sealed partial class General : RegisterComposite {
		internal static General CreateGeneral(RegisterComposite parent, General shadow, bool needsShadow, uint offset, RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags) {
			var result = new General(parent, shadow, needsShadow, offset, access, browsableState, name, unit, description, tags);
			var registers = result.registers;
			var i = 0;
			registers[i++] = PersistentDataDevice.CreatePersistentDataDevice(parent, shadow == null ? null : shadow.PersistentData, needsShadow, offset + 0, access, browsableState, nameof(General.PersistentData), null, "Persistent data values stored in the drive EEPROM");
			registers[i++] = GeneralParameters.CreateGeneralParameters(parent, shadow == null ? null : shadow.Parameters, needsShadow, offset + 20, access, browsableState, nameof(General.Parameters), null, "General parameters for drive");
			registers[i++] = GeneralSignals.CreateGeneralSignals(parent, shadow == null ? null : shadow.Signals, needsShadow, offset + 32, access, browsableState, nameof(General.Signals), null, "General signals in the drive");
			return result;
		}

		/// <summary>
		/// Persistent data values stored in the drive EEPROM
		/// </summary>
		[Browsable(false)]
		[Description("Persistent data values stored in the drive EEPROM")]
		public PersistentDataDevice PersistentData { get => ((PersistentDataDevice)registers[0]); }

		/// <summary>
		/// General parameters for drive
		/// </summary>
		[Browsable(false)]
		[Description("General parameters for drive")]
		public GeneralParameters Parameters { get => ((GeneralParameters)registers[1]); }

		/// <summary>
		/// General signals in the drive
		/// </summary>
		[Browsable(false)]
		[Description("General signals in the drive")]
		public GeneralSignals Signals { get => ((GeneralSignals)registers[2]); }

		/// <inheritdoc/>
		public override uint ShadowOffset { get; } = 0xbe700u;

		/// <inheritdoc/>
		public override bool IsCommittable { get; } = true;
	}

	#endregion

	#region Axis

	[GeneratedCode("RegistersToCsharp.xsl", "37655")]
	sealed partial class Axis : RegisterComposite {
		internal static Axis CreateAxis(RegisterComposite parent, Axis shadow, bool needsShadow, uint offset, RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags) {
			var result = new Axis(parent, shadow, needsShadow, offset, access, browsableState, name, unit, description, tags);
			var registers = result.registers;
			var i = 0;
			registers[i++] = AxisCommands.CreateAxisCommands(parent, shadow == null ? null : shadow.Commands, needsShadow, offset + 0, access, browsableState, nameof(Axis.Commands), null, "Input commands for blocks");
			registers[i++] = AxisSignals.CreateAxisSignals(parent, shadow == null ? null : shadow.Signals, needsShadow, offset + 8, access, browsableState, nameof(Axis.Signals), null, "Output signals of blocks");
			return result;
		}

		/// <summary>
		/// Input commands for blocks
		/// </summary>
		[Browsable(false)]
		[Description("Input commands for blocks")]
		public AxisCommands Commands { get => ((AxisCommands)registers[0]); }

		/// <summary>
		/// Output signals of blocks
		/// </summary>
		[Browsable(false)]
		[Description("Output signals of blocks")]
		public AxisSignals Signals { get => ((AxisSignals)registers[1]); }

		/// <inheritdoc/>
		public override uint ShadowOffset { get; } = 0xbe700u;

		/// <inheritdoc/>
		public override bool IsCommittable { get; } = true;
	}

	#endregion

	#region Application

	[GeneratedCode("RegistersToCsharp.xsl", "37655")]
	sealed partial class Application : RegisterComposite {
		internal static Application CreateApplication(RegisterComposite parent, Application shadow, bool needsShadow, uint offset, RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags) {
			var result = new Application(parent, shadow, needsShadow, offset, access, browsableState, name, unit, description, tags);
			var registers = result.registers;
			var i = 0;
			registers[i++] = Tama.CreateTama(parent, shadow == null ? null : shadow.TamaControl, needsShadow, offset + 0, access, browsableState, nameof(Application.TamaControl), null, "Application tama code states");
			return result;
		}

		/// <summary>
		/// Application tama code states
		/// </summary>
		[Browsable(false)]
		[Description("Application tama code states")]
		public Tama TamaControl { get => ((Tama)registers[0]); }

		/// <inheritdoc/>
		public override uint ShadowOffset { get; } = 0xbe700u;

		/// <inheritdoc/>
		public override bool IsCommittable { get; } = true;
	}

	#endregion
}
