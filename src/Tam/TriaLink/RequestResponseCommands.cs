using Melbenex.TriaLink.Adapter;
using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.ComponentModel;

#pragma warning disable CS1591 // Missing XML comments. A lot of them and they go with com comments.

/// <summary>Service requests and responses.</summary>
namespace Melbenex.TriaLink
{
	/// <summary>The service request command numbers.</summary>
	public enum ServiceRequestCommand : int
	{
		/// <summary>No command.</summary>
		None = 0,

		/// <summary>Read the value of a register space.</summary>
		UriRead = 8,

		/// <summary>Write a value to a register space.</summary>
		UriWrite = 10,

		/// <summary>Position command.</summary>
		MoveDouble = 12,

		/// <summary>Remove all current published and subscribed values.</summary>
		ResetSubscriptions = 14,

		/// <summary>Publish the value of an object.</summary>
		Publish = 16,

		/// <summary>Dynamically subscribe to the value of an object.</summary>
		Subscribe = 18,

		/// <summary>Enable or disable publication of dynamically defined subscription.</summary>
		EnableSubscription = 20,

		/// <summary>Circle command.</summary>
		DriveControl = 22,

		/// <summary>Control scheduler.</summary>
		AxisControl = 24,

		/// <summary>Tama control command.</summary>
		TamaControl = 26,

		/// <summary>Tracking command.</summary>
		MoveFloat = 28,

		/// <summary>Disturbance generator.</summary>
		TestSignal = 30,

		/// <summary>Read one register. Typically from boot monitor.</summary>
		ReadRegister = 32,

		/// <summary>Write one register. Typically from boot monitor.</summary>
		WriteRegister = 34,

		/// <summary>Read register range. Typically from boot monitor.</summary>
		ReadRegisterRange = 36,

		/// <summary>Write to register range. Typically from boot monitor.</summary>
		WriteRegisterRange = 38,

		/// <summary>Control command for handling the firmware.</summary>
		FirmwareControl = 48,

		/// <summary>Read the firmware content.</summary>
		ReadFirmwareRange = 50,

		/// <summary>Write to firmware medium.</summary>
		WriteFirmwareRange = 52,

		/// <summary>Request device identification and media properties.</summary>
		ReadIdentification = 64,

		/// <summary>Updates the system's time source.</summary>
		TimeUpdate = 66,

		/// <summary>Control command for starting up.</summary>
		ControlStartup = 80,

		/// <summary>Control command for the statistic counters.</summary>
		ControlStatistics = 96,

		/// <summary>Address a device or station.</summary>
		AddressControl = 98,

		/// <summary>Read the desired registers and calculate an MD5 checksum.</summary>
		[Obsolete("Read the desired registers and calculate an MD5 checksum.", true)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		GetChecksum = 40,
	}

	/// <summary>The service response command numbers.</summary>
	public enum ServiceResponseCommand : int
	{
		/// <summary>No command.</summary>
		None = 0,

		/// <summary>Read the value of a register space.</summary>
		UriRead = 9,

		/// <summary>Write a value to a register space.</summary>
		UriWrite = 11,

		/// <summary>Double position command.</summary>
		MoveDouble = 13,

		/// <summary>Remove all current published and subscribed values.</summary>
		ResetSubscriptions = 15,

		/// <summary>Publish the value of an object.</summary>
		Publish = 17,

		/// <summary>Dynamically subscribe to the value of an object.</summary>
		Subscribe = 19,

		/// <summary>Enable or disable publication of dynamically defined subscription.</summary>
		EnableSubscription = 21,

		/// <summary>Circle response.</summary>
		DriveControl = 23,

		/// <summary>Control response.</summary>
		AxisControl = 25,

		/// <summary>Tama control response.</summary>
		TamaControl = 27,

		/// <summary>Float position command.</summary>
		MoveFloat = 29,

		/// <summary>Disturbance response.</summary>
		TestSignal = 31,

		/// <summary>Report register value.</summary>
		ReadRegister = 33,

		/// <summary>Report value written to register.</summary>
		WriteRegister = 35,

		/// <summary>Report values read from a register range.</summary>
		ReadRegisterRange = 37,

		/// <summary>Report values written to a register range.</summary>
		WriteRegisterRange = 39,

		/// <summary>Report special status for programming the firmware.</summary>
		FirmwareStatus = 49,

		/// <summary>Report values written to the firmware medium.</summary>
		WriteFirmwareRange = 53,

		/// <summary>Report requested device description.</summary>
		ReadIdentification = 65,

		/// <summary>Report the result of a startup control command.</summary>
		ControlStartup = 81,

		/// <summary>Report the result of a statistic counters control command.</summary>
		ControlStatistics = 97,

		/// <summary>Report the result of an address control command.</summary>
		AddressControl = 99,

		/// <summary>Read the desired registers and calculate an MD5 checksum.</summary>
		[Obsolete("Read the desired registers and calculate an MD5 checksum.", true)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		GetChecksum = 41,
	}

	internal enum TamRequestOffset : int
	{
		IsochronousTamaVM = 0,
		AsynchronousTamaVM = 1,
		Source = 8,
		Session = 16,
	}

	internal enum TamRequestMask : uint
	{
		None = 0u,
		IsochronousTamaVM = 1u << (int)TamRequestOffset.IsochronousTamaVM,
		AsynchronousTamaVM = 1u << (int)TamRequestOffset.AsynchronousTamaVM,
		Source = 0xFFu << (int)TamRequestOffset.Source,
		Session = 0xFFFFu << (int)TamRequestOffset.Session,
	}

	/// <summary>
	/// A Tria-Link port specifies a location within a Tria-Link station. The
	/// header of a Tria-Link packet provides a port number each for the
	/// source and destination address and controls the correct routing of
	/// a request and response packet.
	/// </summary>
	[Description("A Tria-Link port specifies a location within a Tria-Link station. The header of a Tria-Link packet provides a port number each for the source and destination address and controls the correct routing of a request and response packet.")]
	[GeneratedCodeAttribute("RegistersToCsharp.xsl", "37655")]
	public enum Port : int
	{
		[Description("Port for local requests.")]
		Local = 0,
		[Description("Port for status/control requests.")]
		StatusControl = 1,
		[Description("Port for DSP requests.")]
		Dsp = 2,
		[Description("Port for PCI requests.")]
		PciUsb = 3,
		/// <summary>Same as <see cref="Local"/>: no particular port.</summary>
		[Browsable(false)]
		None = Local,
	}

	/// <summary>TargetDevice addresses of peripheral devices.</summary>
	[Description("Identification addresses of peripheral devices.")]
	[GeneratedCodeAttribute("RegistersToCsharp.xsl", "37655")]
	public enum PeripheryDeviceIdentification : int
	{
		/// <summary>No peripheral device.</summary>
		[Description("No peripheral device.")]
		None = 0,

		/// <summary>Device for FPGA service functions.</summary>
		[Description("Device for FPGA service functions.")]
		Service = 1,

		/// <summary>Device for the current filter data.</summary>
		[Description("Device for the current filter data.")]
		CurrentFilter = 2,

		/// <summary>Device for the position filter data.</summary>
		[Description("Device for the position filter data.")]
		PositionFilter = 3,

		/// <summary>Encoder function device.</summary>
		[Description("Encoder function device.")]
		Encoder = 4,

		/// <summary>Analog encoder registers.</summary>
		[Description("Analog encoder registers.")]
		AnalogEncoder = 5,

		/// <summary>Device for monitoring voltages, temperatures etc.</summary>
		[Description("Device for monitoring voltages, temperatures etc.")]
		Monitor = 6,

		/// <summary>Ethernet PHY1 device.</summary>
		[Description("Ethernet PHY1 device.")]
		PhysicalLink = 7,

		/// <summary>Device for the SDRAM.</summary>
		[Description("Device for the SDRAM.")]
		Sdram = 8,

		/// <summary>Device of the external hardware module.</summary>
		[Description("Device of the external hardware module.")]
		Extension = 9,

		/// <summary>Device for the digital inputs configuration.</summary>
		[Description("Device for the digital inputs configuration.")]
		DigitalInput = 10,

		/// <summary>Device for the SDRAM packet feeders.</summary>
		[Description("Device for the SDRAM packet feeders.")]
		PacketFeeders = 11,

		/// <summary>Device for EnDat and other 3d party serial encoder interfaces.</summary>
		[Description("Device for EnDat and other 3d party serial encoder interfaces.")]
		SerialEncoder = 12,

		/// <summary>Device for the link management bus.</summary>
		[Description("Device for the link management bus.")]
		Management = 13,

		/// <summary>Device for the encoder digital inputs configuration.</summary>
		[Description("Device for the encoder digital inputs configuration.")]
		EncoderDigitalInput = 14,

		/// <summary>Device for the PWM output device configuration.</summary>
		[Description("Device for the PWM output device configuration.")]
		Pwm = 15,

		/// <summary>Serial peripheral interface device.</summary>
		[Description("Serial peripheral interface device.")]
		Spi = 16,

		/// <summary>Device for the pulse train configuration.</summary>
		[Description("Device for the pulse train configuration.")]
		PulseTrain = 17,

		/// <summary>Device for the Digital output configuration.</summary>
		[Description("Device for the Digital output configuration.")]
		DigitalOutput = 18,

		/// <summary>Device for the configuration of analog outputs.</summary>
		[Description("Device for the configuration of analog outputs.")]
		AnalogOutput = 19,

		/// <summary>Device for the configuration of analog inputs.</summary>
		[Description("Device for the configuration of analog inputs.")]
		AnalogInput = 20,

		/// <summary>Device for the monitor controller input/ouput.</summary>
		[Description("Device for the monitor controller input/ouput.")]
		MonitorController = 21,

		/// <summary>Device for EtherCAT specific functions.</summary>
		[Description("Device for EtherCAT specific functions.")]
		Ethercat = 22,

		/// <summary>Device for testing.</summary>
		[Description("Device for testing.")]
		Test = 23,

		/// <summary>Peripheral device providing access information about the first of two possibly connected secondary FPGAs.</summary>
		[Description("Peripheral device providing access information about the first of two possibly connected secondary FPGAs.")]
		SecondaryFpgaAccessA = 128,

		/// <summary>Peripheral device providing access information about the second of two possibly connected secondary FPGAs.</summary>
		[Description("Peripheral device providing access information about the second of two possibly connected secondary FPGAs.")]
		SecondaryFpgaAccessB = 160,
	}

	/// <summary>TargetDevice addresses of peripheral devices.</summary>
	[Description("Identification addresses of peripheral devices.")]
	[GeneratedCodeAttribute("RegistersToCsharp.xsl", "37655")]
	public enum SecondaryPeripheryDeviceIdentification : int
	{
		/// <summary>Peripheral device providing general information about the secondary FPGA.</summary>
		[Description("Peripheral device providing general information about the secondary FPGA.")]
		SecondaryFpgaInfo = 1,

		/// <summary>Peripheral device providing access to analog inputs.</summary>
		[Description("Peripheral device providing access to analog inputs.")]
		AnalogInput = 2,

		/// <summary>Access the FIR-filter of a TOA3.</summary>
		[Description("Access the FIR-filter of a TOA3.")]
		Fir = 2,

		/// <summary>Access the Utility register of a TOA3.</summary>
		[Description("Access the Utility register of a TOA3.")]
		Utility = 3,

		/// <summary>Access the DAC internal registers of a TOA3.</summary>
		[Description("Access the DAC internal registers of a TOA3.")]
		DacRegister = 4,

		/// <summary>Peripheral device allowing to control a fast fourier transformation executed in the FPGA.</summary>
		[Description("Peripheral device allowing to control a fast fourier transformation executed in the FPGA.")]
		Fft = 4,
	}

	/// <summary>State of a Tama virtual machine.</summary>
	[Description("Tama Virtual Machine state.")]
	[GeneratedCodeAttribute("RegistersToCsharp.xsl", "37655")]
	public enum TamaVirtualMachineState : int
	{
		/// <summary>No code is downloaded for the Tama virtual machine(s).</summary>
		[Description("No code is downloaded for the Tama virtual machines.")]
		NoCode = 0,

		/// <summary>Stack of the Tama virtual machine is not initialized.</summary>
		[Description("Stack of the Tama virtual machine is not initialized.")]
		NoStack = 1,

		/// <summary>The Tama virtual machine is initialized and ready.</summary>
		[Description("The Tama virtual machine is initialized and ready.")]
		Ready = 2,

		/// <summary>The Tama virtual machine is enabled and operational.</summary>
		[Description("The Tama virtual machine is enabled and operational.")]
		Operational = 3,
	}

	/// <summary>Characterization of the connected motor configuration.</summary>
	[Description("Characterization of the connected motor configuration.")]
	[GeneratedCodeAttribute("RegistersToCsharp.xsl", "37655")]
	public enum MotorBaseConfiguration : int
	{
		/// <summary>Unknown.</summary>
		[Description("The unspecified configuration.")]
		Unknown = -1,
		/// <summary>No Motor, 1 axis.</summary>
		[Description("No Motor, 1 axis - One axis without motor.")]
		NoMotorOneAxis = 0,
		/// <summary>One DC motor connected between lines A and B (h-bridge).</summary>
		[Description("One DC motor connected between lines A and B (h-bridge).")]
		[Obsolete("Use the OneDCMotor value"), Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
		OneBrushDCMotor = 1,
		/// <summary>1 DC Motor.</summary>
		[Description("1 DC Motor - One DC motor connected between lines A and B (h-bridge).")]
		OneDCMotor = 1,
	    /// <summary>Synchronous Motor 3-Phase.</summary>
	    [Description("Synchronous Motor 3-Phase - One synchronous 3-phase motor connected at lines A, B, and C.")]
	    OneSynchronousACMotor = 2,
		/// <summary>Two DC motors connected between lines AB and CB (multiple axes).</summary>
		[Description("Two DC motors connected between lines AB and CB (multiple axes).")]
		[Obsolete("Use the TwoDCMotors value"), Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
		TwoBrushDCMotors = 3,
		/// <summary>2 DC Motors.</summary>
		[Description("2 DC Motors - Two DC motors connected between lines AB and CB (multiple axes).")]
		TwoDCMotors = 3,
		/// <summary>No Motor, 2 axes.</summary>
		[Description("No Motor, 2 axes - Two axes without motor.")]
		NoMotorTwoAxes = 4,
		/// <summary>One synchronous 2-phase motor connected at lines AB and CB.</summary>
		[Description("Synchronous Motor 2-Phase - One synchronous 2-phase motor connected at lines AB and CB.")]
		OneSynchronousTwoPhaseACMotor = 5,
		/// <summary>One synchronous 2-phase motor connected at lines AB and CB.</summary>
		[Description("One synchronous 2-phase motor connected at lines AB and CB.")]
		[Obsolete("Use the OneSynchronousTwoPhaseACMotor value"), Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
		OneTwoPhaseACMotor = 5,
		/// <summary>IO only.</summary>
		[Description("IO only - Device without motor or axes.")]
		IOOnlyDevice = 6,
		/// <summary>Asynchronous Motor 3-Phase.</summary>
		[Description("Asynchronous Motor 3-Phase - One asynchronous 3-phase motor connected at lines A, B, and C.")]
		OneAsynchronousACMotor = 7,
		/// <summary>Asynchronous Motor 2-Phase.</summary>
		[Description("Asynchronous Motor 2-Phase - One asynchronous 2-phase motor connected at lines AB and CB.")]
		OneAsynchronousTwoPhaseACMotor = 8,
	}

	/// <summary>Possible data types in the register.</summary>
	[Description("Possible data types in the register.")]
	[GeneratedCodeAttribute("RegistersToCsharp.xsl", "37655")]
	public enum TriggerDataType : int
	{
		/// <summary>integer data type.</summary>
		[Description("integer data type.")]
		Integer = 0,

		/// <summary>boolean data type.</summary>
		[Description("boolean data type.")]
		Boolean = 1,

		/// <summary>enumeration data type.</summary>
		[Description("enumeration data type.")]
		Enum = 2,

		/// <summary>float data type.</summary>
		[Description("float data type.")]
		Float = 3,

		/// <summary>float40 data type.</summary>
		[Description("float40 data type.")]
		Float40 = 4,

		/// <summary>double data type.</summary>
		[Description("double data type.")]
		Double = 5,
	}

	public enum RegisterRangeLength : int
	{
		Length0,
		Length1,
		Length2,
		Length3,
		Length4,
		Length5,
	}

	/// <summary>Isochronous command.</summary>
	public enum IsochronousCommand : int
	{
		/// <summary>No command.</summary>
		None = 0,

		/// <summary>Send the subscription values.</summary>
		SendSubscriptionValues = 1,
	}

	/// <summary>Type of a Tria-Link endpoint.</summary>
	public enum TriaLinkEndpointType : int
	{
		/// <summary>First endpoint.</summary>
		One = 0,

		/// <summary>Second endpoint.</summary>
		Two = 1,
	}

	/// <summary>Execution state of a schedule.</summary>
	[Description("Execution state of a schedule.")]
	[GeneratedCodeAttribute("RegistersToCsharp.xsl", "37655")]
	public enum ScheduleState : int
	{
		/// <summary>Not executed.</summary>
		[Description("Not executed.")]
		Stopped = 0,

		/// <summary>Executed by a scheduler.</summary>
		[Description("Executed by a scheduler.")]
		Started = 1,
	}

	/// <summary>Trigger command for a scheduler.</summary>
	[Description("Trigger for a scheduler to execute a specified schedule.")]
	[GeneratedCodeAttribute("RegistersToCsharp.xsl", "37655")]
	public enum SchedulerCommand : int
	{
		/// <summary>No trigger.</summary>
		[Description("No trigger.")]
		None = 0,

		/// <summary>Trigger the start command.</summary>
		[Description("Start sending messages from the beginning of a schedule.")]
		Start = 1,

		/// <summary>Trigger the stop command.</summary>
		[Description("Stop sending messages.")]
		Stop = 2,
	}

	/// <summary>Publication command property.</summary>
	[Description("Activation and trigger condition of a publication.")]
	[GeneratedCodeAttribute("RegistersToCsharp.xsl", "37655")]
	public enum PublicationCommand : int
	{
		/// <summary>Disable the publication.</summary>
		[Description("Disable the publication."), Browsable(false)]
		Off = 0,

		/// <summary>Enable the publication without condition.</summary>
		[Description("Enable the publication without condition."), Browsable(false)]
		Unconditional = 1,

		/// <summary>Enable the publication whenever the trigger signal is above the trigger level.</summary>
		[Description("Enable the publication whenever the trigger signal is above the trigger level.")]
		AboveLevel = 2,

		/// <summary>Enable the publication whenever the trigger signal is below the trigger level.</summary>
		[Description("Enable the publication whenever the trigger signal is below the trigger level.")]
		BelowLevel = 3,

		/// <summary>Enable the publication when the trigger signal crosses the trigger level with a raising edge.</summary>
		[Description("Enable the publication when the trigger signal crosses the trigger level with a raising edge.")]
		RaisingEdge = 4,

		/// <summary>Enable the publication when the trigger signal crosses the trigger level with a falling edge.</summary>
		[Description("Enable the publication when the trigger signal crosses the trigger level with a falling edge.")]
		FallingEdge = 5,

		/// <summary>Enable the publication when the trigger signal changes by a value greater than the trigger epsilon.</summary>
		[Description("Enable the publication when the trigger signal changes by a value greater than the trigger epsilon.")]
		AnyEdge = 6,

		/// <summary>Enable publication of one event when the trigger signal changes by a value greater than the trigger epsilon.</summary>
		[Description("Enable publication of one event when the trigger signal changes by a value greater than the trigger epsilon.")]
		AnyEdgeEvent = 7,

		/// <summary>Reserved to indicate a publisher slot used for the secondary packet of a 100kHz subscription. Don't use.</summary>
		[Description("Reserved to indicate a publisher slot used for the secondary packet of a 100kHz subscription. Don't use."), Browsable(false)]
		Placeholder100kHz = 8,
	}

	/// <summary>Mode of the set-position command.</summary>
	[Description("Mode of the SetPosition command.")]
	public enum SetPositionMode : int
	{
		/// <summary>Set the position to the specified value.</summary>
		[Description("Set the position to the specified value.")]
		Absolute = 0,

		/// <summary>Interprete position argument as distance from actual position.</summary>
		[Description("Interprete position argument as distance from actual position.")]
		Relative = 1,
	}

	/// <summary>Path planner command.</summary>
	[Description("Path planner command.")]
	[GeneratedCodeAttribute("RegistersToCsharp.xsl", "37655")]
	public enum PathPlannerCommand : int
	{
		/// <summary>No command.</summary>
		[Description("No command.")]
		NoCommand = 0,

		/// <summary>Init command.</summary>
		[Description("Initialize the path planner.")]
		Init = 1,

		/// <summary>Move absolute command.</summary>
		[Description("Move absolute to the desired position.")]
		MoveAbsolute = 2,

		/// <summary>Move absolute command using velocity.</summary>
		[Description("Move absolute to the desired position. Use dedicated velocity.")]
		MoveAbsolute_Vel = 66,

		/// <summary>Move absolute command using velocity and acceleration.</summary>
		[Description("Move absolute to the desired position. Use dedicated velocity and acceleration.")]
		MoveAbsolute_VelAcc = 194,

		/// <summary>Move relative command.</summary>
		[Description("Move a relative distance to the actual position.")]
		MoveRelative = 3,

		/// <summary>Move relative command using velocity.</summary>
		[Description("Move a relative distance to the actual position. Use dedicated velocity.")]
		MoveRelative_Vel = 67,

		/// <summary>Move relative command using velocity and acceleration.</summary>
		[Description("Move a relative distance to the actual position. Use dedicated velocity and acceleration.")]
		MoveRelative_VelAcc = 195,

		/// <summary>Move additive command.</summary>
		[Description("Move a relative distance additional to the previous command position.")]
		MoveAdditive = 4,

		/// <summary>Move additive command using velocity.</summary>
		[Description("Move a relative distance additional to the previous command position. Use dedicated velocity.")]
		MoveAdditive_Vel = 68,

		/// <summary>Move additive command using velocity and acceleration.</summary>
		[Description("Move a relative distance additional to the previous command position. Use dedicated velocity and acceleration.")]
		MoveAdditive_VelAcc = 196,

		/// <summary>Move velocity command.</summary>
		[Description("Move continuously with constant velocity.")]
		MoveVelocity = 5,

		/// <summary>Move velocity command using acceleration.</summary>
		[Description("Move continuously with constant velocity. Use dedicated velocity and acceleration.")]
		MoveVelocity_Acc = 133,

		/// <summary>Move synchronous command.</summary>
		[Description("Move synchronously to another axis.")]
		MoveDirectCoupled = 6,

		/// <summary>Move to another axis command.</summary>
		[Description("Move coupled to another axis, calculating kinematic coupling with Tama.")]
		MoveCoupled = 7,

		/// <summary>Decoupling coupled axes.</summary>
		[Description("Immediately disengages coupling and maintains velocity.")]
		CoupleOut = 13,

		/// <summary>Stop command.</summary>
		[Description("Stop the current move.")]
		Stop = 8,

		/// <summary>Stop command using deceleration.</summary>
		[Description("Stop the current move. Use dedicated acceleration.")]
		Stop_Acc = 136,

		/// <summary>Emergency stop command.</summary>
		[Description("Stop the current move with maximal move dynamic.")]
		EmergencyStop = 9,

		/// <summary>Set absolute position command.</summary>
		[Description("Set the positions to a new absolute position.")]
		SetPosition = 10,

		/// <summary>Set relative position command.</summary>
		[Description("Shift all the positions with a relative distance to a new position.")]
		SetPositionRelative = 11,

		/// <summary>Torque control command.</summary>
		[Description("Exert a constant torque or force.")]
		TorqueControl = 12,

		/// <summary>Torque control command using velocity.</summary>
		[Description("Exert a constant torque or force. Use dedicated velocity.")]
		TorqueControl_Vel = 76,

		/// <summary>Torque control command using velocity and acceleration.</summary>
		[Description("Exert a constant torque or force. Use dedicated velocity and acceleration.")]
		TorqueControl_VelAcc = 204,

		/// <summary>Set torque limit values command.</summary>
		[Description("Set torque limit values used in torque limited moves.")]
		TorqueLimit = 14,

		/// <summary>Same as <see cref="MoveCoupled"/>.</summary>
		[Browsable(false)]
		CoupleIn = MoveCoupled,

		/// <summary>Same as <see cref="MoveDirectCoupled"/>.</summary>
		[Browsable(false)]
		CoupleInDirect = MoveDirectCoupled,

		/// <summary>Same as <see cref="SetPosition"/>.</summary>
		[Browsable(false)]
		SetPositionAbsolute = SetPosition,

		/// <summary>Same as <see cref="Stop"/>.</summary>
		[Browsable(false)]
		StopDefaultProcessing = Stop,

		/// <summary>Same as <see cref="EmergencyStop"/>.</summary>
		[Browsable(false)]
		StopFastProcessing = EmergencyStop,

		/// <summary>
		/// Mask of the command itself, without the flags that update velocity (0x40) and
		/// acceleration (0x80); e.g. <see cref="MoveAbsolute_VelAcc"/> masked gives <see cref="MoveAbsolute"/>.
		/// </summary>
		[Browsable(false)]
		UpdateSetTarget = 0x3F,
	}

	/// <summary>Direction property of move command.</summary>
	[Description("Direction property of move commands.")]
	[GeneratedCodeAttribute("RegistersToCsharp.xsl", "37655")]
	public enum PathPlannerDirection : int
	{
		/// <summary>Moves in current direction.</summary>
		[Description("Moves in current direction.")]
		Current = 0,

		/// <summary>Moves always in positive direction.</summary>
		[Description("Moves always in positive direction.")]
		Positive = 1,

		/// <summary>Moves on the shortest path.</summary>
		[Description("Moves on the shortest path.")]
		Shortest = 2,

		/// <summary>Moves always in negative direction.</summary>
		[Description("Moves always in negative direction.")]
		Negative = 3,
	}

	/// <summary>Execution option property of move command.</summary>
	[Description("Execution option property of move commands.")]
	[GeneratedCodeAttribute("RegistersToCsharp.xsl", "37655")]
	public enum PathPlannerExecutionOption : int
	{
		/// <summary>Execute move command immediate.</summary>
		[Description("Execute move command immediate.")]
		Immediate = 0,

		/// <summary>Execute move Command when axis is idle.</summary>
		[Description("Execute move Command when axis is idle.")]
		Deferred = 1,
	}

	/// <summary>Identifies a Tama virtual machine state.</summary>
	[Description("Type of the Tama virtual machine control command.")]
	[GeneratedCodeAttribute("RegistersToCsharp.xsl", "37655")]
	public enum TamaVMCommand : int
	{
		/// <summary>Do nothing.</summary>
		[Description("No command for the Tama virtual machine.")]
		DoNothing = 0,

		/// <summary>Verifies the consistency of the stored code.</summary>
		[Description("Verify the consistency of the Tama program code.")]
		VerifyCode = 1,

		/// <summary>Dismisses the stored code.</summary>
		[Description("Dismiss the Tama program code in preparation to load another program.")]
		DismissCode = 2,

		/// <summary>Initializes the stack.</summary>
		[Description("Initializes the stack of the Tama virtual machine.")]
		Initialize = 3,

		/// <summary>Enables the virtual machine.</summary>
		[Description("Sets the Tama virtual machine operational for executing code.")]
		Enable = 4,

		/// <summary>Disables the virtual machine.</summary>
		[Description("Stops the Tama virtual machine from executing code.")]
		Disable = 5,
	}

	/// <summary>Selects the Tama virtual machines a control command refers to.</summary>
	[Flags]
	public enum TamaControlCommands : int
	{
		/// <summary>No command.</summary>
		[Description("No command.")]
		None = 0,

		/// <summary>Control the isochronous Tama virtual machine.</summary>
		[Description("Controls the isochronous Tama virtual machine.")]
		ControlIsochronousTamaVM = 1,

		/// <summary>Control the asynchronous Tama virtual machine.</summary>
		[Description("Controls the asynchronous Tama virtual machine.")]
		ControlAsynchronousTamaVM = 2,

		/// <summary>Control all Tama virtual machines.</summary>
		[Description("Controls all Tama virtual machines.")]
		All = 3,
	}

	/// <summary>Selects the statistic counters to report.</summary>
	public enum StatisticSelector : int
	{
		/// <summary>Report status error counters.</summary>
		StatusError = 0,

		/// <summary>Report number of isochronous packets, errors, checksum errors and refresh rate of data message interface.</summary>
		Internals = 1,
	}

	/// <summary>Enumeration of station types.</summary>
	public enum StationType : int
	{
		/// <summary>Tria-Link station without axes  or motor from link address 1.</summary>
		Station = 0,

		/// <summary>TargetDevice indicating additional axes or motors.</summary>
		Device = 1,

		/// <summary>Drive station from link address 2.</summary>
		Drive = 2,

		/// <summary>Drive station from link address 1.</summary>
		DriveOnLocalNode1 = 3,
	}

}
#pragma warning restore CS1591
