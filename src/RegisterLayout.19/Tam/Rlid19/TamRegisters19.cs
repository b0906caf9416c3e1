namespace Melbenex.Tam.Rlid19
{
	using System;
	using System.CodeDom.Compiler;
	using System.ComponentModel;
	
	/// <summary>
	///  Ethernet state.
	/// <para>
	///  Indicates the state of the Ethernet connection
	///  of TAM.
	/// </para>
	/// See <see cref="EthernetState"/> for available values.
	/// </summary>
	[Description("Ethernet state")]
	[GeneratedCode("RegistersToCsharp.xsl", "37655")]
	public enum EthernetState : int
	{
		/// <summary>
		/// Disconnected.
		/// <para>
		/// no eth connection.
		/// </para>
		/// </summary>
		[Description("Disconnected")]
		Disconnected = 0, // 0x0
	
		/// <summary>
		/// wait for address.
		/// <para>
		/// probably configured for DHCP
		/// </para>
		/// </summary>
		[Description("wait for address (DHCP)")]
		WaitForAddress = 3, // 0x3
	
		/// <summary>
		/// auto ip.
		/// <para>
		/// the adapter is in AUTO-IP mode
		/// </para>
		/// </summary>
		[Description("the adapter is in AUTO-IP mode")]
		AutoIP = 4, // 0x4
	
		/// <summary>
		/// Ready.
		/// <para>
		/// The link is established
		/// </para>
		/// </summary>
		[Description("The link is established")]
		Ready = 9, // 0x9
	
	}
	
	/// <summary>
	///  Log severity.
	/// <para>
	///  Determines the severity in the log output.
	/// </para>
	/// See <see cref="LogSeverityLevel"/> for available values.
	///  - smaller numbers represent more severe kind of events. when using log severity level of for example error, forwarded are all the events of with lognumber &lt;= error
	///  - Values as defined in http://www.ietf.org/rfc/rfc3164.txt
	/// </summary>
	[Description("Log severity")]
	[GeneratedCode("RegistersToCsharp.xsl", "37655")]
	public enum LogSeverityLevel : int
	{
		/// <summary>
		/// None.
		/// <para>
		/// do not log anything
		/// </para>
		/// </summary>
		[Description("Do not log anything")]
		None = 0, // 0x0
	
		/// <summary>
		/// critical.
		/// <para>
		/// only critical errors
		/// </para>
		/// </summary>
		[Description("Log only critical errors")]
		Critical = 2, // 0x2
	
		/// <summary>
		/// error.
		/// <para>
		/// log error situations
		/// </para>
		/// </summary>
		[Description("Log error situations")]
		Error = 3, // 0x3
	
		/// <summary>
		/// warning.
		/// <para>
		/// warnings and more severe situations
		/// </para>
		/// </summary>
		[Description("Log warnings and more severe situations")]
		Warning = 4, // 0x4
	
		/// <summary>
		/// notice.
		/// <para>
		/// all current logging
		/// </para>
		/// </summary>
		[Description("Log all")]
		Notice = 5, // 0x5
	
		/// <summary>
		/// debug.
		/// <para>
		/// log debug events as well
		/// </para>
		/// </summary>
		[Description("Log debug events")]
		[Browsable(false)]
		Debug = 7, // 0x7
	
	}
	
	/// <summary>
	///  Encoder hardware connectors.
	/// <para>
	///  This register is used to specify the encoder hardware installation to connect to.
	/// </para>
	/// See <see cref="EncoderHardware"/> for available values.
	/// </summary>
	[Description("The encoder hardware connectors")]
	[GeneratedCode("RegistersToCsharp.xsl", "37655")]
	public enum EncoderHardware : int
	{
		/// <summary>
		/// None.
		/// <para>
		/// Skip the encoder function
		/// </para>
		/// </summary>
		[Description("None")]
		None = 0, // 0x0
	
		/// <summary>
		/// X20 Axis0Standard.
		/// <para>
		/// Use X20 connector. The owner of the encoder shall be the standard axis0.
		/// 
		/// This adapter offers no additional digital input signals.
		/// </para>
		/// </summary>
		[Description("Axis0 Standard")]
		X20_Axis0Standard = 1, // 0x1
	
		/// <summary>
		/// X21 Axis1Standard.
		/// <para>
		/// Use X21 connector. The owner of the encoder shall be standard axis1.
		/// 
		/// This adapter offers no additional digital input signals.
		/// </para>
		/// </summary>
		[Description("Axis 1 Standard")]
		X21_Axis1Standard = 2, // 0x2
	
		/// <summary>
		/// X10 Axis0Option.
		/// <para>
		/// Use X10 connector. The owner of the encoder shall be option axis0.
		/// 
		/// This adapter offers 3 additional fast digital input signals.
		/// </para>
		/// </summary>
		[Description("Axis 0 Option")]
		X10_Axis0Option = 3, // 0x3
	
		/// <summary>
		/// X11 Axis1Option.
		/// <para>
		/// Use X11 connector. The owner of the encoder shall be option axis1.
		/// 
		/// This adapter offers 3 additional fast digital input signals.
		/// </para>
		/// </summary>
		[Description("Axis 1 Option")]
		X11_Axis1Option = 4, // 0x4
	
	}
	
	/// <summary>
	///  Topology of the encoder.
	/// <para>
	///  This register is used to select the encoder topology.
	/// </para>
	/// See <see cref="EncoderTopology"/> for available values.
	/// </summary>
	[Description("Topology of the encoder")]
	[GeneratedCode("RegistersToCsharp.xsl", "37655")]
	public enum EncoderTopology : int
	{
		/// <summary>
		/// Standard.
		/// <para>
		/// The first encoder (l.ff / ax0) is connected to the first standard socket (l.ff.ee)
		/// of the driver. The second encoder function on axis0 (l.ff / ax1) is connected to
		/// the second standard socket (l.ff.ff) of the driver.
		/// The first encoder on the second axis is connected to l.ff.ff and the second encoder to
		/// l.ff.ee.
		/// </para>
		/// </summary>
		[Description("Ax0Enc0=Main0, Ax0Enc1=Main1, Ax1Enc0=Main1, Ax1Enc1=Main0")]
		Standard = 0, // 0x0
	
		/// <summary>
		/// OptionA.
		/// <para>
		/// The first encoder (l.ff / ax0) is connected to the option socket of the first axis
		/// (l.ii.ee) with an available resource number (ii >= 2).
		/// The second encoder (l.ff / ax1) is connected to
		/// the first standard socket (l.ff.ee) of the driver.
		/// The first encoder on the second axis is connected to the option socket with
		/// the resource number ii + 1 and the second encoder to l.ff.ff.
		/// </para>
		/// </summary>
		[Description("Ax0Enc0=Opt0, Ax0Enc1=Main0, Ax1Enc0=Opt1, Ax1Enc1=Main1")]
		OptionA = 1, // 0x1
	
		/// <summary>
		/// OptionB.
		/// <para>
		/// The first encoder (l.ff / ax0) is connected to the first standard socket
		/// (l.ff.ee) of the driver.
		/// The second encoder (l.ff / ax1) is connected to
		/// the first option socket (l.ii.ff) of the driver.
		/// The first encoder on the second axis is connected to the second standard socket of
		/// the driver and the second encoder is connected to the second option socket.
		/// </para>
		/// </summary>
		[Description("Ax0Enc0=Main0, Ax0Enc1=Opt0, Ax1Enc0=Main1, Ax1Enc1=Opt1")]
		OptionB = 2, // 0x2
	
		/// <summary>
		/// OptionC.
		/// <para>
		/// The first encoder (l.ff / ax0) is connected to the option socket of the first axis
		/// (l.ii.ee) with an available resource number (ii >= 2).
		/// The second encoder (l.ff / ax1) is connected to
		/// the option socket (l.ii.ff) of the driver.
		/// The first encoder on the second axis is connected to the second standard socket
		/// (l.ff.ff) and the second encoder to l.ff.ee.
		/// </para>
		/// </summary>
		[Description("Ax0Enc0=Opt0, Ax0Enc1=Main0, Ax1Enc0=Main1, Ax1Enc1=Opt1")]
		OptionC = 3, // 0x3
	
	}
	
	/// <summary>
	///  State of the position latch unit.
	/// <para>
	///  Indicates the state of the position latch unit.
	/// </para>
	/// See <see cref="PositionLatchState"/> for available values.
	/// </summary>
	[Description("State of the position latch unit")]
	[GeneratedCode("RegistersToCsharp.xsl", "37655")]
	public enum PositionLatchState : int
	{
		/// <summary>
		/// Disabled.
		/// <para>
		/// Position latch unit is not enabled
		/// </para>
		/// </summary>
		[Description("Disabled")]
		Disabled = 0, // 0x0
	
		/// <summary>
		/// Preparing.
		/// <para>
		/// Position latch is starting up
		/// </para>
		/// </summary>
		[Description("The latch is preparing")]
		Preparing = 1, // 0x1
	
		/// <summary>
		/// Search.
		/// <para>
		/// To start position latching actively, apply MA_StateLatch = 1.
		/// 
		/// The higher controller level will control the outputs.
		/// 
		/// After MA_StateLatch = 1 the state goes to latchSearch.
		/// </para>
		/// </summary>
		[Description("Waiting for trigger")]
		Search = 2, // 0x2
	
		/// <summary>
		/// Found.
		/// <para>
		/// In this state the position which should be latch is stored in PV_latchedPosition and the state changes to Found.
		/// 
		/// To leave this state the higher controller has to set this bit to 0. (0->1 edge needed)
		/// </para>
		/// </summary>
		[Description("Trigger found")]
		Found = 3, // 0x3
	
		/// <summary>
		/// Error.
		/// <para>
		/// The trigger preparation failed.
		/// </para>
		/// </summary>
		[Description("Trigger preparation error")]
		Error = 4, // 0x4
	
	}
	
	/// <summary>
	///  Position latch global setting.
	/// <para>
	///  Determines the trigger source of the global position latch event.
	/// </para>
	/// See <see cref="PositionLatchGlobal"/> for available values.
	/// </summary>
	[Description("Source of the trigger of the position latch feature")]
	[GeneratedCode("RegistersToCsharp.xsl", "37655")]
	public enum PositionLatchGlobal : int
	{
		/// <summary>
		/// None.
		/// <para>
		/// No global setting
		/// </para>
		/// </summary>
		[Description("No global setting")]
		None = 0, // 0x0
	
		/// <summary>
		/// encoderIndex.
		/// <para>
		/// Global trigger source is encoderIndex
		/// </para>
		/// </summary>
		[Description("Latch input is the encoderIndex")]
		Index = 1, // 0x1
	
		/// <summary>
		/// EncIn0.
		/// <para>
		/// Global trigger source is encoder I/O 0
		/// </para>
		/// </summary>
		[Description("Latch input is the encoder I/O 0")]
		EncIn0 = 2, // 0x2
	
		/// <summary>
		/// EncIn1.
		/// <para>
		/// Global trigger source is encoder I/O 1
		/// </para>
		/// </summary>
		[Description("Latch input is the encoder I/O 1")]
		EncIn1 = 3, // 0x3
	
		/// <summary>
		/// EncIn2.
		/// <para>
		/// Global trigger source is encoder I/O 2
		/// </para>
		/// </summary>
		[Description("Latch input is the encoder I/O 2")]
		EncIn2 = 4, // 0x4
	
		/// <summary>
		/// EncIn3.
		/// <para>
		/// Global trigger source is encoder I/O 3
		/// </para>
		/// </summary>
		[Description("Latch input is the encoder I/O 3")]
		EncIn3 = 5, // 0x5
	
	}
	
	/// <summary>
	///  Local bus device type.
	/// <para>
	///  Values that represent resources for the LocalbusAddress register.
	/// </para>
	/// See <see cref="LocalbusDeviceType"/> for available values.
	/// </summary>
	[Description("Local bus device type.")]
	[GeneratedCode("RegistersToCsharp.xsl", "37655")]
	public enum LocalbusDeviceType : int
	{
		/// <summary>
		/// No operation.
		/// <para>
		/// No operation marker
		/// </para>
		/// </summary>
		[Description("Local-bus Device")]
		NoOperation = 0, // 0x0
	
		/// <summary>
		/// Service.
		/// <para>
		/// Device for the service.
		/// </para>
		/// </summary>
		[Description("Device for the service")]
		Service = 16777216, // 0x1000000
	
		/// <summary>
		/// Current filter.
		/// <para>
		/// Device for the current filter data.
		/// </para>
		/// </summary>
		[Description("Device for the current filter data")]
		CurrentFilter = 33554432, // 0x2000000
	
		/// <summary>
		/// Position filter.
		/// <para>
		/// Device for the position filter data.
		/// </para>
		/// </summary>
		[Description("Device for the position filter data")]
		PositionFilter = 50331648, // 0x3000000
	
		/// <summary>
		/// Position filter A.
		/// <para>
		/// A device for the position filter data on encoder option module in slot A.
		/// </para>
		/// </summary>
		[Description("A device for the position filter data on encoder option module in slot A")]
		PositionFilterA = -2097152000, // -0x7D000000
	
		/// <summary>
		/// Position filter B.
		/// <para>
		/// A device for the position filter data on encoder option module in slot B.
		/// </para>
		/// </summary>
		[Description("A device for the position filter data on encoder option module in slot B")]
		PositionFilterB = -1560281088, // -0x5D000000
	
		/// <summary>
		/// Encoder 0.
		/// <para>
		/// Encoder function device on axis 0.
		/// </para>
		/// </summary>
		[Description("Encoder function device on axis 0")]
		Encoder0 = 67108864, // 0x4000000
	
		/// <summary>
		/// Encoder 1.
		/// <para>
		/// Encoder function device on axis 1.
		/// </para>
		/// </summary>
		[Description("Encoder function device on axis 1")]
		Encoder1 = 67371008, // 0x4040000
	
		/// <summary>
		/// Encoder A or FFT.
		/// <para>
		/// FFT or encoder function device on option module in slot A.
		/// </para>
		/// </summary>
		[Description("FFT or encoder function device on option module in slot A")]
		EncoderAOrFft = -2080374784, // -0x7C000000
	
		/// <summary>
		/// Encoder B or FFT.
		/// <para>
		/// FFT or encoder function device on option module in slot B.
		/// </para>
		/// </summary>
		[Description("FFT or encoder function device on option module in slot B")]
		EncoderBOrFft = -1543503872, // -0x5C000000
	
		/// <summary>
		/// Analog encoder 0.
		/// <para>
		/// Analog encoder registers on axis 0.
		/// </para>
		/// </summary>
		[Description("Analog encoder registers of axis 0")]
		AnalogEncoder0 = 83886080, // 0x5000000
	
		/// <summary>
		/// Analog encoder 1.
		/// <para>
		/// Analog encoder registers on axis 1.
		/// </para>
		/// </summary>
		[Description("Analog encoder registers of axis 1")]
		AnalogEncoder1 = 84148224, // 0x5040000
	
		/// <summary>
		/// Analog encoder A.
		/// <para>
		/// Analog encoder registers on module in slot A.
		/// </para>
		/// </summary>
		[Description("Analog encoder registers on option module in slot A")]
		AnalogEncoderA = -2063597568, // -0x7B000000
	
		/// <summary>
		/// Analog encoder B.
		/// <para>
		/// Analog encoder registers on module in slot B.
		/// </para>
		/// </summary>
		[Description("Analog encoder registers on option module in slot B")]
		AnalogEncoderB = -1526726656, // -0x5B000000
	
		/// <summary>
		/// Serial encoder 0.
		/// <para>
		/// Device for EnDat and other 3rd party serial encoder interfaces on axis 0
		/// </para>
		/// </summary>
		[Description("Device for EnDat and other 3d party serial encoder interfaces on axis 0")]
		SerialEncoder0 = 201326592, // 0xC000000
	
		/// <summary>
		/// Serial encoder 1.
		/// <para>
		/// Device for EnDat and other 3rd party serial encoder interfaces on axis 1
		/// </para>
		/// </summary>
		[Description("Device for EnDat and other 3d party serial encoder interfaces on axis 1")]
		SerialEncoder1 = 201588736, // 0xC040000
	
		/// <summary>
		/// Serial encoder A.
		/// <para>
		/// Device for EnDat and other 3rd party serial encoder interfaces on module in slot A
		/// </para>
		/// </summary>
		[Description("Device for EnDat and other 3d party serial encoder interfaces on option module in slot A")]
		SerialEncoderA = -1946157056, // -0x74000000
	
		/// <summary>
		/// Serial encoder B.
		/// <para>
		/// Device for EnDat and other 3rd party serial encoder interfaces on module in slot B.
		/// </para>
		/// </summary>
		[Description("Device for EnDat and other 3d party serial encoder interfaces on option module in slot B")]
		SerialEncoderB = -1409286144, // -0x54000000
	
		/// <summary>
		/// Encoder digital input 0.
		/// <para>
		/// Encoder digital inputs configuration on axis 0.
		/// </para>
		/// </summary>
		[Description("Encoder digital inputs configuration on axis 0")]
		EncoderDigitalInput0 = 234881024, // 0xE000000
	
		/// <summary>
		/// Encoder digital input 1.
		/// <para>
		/// Encoder digital inputs configuration on axis on axis 1.
		/// </para>
		/// </summary>
		[Description("Encoder digital inputs configuration on axis on axis 1")]
		EncoderDigitalInput1 = 235143168, // 0xE040000
	
		/// <summary>
		/// Encoder digital input A.
		/// <para>
		/// Device for the encoder digital inputs configuration on option module in slot A.
		/// </para>
		/// </summary>
		[Description("Device for the encoder digital inputs configuration on option module in slot A")]
		EncoderDigitalInputA = -1912602624, // -0x72000000
	
		/// <summary>
		/// Encoder digital input B.
		/// <para>
		/// Device for the encoder digital inputs configuration on option module in slot B.
		/// </para>
		/// </summary>
		[Description("Device for the encoder digital inputs configuration on option module in slot B")]
		EncoderDigitalInputB = -1375731712, // -0x52000000
	
		/// <summary>
		/// Physical link.
		/// <para>
		/// Ethernet PHY1 device.
		/// </para>
		/// </summary>
		[Description("Ethernet PHY1 device")]
		PhysicalLink = 117440512, // 0x7000000
	
		/// <summary>
		/// Management.
		/// <para>
		/// Device for the link management bus.
		/// </para>
		/// </summary>
		[Description("Device for the link management bus")]
		Management = 218103808, // 0xD000000
	
		/// <summary>
		/// PWM 0.
		/// <para>
		/// Device for the PWM output device configuration on axis 0.
		/// </para>
		/// </summary>
		[Description("Device for the PWM output device configuration on axis 0")]
		Pwm0 = 251658240, // 0xF000000
	
		/// <summary>
		/// PWM 1.
		/// <para>
		/// Device for the PWM output device configuration on axis 1.
		/// </para>
		/// </summary>
		[Description("Device for the PWM output device configuration on axis 1")]
		Pwm1 = 251920384, // 0xF040000
	
		/// <summary>
		/// Monitor TC.
		/// <para>
		/// TC monitor.
		/// </para>
		/// </summary>
		[Description("TC monitor")]
		MonitorTc = 352321536, // 0x15000000
	
		/// <summary>
		/// Monitor bridge.
		/// <para>
		/// Bridge monitor.
		/// </para>
		/// </summary>
		[Description("Bridge monitor")]
		MonitorBridge = 352583680, // 0x15040000
	
		/// <summary>
		/// Monitor digital I/O.
		/// <para>
		/// Digital I/O monitor.
		/// </para>
		/// </summary>
		[Description("Digital I/O monitor")]
		MonitorDigIo = 352845824, // 0x15080000
	
		/// <summary>
		/// Monitor safety A.
		/// <para>
		/// Safety monitor A.
		/// </para>
		/// </summary>
		[Description("Safety monitor A")]
		MonitorSafetyA = 353107968, // 0x150C0000
	
		/// <summary>
		/// Monitor safety B.
		/// <para>
		/// Safety monitor B.
		/// </para>
		/// </summary>
		[Description("Safety monitor B")]
		MonitorSafetyB = 353370112, // 0x15100000
	
		/// <summary>
		/// Monitor option A.
		/// <para>
		/// Option module A.
		/// </para>
		/// </summary>
		[Description("Option module A")]
		MonitorOptionA = 353632256, // 0x15140000
	
		/// <summary>
		/// Monitor option B.
		/// <para>
		/// Option module B.
		/// </para>
		/// </summary>
		[Description("Option module B")]
		MonitorOptionB = 353894400, // 0x15180000
	
		/// <summary>
		/// Monitor motor temperature.
		/// <para>
		/// Motor temperature monitor.
		/// </para>
		/// </summary>
		[Description("Motor Temperature Monitor")]
		MonitorMotorTemp = 354156544, // 0x151C0000
	
		/// <summary>
		/// Monitor bridge B.
		/// <para>
		/// Bridge B monitor.
		/// </para>
		/// </summary>
		[Description("Bridge B monitor")]
		MonitorBridgeB = 354418688, // 0x15200000
	
		/// <summary>
		/// Monitor bridge C.
		/// <para>
		/// Bridge C monitor.
		/// </para>
		/// </summary>
		[Description("Bridge C monitor")]
		MonitorBridgeC = 354680832, // 0x15240000
	
		/// <summary>
		/// Pulsetrain output A.
		/// <para>
		/// Pulsetrain output device.
		/// </para>
		/// </summary>
		[Description("PulseTrain output device in option module slot A")]
		PulseTrainOptA = -1862270976, // -0x6F000000
	
		/// <summary>
		/// Pulsetrain output B.
		/// <para>
		/// Pulsetrain output device.
		/// </para>
		/// </summary>
		[Description("PulseTrain output device in option module slot B")]
		PulseTrainOptB = -1325400064, // -0x4F000000
	
		/// <summary>
		/// Analog input A.
		/// <para>
		/// Sensor input device.
		/// </para>
		/// </summary>
		[Description("Analog input device in option module slot A")]
		AnalogInputA = -2113929216, // -0x7E000000
	
		/// <summary>
		/// Analog input B.
		/// <para>
		/// Sensor input device.
		/// </para>
		/// </summary>
		[Description("Analog input device in option module slot B")]
		AnalogInputB = -1577058304, // -0x5E000000
	
		/// <summary>
		/// EtherCAT 16 SoE.
		/// <para>
		/// SoE (service over EtherCAT) device with 16 bit communication port
		/// </para>
		/// </summary>
		[Description("Device for the encoder digital inputs configuration on option module in slot B")]
		Ethercat16 = 369360896, // 0x16040000
	
		/// <summary>
		/// EtherCAT 32 SoE.
		/// <para>
		/// SoE (service over EtherCAT) device with 32 bit communication port
		/// </para>
		/// </summary>
		[Description("Device for the encoder digital inputs configuration on option module in slot B")]
		Ethercat32 = 369623040, // 0x16080000
	
		/// <summary>
		/// EtherCAT DMA.
		/// <para>
		/// Distributed memory access (DMA) on EtherCAT
		/// </para>
		/// </summary>
		[Description("Device for the encoder digital inputs configuration on option module in slot B")]
		EthercatDma = 369885184, // 0x160C0000
	
	}
	
	/// <summary>
	///  Encoder type.
	/// <para>
	///  Determines which type of encoder the driver shall use.
	/// </para>
	/// See <see cref="EncoderType"/> for available values.
	/// </summary>
	[Description("Characterization of the connected encoder")]
	[GeneratedCode("RegistersToCsharp.xsl", "37655")]
	[TypeConverter(typeof(Melbenex.ComponentModel.EnhancedEnumConverter<EncoderType>))]
	public enum EncoderType : int
	{
		/// <summary>
		/// None.
		/// <para>
		/// An "unused"
		/// </para>
		/// </summary>
		[Description("No encoder used")]
		None = 0, // 0x0

		/// <summary>
		/// IncrementalRS422.
		/// <para>
		/// A differential incremental Sin/Cos signal are expected.
		/// </para>
		/// </summary>
		[Description("Differential (digital) encoder used")]
		IncrementalRS422 = 1, // 0x1
	
		/// <summary>
		/// Digital.
		/// <para>
		/// A differential incremental Sin/Cos signal are expected.
		/// </para>
		/// </summary>
		[Description("Digital encoder used")]
		[Browsable(false)]
		[System.Obsolete("Use IncrementalRS422 instead.")]
		[EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		Digital = 1, // 0x1
	
		/// <summary>
		/// IncrementalTTL.
		/// <para>
		/// A single ended incremental encoder is expected. See the encoder manual for the required wire connection.
		/// </para>
		/// </summary>
		[Description("Single ended (digital) encoder used (encIo0, encIo1)")]
		IncrementalTTL = 3, // 0x3
	
		/// <summary>
		/// Analog.
		/// <para>
		/// An analog position encoder is expected.
		/// </para>
		/// </summary>
		[Description("Analog encoder used")]
		Analog = 4,
	
		/// <summary>
		/// AnalogEndat.
		/// <para>
		/// An analog position encoder with unique zero angle is expected.
		/// </para>
		/// </summary>
		[Description("Analog encoder with initial position from EnDat")]
		AnalogEndat = 5,
	
		/// <summary>
		/// EnDat.
		/// <para>
		/// An EnDat capable position encoder and the 2 required differential digital motor feedback signals are expected on the same cable.
		/// </para>
		/// </summary>
		[Description("EnDat encoder with digital positions from EnDat")]
		DigitalEndat = 6,

		/// <summary>
		/// Sensorless.
		/// <para>
		/// Indicates that the current controllers should use the back EMF voltages for the position feedback
		/// </para>
		/// </summary>
		[Description("Derive the position from the back EMF")]
		Sensorless = 7,
	
		/// <summary>
		/// Sensor.
		/// <para>
		/// Indicates that the two driver specific analog sensor inputs A and B are expected for incremental motor feedback.
		/// </para>
		/// </summary>
		[Description("Use two analog sensors with twisted pair inputs A and B")]
		Sensor = 8,
	
		/// <summary>
		/// Analog BiSS B.
		/// <para>
		/// A BiSS B capable position encoder and the 2 required differential analog motor feedback signals are expected on the same cable.
		/// </para>
		/// </summary>
		[Description("Analog encoder with initial position from BiSS B")]
		AnalogBissB = 10,
	
		/// <summary>
		/// Digital BiSS B.
		/// <para>
		/// A BiSS B encoder capable of transmitting incremental positions is expected.
		/// </para>
		/// </summary>
		[Description("BiSS encoder with digital positions from BiSS B")]
		DigitalBissB = 11,
	
		/// <summary>
		/// Analog Biss C.
		/// <para>
		/// A Biss C capable position encoder and the 2 required differential analog motor feedback signals are expected on the same cable.
		/// </para>
		/// </summary>
		[Description("Analog encoder with initial position from BiSS C")]
		AnalogBissC = 12,
	
		/// <summary>
		/// Digital Biss C.
		/// <para>
		/// A Biss C encoder capable of transmitting incremental positions is expected.
		/// </para>
		/// </summary>
		[Description("BiSS encoder with digital positions from BiSS C")]
		DigitalBissC = 13,
	
		/// <summary>
		/// DigitalTamagawa.
		/// <para>
		/// A Tamagawa serial encoder and the 2 required differential incremental motor feedback signals are expected on the same cable.
		/// </para>
		/// </summary>
		[Description("Digital encoder Tamagawa T-Format")]
		DigitalTamagawa = 17, // 0x11
	
		/// <summary>
		/// DigitalNikon.
		/// <para>
		/// A Nikon serial encoder and the 2 required differential incremental motor feedback signals are expected on the same cable.
		/// </para>
		/// </summary>
		[Description("Digital encoder Nikon A-Format")]
		DigitalNikon = 19, // 0x13
	
	}
	
	/// <summary>
	///  Motor base connections.
	/// <para>
	///  Determines how the motor shall be connected and commutated.
	/// </para>
	/// See <see cref="MotorBaseConfiguration"/> for available values.
	/// </summary>
	[Description("Connected motor type")]
	[GeneratedCode("RegistersToCsharp.xsl", "37655")]
	public enum MotorBaseConfiguration : int
	{
		/// <summary>
		/// None.
		/// <para>
		/// The unspecified configuration.
		/// </para>
		/// </summary>
		[Description("The unspecified configuration.")]
		None = 0, // 0x0
	
		/// <summary>
		/// DC.
		/// <para>
		/// DC motor connected between lines A and B (h-bridge).
		/// </para>
		/// </summary>
		[Description("DC motor connected between lines A and B (h-bridge).")]
		DC = 1, // 0x1
	
		/// <summary>
		/// Three phase motor.
		/// <para>
		/// Three phase motor connected at lines A, B, and C.
		/// </para>
		/// </summary>
		[Description("Synchronous 3-phase motor connected at lines A, B, and C.")]
		SynchronousAC = 2, // 0x2
	
		/// <summary>
		/// Synchronous two phase motor.
		/// <para>
		/// Two phase motor connected at lines AB and CB.
		/// </para>
		/// </summary>
		[Description("Synchronous 2-phase motor connected at lines AB and CB.")]
		SynchronousTwoPhaseAC = 3, // 0x3
	
		/// <summary>
		/// Asynchronous three phase motor.
		/// <para>
		/// Three phase asynchronous motor connected at lines A, B, and C.
		/// </para>
		/// </summary>
		[Description("Asynchronous 3-phase motor connected at lines A, B, and C.")]
		AsynchronousAC = 4, // 0x4
	
		/// <summary>
		/// Asynchronous two phase motor.
		/// <para>
		/// Two phase asynchronous motor connected at lines AB and CB.
		/// </para>
		/// </summary>
		[Description("Asynchronous 2-phase motor connected at lines AB and CB.")]
		AsynchronousTwoPhaseAC = 5, // 0x5
	
	}
	
	/// <summary>
	///  Declares the output voltage range of a TOA3 channel.
	/// <para>
	///  available byte values.
	/// </para>
	/// See <see cref="OptionToa3Range"/> for available values.
	/// </summary>
	[Description("The output voltage range of a TOA3 channel")]
	[GeneratedCode("RegistersToCsharp.xsl", "37655")]
	public enum OptionToa3Range : int
	{
		/// <summary>
		/// Off.
		/// <para>
		/// Set output to high impedance, ~4kOhm.
		/// </para>
		/// </summary>
		[Description("set output to high impedance, 4kOhm")]
		Off = 0, // 0x0
	
		/// <summary>
		/// Unipolar 5V.
		/// <para>
		/// Range 0 to 5V.
		/// </para>
		/// </summary>
		[Description("range 0 to 5V")]
		Unipolar5V = 1, // 0x1
	
		/// <summary>
		/// Unipolar 10V.
		/// <para>
		/// Range 0 to 10V.
		/// </para>
		/// </summary>
		[Description("range 0 to 10V")]
		Unipolar10V = 2, // 0x2
	
		/// <summary>
		/// Unipolar 10V 8.
		/// <para>
		/// Range 0 to 10.8V.
		/// </para>
		/// </summary>
		[Description("range 0 to 10.8V")]
		Unipolar10V8 = 3, // 0x3
	
		/// <summary>
		/// Bipolar 5V.
		/// <para>
		/// Range plus/minus 5V.
		/// </para>
		/// </summary>
		[Description("range plus/minus 5V")]
		Bipolar5V = 4, // 0x4
	
		/// <summary>
		/// Bipolar 10V.
		/// <para>
		/// Range plus/minus 10V.
		/// </para>
		/// </summary>
		[Description("range plus/minus 10V")]
		Bipolar10V = 5, // 0x5
	
		/// <summary>
		/// Bipolar 10V 8.
		/// <para>
		/// Range plus/minus 10.8V.
		/// </para>
		/// </summary>
		[Description("range plus/minus 10.8V")]
		Bipolar10V8 = 6, // 0x6
	
	}
	
	/// <summary>
	///  Used to declare the fir low pass filter bandwidth of the TOA4 - FPGA.
	/// <para>
	///  FIR bandwidth settings for a D/A converter of a TOA4.
	/// </para>
	/// See <see cref="OptionToa4Bandwidth"/> for available values.
	/// </summary>
	[Description("The fir low pass filter bandwidth of the TOA4 - FPGA")]
	[GeneratedCode("RegistersToCsharp.xsl", "37655")]
	public enum OptionToa4Bandwidth : int
	{
		/// <summary>
		/// Bandwidth100k Hz.
		/// <para>
		/// bandwidth 100kHz.
		/// </para>
		/// </summary>
		[Description("bandwidth 100kHz")]
		Bandwidth100kHz = 0, // 0x0
	
		/// <summary>
		/// Bandwidth50k Hz.
		/// <para>
		/// bandwidth 50kHz.
		/// </para>
		/// </summary>
		[Description("bandwidth 50kHz")]
		Bandwidth50kHz = 1, // 0x1
	
		/// <summary>
		/// Bandwidth20k Hz.
		/// <para>
		/// bandwidth 20kHz.
		/// </para>
		/// </summary>
		[Description("bandwidth 20kHz")]
		Bandwidth20kHz = 2, // 0x2
	
		/// <summary>
		/// Bandwidth10k Hz.
		/// <para>
		/// bandwidth 10kHz.
		/// </para>
		/// </summary>
		[Description("bandwidth 10kHz")]
		Bandwidth10kHz = 3, // 0x3
	
		/// <summary>
		/// Bandwidth5k Hz.
		/// <para>
		/// bandwidth 5kHz.
		/// </para>
		/// </summary>
		[Description("bandwidth 5kHz")]
		Bandwidth5kHz = 4, // 0x4
	
		/// <summary>
		/// Bandwidth2k Hz.
		/// <para>
		/// Bandwidth 2kHz.
		/// </para>
		/// </summary>
		[Description("bandwidth 2kHz")]
		Bandwidth2kHz = 5, // 0x5
	
		/// <summary>
		/// Bandwidth1k Hz.
		/// <para>
		/// bandwidth 1kHz.
		/// </para>
		/// </summary>
		[Description("bandwidth 1kHz")]
		Bandwidth1kHz = 6, // 0x6
	
		/// <summary>
		/// Bandwidth500 Hz.
		/// <para>
		/// bandwidth 500Hz.
		/// </para>
		/// </summary>
		[Description("bandwidth 500Hz")]
		Bandwidth500Hz = 7, // 0x7
	
	}
	
	/// <summary>
	///  Declares the input voltage range of a TOA4 channel.
	/// <para>
	///  RANGE settings for an A/D converter of a TOA4.
	/// </para>
	/// See <see cref="OptionToa4Range"/> for available values.
	/// </summary>
	[Description("The input voltage range of a TOA4 channel")]
	[GeneratedCode("RegistersToCsharp.xsl", "37655")]
	public enum OptionToa4Range : int
	{
		/// <summary>
		/// Bipolar 10V.
		/// <para>
		/// Bipolar10V Range plus/minus 10V, Analog cut-off at 22 kHz.
		/// </para>
		/// </summary>
		[Description("range plus/minus 10V, Analog cut-off at 22 kHz")]
		Bipolar10V = 0, // 0x0
	
		/// <summary>
		/// Bipolar 5V.
		/// <para>
		/// Bipolar5V Range plus/minus 5V, Analog cut-off at 13.6 kHz.
		/// </para>
		/// </summary>
		[Description("range plus/minus 5V, Analog cut-off at 13.6 kHz")]
		Bipolar5V = 1, // 0x1
	
		/// <summary>
		/// Bipolar 2 V5.
		/// <para>
		/// Bipolar2V5 Range plus/minus 2.5V, Analog cut-off at 11.4 kHz.
		/// </para>
		/// </summary>
		[Description("range plus/minus 2.5V, Analog cut-off at 11.4 kHz")]
		Bipolar2V5 = 2, // 0x2
	
	}

	/// <summary>
	/// Homing state.
	/// <para>
	/// see <see cref="HomingState" />.
	/// </para>
	/// </summary>
	[Description("State of the homing unit")]
	[GeneratedCode("RegistersToCsharp.xsl", "37655")]
	public enum HomingState : int
	{
		/// <summary>
		/// Idle.
		/// <para>no homing active or homingDone</para>
		/// </summary>
		[Description("Idle")]
		Idle = 0, // 0x0
	
		/// <summary>
		/// FirstSearchPrepare1.
		/// <para>enable standard oop and set mode</para>
		/// </summary>
		[Description("First search")]
		FirstSearchPrepare1 = 1, // 0x1
	
		/// <summary>
		/// FirstSearchPrepare2.
		/// <para>wait for encoder configuration done</para>
		/// </summary>
		[Description("First search")]
		FirstSearchPrepare2 = 2, // 0x2
	
		/// <summary>
		/// FirstSearch.
		/// <para>wait for trigger, controls masterOffset</para>
		/// </summary>
		[Description("First search")]
		FirstSearch = 3, // 0x3
	
		/// <summary>
		/// RelocationMove.
		/// <para>wait for move done (only needed if a moveDistance is given)</para>
		/// </summary>
		[Description("Relocation move")]
		RelocationMove = 5, // 0x5
	
		/// <summary>
		/// SecondSearchPrepare1.
		/// <para>prepare the second search</para>
		/// </summary>
		[Description("Second search")]
		SecondSearchPrepare1 = 10, // 0xA
	
		/// <summary>
		/// SecondSearchPrepare2.
		/// <para>trigger second search</para>
		/// </summary>
		[Description("Second search")]
		SecondSearchPrepare2 = 11, // 0xB
	
		/// <summary>
		/// SecondSearch.
		/// <para>wait for second trigger, controls masterOffset</para>
		/// </summary>
		[Description("Second search")]
		SecondSearch = 14, // 0xE
	
		/// <summary>
		/// MoveToHome.
		/// <para>wait for move done (only used in second methode)</para>
		/// </summary>
		[Description("Move to home")]
		MoveToHome = 16, // 0x10
	
		/// <summary>
		/// SetPosition.
		/// <para>trigger final setPosition</para>
		/// </summary>
		[Description("Set position")]
		SetPosition = 18, // 0x12
	
		/// <summary>
		/// WaitForHomingDone.
		/// <para>wait for oopMoveUnit (oop) to acknowledge homingDone</para>
		/// </summary>
		[Description("Wait for homing done")]
		WaitForHomingDone = 19, // 0x13
	
		/// <summary>
		/// HomingDone.
		/// <para>homed successfully</para>
		/// </summary>
		[Description("Homing finished")]
		HomingDone = 20, // 0x14
	
		/// <summary>
		/// GantryMove1ToZero.
		/// <para>second axis gantries,move second gantry axis to zero</para>
		/// </summary>
		[Description("Gantry: Move axis 1 to zero")]
		GantryMove1ToZero = 21, // 0x15
	
		/// <summary>
		/// ErrorUnknownParameter.
		/// <para>unknown homingMethod is selected (i.e. illegal setting)</para>
		/// </summary>
		[Description("")]
		ErrorUnknownParameter = 30, // 0x1E
	
		/// <summary>
		/// ErrorInitiallyNotReadyForMovement.
		/// <para>to start homing axes motion is not possible (not inReference, emstop not closed,...)</para>
		/// </summary>
		[Description("")]
		ErrorInitiallyNotReadyForMovement = 31, // 0x1F
	
		/// <summary>
		/// ErrorFirstSearchEarlyTrigger.
		/// <para>we have an early trigger (meaning trigger on standing still axes), home is not defined well</para>
		/// </summary>
		[Description("")]
		ErrorFirstSearchEarlyTrigger = 32, // 0x20
	
		/// <summary>
		/// ErrorFirstSearchMotionError.
		/// <para>motionError occurred during first search</para>
		/// </summary>
		[Description("")]
		ErrorFirstSearchMotionError = 33, // 0x21
	
		/// <summary>
		/// ErrorRelocationMoveMotionError.
		/// <para>motionError occured during relocation move</para>
		/// </summary>
		[Description("")]
		ErrorRelocationMoveMotionError = 34, // 0x22
	
		/// <summary>
		/// ErrorSecondSearchEarlyTrigger.
		/// <para>we have an early trigger (meaning trigger on standing still axes), home is not defined well</para>
		/// </summary>
		[Description("")]
		ErrorSecondSearchEarlyTrigger = 35, // 0x23
	
		/// <summary>
		/// ErrorSecondSearchTriggerNotFound.
		/// <para>did not find the trigger</para>
		/// </summary>
		[Description("Did not find the trigger within the maximum distance")]
		ErrorSecondSearchTriggerNotFound = 36, // 0x24
	
		/// <summary>
		/// ErrorSecondSearchMotionError.
		/// <para>motionError occured during second search</para>
		/// </summary>
		[Description("")]
		ErrorSecondSearchMotionError = 37, // 0x25
	
		/// <summary>
		/// ErrorMoveHomeMotionError.
		/// <para>motionError occured during moving to home</para>
		/// </summary>
		[Description("")]
		ErrorMoveHomeMotionError = 38, // 0x26
	
		/// <summary>
		/// ErrorFirstSearchTriggerNotFound.
		/// <para>did not find the trigger during the first search</para>
		/// </summary>
		[Description("Did not find the trigger within the maximum distance")]
		ErrorFirstSearchTriggerNotFound = 39, // 0x27
	}
	
	/// <summary>
	///  Homing method.
	/// <para>
	///  Determines which method and data source shall be used for homing.
	/// </para>
	/// See <see cref="HomingMethod"/> for available values.
	/// </summary>
	[Description("Select the homing method")]
	[GeneratedCode("RegistersToCsharp.xsl", "37655")]
	[TypeConverter(typeof(Melbenex.ComponentModel.EnhancedEnumConverter<HomingMethod>))]
	public enum HomingMethod : int
	{
		/// <summary>
		/// None.
		/// <para>
		/// Disable automatic referencing.
		/// </para>
		/// </summary>
		[Description("Homing is disabled")]
		None = 0, // 0x0
	
		/// <summary>
		/// Immediate.
		/// <para>
		/// Indicate the axis as referenced.
		/// aka reference as is
		/// </para>
		/// </summary>
		[Description("Set reference Done without any action")]
		Immediate = 1, // 0x1
	
		/// <summary>
		/// AtPosition.
		/// <para>
		/// Only set master position to reference position. Don't move the axis.
		/// </para>
		/// </summary>
		[Description("Do setPosition at actual position")]
		AtPosition = 2, // 0x2
	
		/// <summary>
		/// Standard.
		/// <para>
		/// Move the axis to the trigger source.
		/// </para>
		/// </summary>
		[Description("Standard homing with two search phases")]
		Standard = 3, // 0x3
	
		/// <summary>
		/// Encoder0 offset encoder.
		/// <para>
		/// Take homing offset from nameplate on the axis encoder. Set position to the beginning of the next encoder period.
		/// </para>
		/// </summary>
		[Description("Get homing position from encoder 0 nameplate")]
		AbsoluteEncoder0OffsetEncoder = 10, // 0xA

		/// <summary>
		/// Encoder0.
		/// <para>
		/// This method is obsolete since driver firmware 3.3.0.
		/// 
		/// Use the AbsoluteEncoder0OffsetEncoder value.
		/// </para>
		/// </summary>
		[Description("Get homing position from absolute encoder 0 zero")]
		[Browsable(false)]
		[System.Obsolete("Use the AbsoluteEncoder0OffsetEncoder value.")]
		[EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		AbsoluteEncoder0 = 10, // 0xA
	
		/// <summary>
		/// Encoder1 offset encoder.
		/// <para>
		/// Take homing offset from nameplate on the axis encoder. Set position to the beginning of the next encoder period.
		/// </para>
		/// </summary>
		[Description("Get homing position from encoder 1 nameplate")]
		AbsoluteEncoder1OffsetEncoder = 11, // 0xB
	
		/// <summary>
		/// Encoder1.
		/// <para>
		/// This method is obsolete since driver firmware 3.3.0.
		/// 
		/// Use the AbsoluteEncoder1OffsetEncoder value.
		/// </para>
		/// </summary>
		[Description("Get homing position from absolute encoder 1 zero")]
		[Browsable(false)]
		[System.Obsolete("Use the AbsoluteEncoder1OffsetEncoder value.")]
		[EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		AbsoluteEncoder1 = 11, // 0xB
	
		/// <summary>
		/// Encoder0 offset drive.
		/// <para>
		/// Take homing offset from drive persistency data. Set position to the beginning of the next encoder period.
		/// </para>
		/// </summary>
		[Description("Get homing position from drive persistency data based on encoder 0")]
		AbsoluteEncoder0OffsetDrive = 12, // 0xC
	
		/// <summary>
		/// Encoder1 offset drive.
		/// <para>
		/// Take homing offset from drive persistency data. Set position to the beginning of the next encoder period.
		/// </para>
		/// </summary>
		[Description("Get homing position from drive persistency data based on encoder 1")]
		AbsoluteEncoder1OffsetDrive = 13, // 0xD
	
	}

	/// <summary>
	///  Select the device that is used as digital input source.
	/// </summary>
	/// <remarks>
	///  see <see cref="HomingEventSource" />.
	/// </remarks>
	[Description("Select the device that is used as digital input source")]
	[GeneratedCode("RegistersToCsharp.xsl", "37655")]
	public enum HomingEventSource : int
	{
		/// <summary>
		/// Skip.
		/// <para>no homing trigger input</para>
		/// </summary>
		[Description("No input")]
		Skip = 0, // 0x0
	
		/// <summary>
		/// Digital input1.
		/// <para>dinAux0</para>
		/// </summary>
		[Description("The 24V digital input 1")]
		DigIn1 = 2, // 0x2
	
		/// <summary>
		/// Digital input2.
		/// <para>dinAux1</para>
		/// </summary>
		[Description("The 24V digital input 2")]
		DigIn2 = 3, // 0x3
	
		/// <summary>
		/// digital input3.
		/// <para>dinAux2</para>
		/// </summary>
		[Description("The 24V digital input 3")]
		DigIn3 = 4, // 0x4
	
		/// <summary>
		/// Digital input4.
		/// <para>dinAux3</para>
		/// </summary>
		[Description("The 24V digital input 4")]
		DigIn4 = 5, // 0x5
	
		/// <summary>
		/// Digital input5.
		/// <para>dinAux4</para>
		/// </summary>
		[Description("The 24V digital input 5")]
		DigIn5 = 6, // 0x6
	
		/// <summary>
		/// DigitalInput6.
		/// <para>dinAux5</para>
		/// </summary>
		[Description("The 24V digital input 6")]
		DigIn6 = 7, // 0x7
	
		/// <summary>
		/// Standard encoder index.
		/// <para>standard encoder</para>
		/// </summary>
		[Description("The standard encoder index of this axis")]
		EncoderIndex = 15, // 0xF

		/// <summary>
		/// Standard encoderIo0.
		/// <para>standard encoder</para>
		/// </summary>
		[Description("The standard encoder EncIn0 of this axis")]
		EncoderEncIn0 = 16, // 0x10
	
		/// <summary>
		/// Standard encoderIo1.
		/// <para>standard encoder</para>
		/// </summary>
		[Description("The standard encoder EncIn1 of this axis")]
		EncoderEncIn1 = 17, // 0x11

		/// <summary>
		/// Standard encoderIo2.
		/// <para>standard encoder</para>
		/// </summary>
		[Description("The standard encoder EncIn2 of this axis")]
		EncoderEncIn2 = 18, // 0x12

		/// <summary>
		/// Standard encoderIo3.
		/// <para>standard encoder</para>
		/// </summary>
		[Description("The standard encoder EncIn3 of this axis")]
		EncoderEncIn3 = 19, // 0x13

		/// <summary>
		/// Optional encoder index.
		/// <para>optional encoder</para>
		/// </summary>
		[Description("The option encoder index of this axis")]
		EncoderOptionIndex = 25, // 0x19

		/// <summary>
		/// Optional encoderIo0.
		/// <para>optional encoder</para>
		/// </summary>
		[Description("The option encoder EncIn0 of this axis")]
		EncoderOptionEncIn0 = 26, // 0x1A

		/// <summary>
		/// Optional encoderIo1.
		/// <para>optional encoder</para>
		/// </summary>
		[Description("The option encoder EncIn1 of this axis")]
		EncoderOptionEncIn1 = 27, // 0x1B

		/// <summary>
		/// Optional encoderIo2.
		/// <para>optional encoder</para>
		/// </summary>
		[Description("The option encoder EncIn2 of this axis")]
		EncoderOptionEncIn2 = 28, // 0x1C

		/// <summary>
		/// Optional encoderIo3.
		/// <para>optional encoder</para>
		/// </summary>
		[Description("The option encoder EncIn3 of this axis")]
		EncoderOptionEncIn3 = 29, // 0x1D

		/// <summary>
		/// Position error.
		/// <para>position error above limit</para>
		/// </summary>
		[Description("Stop searching when the MasterError gets higher than the threshold")]
		PositionError = 35, // 0x23

		/// <summary>
		/// Current.
		/// <para>current out of limits</para>
		/// </summary>
		[Description("Stop searching when the Current (sum of the two position controller branches without feedforward part) gets outside of the threshold")]
		Current = 36, // 0x24
	}

	/// <summary>
	///  Homing commands.
	/// <para>
	///  Select the homing command.
	/// </para>
	/// See <see cref="HomingCommand"/> for available values.
	/// </summary>
	[Description("Homing Commands")]
	[GeneratedCode("RegistersToCsharp.xsl", "37655")]
	public enum HomingCommand : int
	{
		/// <summary>
		/// None.
		/// <para>
		/// No command
		/// </para>
		/// </summary>
		[Description("No command")]
		None = 0, // 0x0
	
		/// <summary>
		/// Start.
		/// <para>
		/// Start the homing sequence
		/// </para>
		/// </summary>
		[Description("Start the homing sequence")]
		Start = 1, // 0x1
	
		/// <summary>
		/// Stop.
		/// <para>
		/// Suspend the homing sequence
		/// </para>
		/// </summary>
		[Description("Stop the homing sequence")]
		Stop = 2, // 0x2
	
		/// <summary>
		/// Invalidate.
		/// <para>
		/// Invalidate the homing.
		/// </para>
		/// </summary>
		[Description("Invalidate the homing")]
		Invalidate = 3, // 0x3
	
		/// <summary>
		/// Save encoder.
		/// <para>
		/// Transfer the homing offset information to a encoder nameplate, the nameplate is selected by the 
		/// </para>
		/// </summary>
		[Description("Save the homing offset into the specified encoder nameplate")]
		SaveEncoder = 4, // 0x4
	
		/// <summary>
		/// Invalidate the homing nameplate of the specified encoder.
		/// <para>
		/// Invalidate the homing nameplate of the specified encoder without invalidating the homing with respect to the drive persistency
		/// </para>
		/// </summary>
		[Description("Invalidate the homing nameplate of the specified encoder")]
		InvalidateEncoder = 5, // 0x5
	
		/// <summary>
		/// Set position.
		/// <para>
		/// Move the absolute position.
		/// </para>
		/// </summary>
		[Description("SetPosition to the ReferencePosition and set HomingDone")]
		SetPosition = 6, // 0x6
	
	}
	
	/// <summary>
	///  Parameter management commands.
	/// <para>
	///  Transfer the current parameter values to the non-volatile memory
	/// </para>
	/// See <see cref="ParameterManagementCommand"/> for available values.
	/// </summary>
	[Description("Parameter management commands")]
	[GeneratedCode("RegistersToCsharp.xsl", "37655")]
	public enum ParameterManagementCommand : int
	{
		/// <summary>
		/// None.
		/// <para>
		/// No command
		/// </para>
		/// </summary>
		[Description("No command")]
		None = 0, // 0x0

		/// <summary>
		/// Save parameters permanently.
		/// <para>
		/// Save the parameter permanently.
		/// </para>
		/// </summary>
		[Description("Save parameters permanently")]
		SaveParametersPermanently = 1, // 0x1
	
		/// <summary>
		/// Load permanent parameters.
		/// <para>
		/// Load the persistent parameters.
		/// </para>
		/// </summary>
		[Description("Reload permanent parameters")]
		LoadPermanentParameters = 2, // 0x2
	
		/// <summary>
		/// Deactivate permanent parameters.
		/// <para>
		/// Deactivate the permanent parameters.
		/// </para>
		/// </summary>
		[Description("Deactivate the persistency")]
		DeactivatePermanentParameters = 3, // 0x3
	
		/// <summary>
		/// Load default parameters.
		/// <para>
		/// Reload default parameters without writing any memory.
		/// </para>
		/// </summary>
		[Description("restore default parameters without changing the persistency")]
		LoadDefaultParameters = 5, // 0x5
	
	}
	
	/// <summary>
	///  IP settings mode.
	/// <para>
	///  Used to configure the DHCP of TAM.
	/// </para>
	/// See <see cref="IpSetting"/> for available values.
	/// </summary>
	[Description("Configuration of DHCP")]
	[GeneratedCode("RegistersToCsharp.xsl", "37655")]
	public enum IpSetting : int
	{
		/// <summary>
		/// DHCP.
		/// <para>
		/// DHCP enabled.
		/// </para>
		/// </summary>
		[Description("DHCP enabled")]
		DHCP = 0, // 0x0
	
		/// <summary>
		/// IP static.
		/// <para>
		/// Static IP address.
		/// </para>
		/// </summary>
		[Description("Static IP address")]
		Static = 1, // 0x1
	
	}
	
	/// <summary>
	///  LED colors.
	/// <para>
	///  The colors an LED can show.
	/// </para>
	/// See <see cref="LedColor"/> for available values.
	/// </summary>
	[Description("LED colors.")]
	[GeneratedCode("RegistersToCsharp.xsl", "37655")]
	public enum LedColor : int
	{
		/// <summary>
		/// Off.
		/// <para>
		/// The LED is not lighted.
		/// </para>
		/// </summary>
		[Description("Not lighted")]
		Off = 0, // 0x0
	
		/// <summary>
		/// Green.
		/// <para>
		/// The LED is green.
		/// </para>
		/// </summary>
		[Description("Green")]
		Green = 1, // 0x1
	
		/// <summary>
		/// Red.
		/// <para>
		/// The LED is red.
		/// </para>
		/// </summary>
		[Description("Red")]
		Red = 2, // 0x2
	
		/// <summary>
		/// Red and green.
		/// <para>
		/// The LED is red and green.
		/// </para>
		/// </summary>
		[Description("Red and Green")]
		RedGreen = 3, // 0x3
	
	}
	
	/// <summary>
	///  The specific trigger source.
	/// <para>
	///  Determines the trigger source of the specific position latch event.
	/// </para>
	/// See <see cref="PositionLatchSource"/> for available values.
	/// </summary>
	[Description("Source of the trigger of the position latch feature")]
	[GeneratedCode("RegistersToCsharp.xsl", "37655")]
	public enum PositionLatchSource : int
	{
		/// <summary>
		/// Index.
		/// <para>
		/// This axis' encoderIndex.
		/// </para>
		/// </summary>
		[Description("Latch input is the encoderIndex")]
		Index = 0, // 0x0
	
		/// <summary>
		/// Enc In 0.
		/// <para>
		/// The encoderIo0 of the encoder on this axis.
		/// </para>
		/// </summary>
		[Description("Latch input is the encoder I/O 0")]
		EncIn0 = 2, // 0x2
	
		/// <summary>
		/// Enc In 1.
		/// <para>
		/// The encoderIo1 of the encoder on this axis.
		/// </para>
		/// </summary>
		[Description("Latch input is the encoder I/O 1")]
		EncIn1 = 3, // 0x3
	
		/// <summary>
		/// Enc In 2.
		/// <para>
		/// The encoderIo2 of the encoder on this axis.
		/// </para>
		/// </summary>
		[Description("Latch input is the encoder I/O 2")]
		EncIn2 = 4, // 0x4
	
		/// <summary>
		/// Enc In 3.
		/// <para>
		/// The encoderIo3 of the encoder on this axis.
		/// </para>
		/// </summary>
		[Description("Latch input is the encoder I/O 3")]
		EncIn3 = 5, // 0x5
	
		/// <summary>
		/// Global standard.
		/// <para>
		/// The global PositionLatchGlobal trigger input.
		/// </para>
		/// </summary>
		[Description("Latch input is the global trigger of this axis")]
		GlobalStandard = 10, // 0xA
	
		/// <summary>
		/// Global option.
		/// <para>
		/// The global PositionLatchGlobal trigger input option.
		/// </para>
		/// </summary>
		[Description("Latch input is the global trigger of this axis")]
		GlobalOption = 11, // 0xB
	
		/// <summary>
		/// Global standard other axis.
		/// <para>
		/// The global PositionLatchGlobal trigger input of the other axis.
		/// </para>
		/// </summary>
		[Description("Latch input is the global trigger of the other axis")]
		GlobalStandardOtherAxis = 12, // 0xC
	
		/// <summary>
		/// Global option other axis.
		/// <para>
		/// The global PositionLatchGlobal trigger input of the other axis.
		/// </para>
		/// </summary>
		[Description("Latch input is the global trigger of the other axis")]
		GlobalOptionOtherAxis = 13, // 0xD
	
		/// <summary>
		/// Axis 0 AuxIn 1.
		/// <para>
		/// Specifies trigger source on DinAux1 on axis 0 platform.
		/// </para>
		/// </summary>
		[Description("Latch input is the (fast) digital input 1 of axis 0")]
		Axis0AuxIn1 = 14, // 0xE
	
		/// <summary>
		/// DinAux1.
		/// <para>
		/// Specifies trigger source on DinAux1.
		/// </para>
		/// </summary>
		[Description("Latch input is the digital input 1")]
		DigIn1 = 20, // 0x14
	
		/// <summary>
		/// DinAux2.
		/// <para>
		/// Specifies trigger source on DinAux2.
		/// </para>
		/// </summary>
		[Description("Latch input is the digital input 2")]
		DigIn2 = 21, // 0x15
	
		/// <summary>
		/// DinAux3.
		/// <para>
		/// Specifies trigger source on DinAux3.
		/// </para>
		/// </summary>
		[Description("Latch input is the digital input 3")]
		DigIn3 = 22, // 0x16
	
		/// <summary>
		/// DinAux4.
		/// <para>
		/// Specifies trigger source on DinAux4.
		/// </para>
		/// </summary>
		[Description("Latch input is the digital input 4 ")]
		DigIn4 = 23, // 0x17
	
		/// <summary>
		/// DinAux5.
		/// <para>
		/// Specifies trigger source on DinAux5.
		/// </para>
		/// </summary>
		[Description("Latch input is the digital input 5")]
		DigIn5 = 24, // 0x18
	
		/// <summary>
		/// DinAux6.
		/// <para>
		/// Specifies trigger source on DinAux6.
		/// </para>
		/// </summary>
		[Description("Latch input is the digital input 6")]
		DigIn6 = 25, // 0x19

		/// <summary>
		/// Position error.
		/// <para>
		/// Position error is above limit.
		/// </para>
		/// </summary>
		[Description("Latch this unit, if the position error (MasterError) gets outside of the threshold")]
		PositionError = 30, // 0x1E

		/// <summary>
		/// Current.
		/// <para>
		/// Current is out of limits.
		/// </para>
		/// </summary>
		[Description("Latch this unit, if the current (sum of the two position controller branches without feedforward part) gets outside of the threshold")]
		Current = 31, // 0x1F
	}
	
	/// <summary>
	///  Path planner mode.
	/// <para>
	///  Selects the algorithm of the path planner.
	/// </para>
	/// See <see cref="PathPlannerMode"/> for available values.
	/// </summary>
	[Description("Path planner mode")]
	[GeneratedCode("RegistersToCsharp.xsl", "37655")]
	public enum PathPlannerMode : int
	{
		/// <summary>
		/// Standard.
		/// <para>
		/// Standard mode.
		/// </para>
		/// </summary>
		[Description("Standard mode")]
		Standard = 0, // 0x0
	
		/// <summary>
		/// Legacy.
		/// <para>
		/// Legacy.
		/// </para>
		/// </summary>
		[Description("Legacy")]
		Legacy = 1, // 0x1
	
		/// <summary>
		/// Transformation.
		/// <para>
		/// Transformation mode
		/// </para>
		/// </summary>
		[Description("Transformation mode, see AN113")]
		Transformation = 2, // 0x2
	
	}
	
	/// <summary>
	///  Master encoder.
	/// <para>
	///  Determines the source of the master position.
	/// </para>
	/// See <see cref="MasterEncoder"/> for available values.
	/// </summary>
	[Description("The position entry to be used by the master")]
	[GeneratedCode("RegistersToCsharp.xsl", "37655")]
	public enum MasterEncoder : int
	{
		/// <summary>
		/// Encoder 0.
		/// <para>
		/// Selects Encoder0 as masterPosition.
		/// </para>
		/// </summary>
		[Description("Encoder 0")]
		Encoder0 = 0, // 0x0
	
		/// <summary>
		/// Encoder 1.
		/// <para>
		/// Selects Encoder1 as masterPosition which is the commutation encoder.
		/// </para>
		/// </summary>
		[Description("Encoder 1")]
		Encoder1 = 1, // 0x1
	
		/// <summary>
		/// Ignore.
		/// <para>
		/// Ignores the selected encoder.
		/// </para>
		/// </summary>
		[Description("Coordinate transformation")]
		Ignore = 2, // 0x2
	
		/// <summary>
		/// Coordinate transformation.
		/// <para>
		/// Use coordinate transformation mode, see AN113.
		/// </para>
		/// </summary>
		[Description("Coordinate transformation")]
		Transformation = 3, // 0x3
	
	}
	
	/// <summary>
	///  Master state.
	/// <para>
	///  The states of the master axis state machine.
	/// </para>
	/// See <see cref="MasterState"/> for available values.
	/// </summary>
	[Description("The master axis statemachine")]
	[GeneratedCode("RegistersToCsharp.xsl", "37655")]
	public enum MasterState : int
	{
		/// <summary>
		/// Init.
		/// </summary>
		[Description("Init")]
		Init = 0, // 0x0
	
		/// <summary>
		/// Idle.
		/// </summary>
		[Description("Idle")]
		Idle = 5, // 0x5
	
		/// <summary>
		/// Force phasing.
		/// </summary>
		[Description("ForcePhasing")]
		ForcePhasing = 6, // 0x6
	
		/// <summary>
		/// Standard event.
		/// </summary>
		[Description("StandardEvent")]
		StandardEvent = 7, // 0x7
	
		/// <summary>
		/// Gantry disabled.
		/// </summary>
		[Description("GantryDisabled")]
		GantryDisabled = 20, // 0x14
	
		/// <summary>
		/// Gantry event.
		/// </summary>
		[Description("GantryEvent")]
		GantryEvent = 21, // 0x15
	
		/// <summary>
		/// Gantry check phasing 0.
		/// </summary>
		[Description("GantryCheckPhasing0")]
		GantryCheckPhasing0 = 26, // 0x1A
	
		/// <summary>
		/// Gantry check phasing 1.
		/// </summary>
		[Description("GantryCheckPhasing1")]
		GantryCheckPhasing1 = 27, // 0x1B
	
		/// <summary>
		/// Gantry force phasing 0.
		/// </summary>
		[Description("GantryForcePhasing0")]
		GantryForcePhasing0 = 28, // 0x1C
	
		/// <summary>
		/// Gantry phasing 0 prepare.
		/// </summary>
		[Description("GantryPhasing0Prepare")]
		GantryPhasing0Prepare = 29, // 0x1D
	
		/// <summary>
		/// Gantry phasing 0.
		/// </summary>
		[Description("GantryPhasing0")]
		GantryPhasing0 = 30, // 0x1E
	
		/// <summary>
		/// Gantry phasing 0 end.
		/// </summary>
		[Description("GantryPhasing0End")]
		GantryPhasing0End = 31, // 0x1F
	
		/// <summary>
		/// Gantry force phasing 1.
		/// </summary>
		[Description("GantryForcePhasing1")]
		GantryForcePhasing1 = 35, // 0x23
	
		/// <summary>
		/// Gantry phasing 1 prepare.
		/// </summary>
		[Description("GantryPhasing1Prepare")]
		GantryPhasing1Prepare = 36, // 0x24
	
		/// <summary>
		/// Gantry phasing 1.
		/// </summary>
		[Description("GantryPhasing1")]
		GantryPhasing1 = 37, // 0x25
	
		/// <summary>
		/// Gantry phasing 1 end.
		/// </summary>
		[Description("GantryPhasing1End")]
		GantryPhasing1End = 38, // 0x26
	
		/// <summary>
		/// Gantry parallel phasing.
		/// <para>
		/// Gantry parallel angle search phasing ongoing.
		/// </para>
		/// </summary>
		[Description("Gantry parallel angleSearch phasing ongoing")]
		GantryPhasingP = 42, // 0x2A
	
		/// <summary>
		/// Gantry enable prepare A.
		/// </summary>
		[Description("GantryEnablePrepareA")]
		GantryEnablePrepareA = 45, // 0x2D
	
		/// <summary>
		/// Gantry enable prepare B.
		/// </summary>
		[Description("GantryEnablePrepareB")]
		GantryEnablePrepareB = 46, // 0x2E
	
		/// <summary>
		/// Gantry enable prepare C.
		/// </summary>
		[Description("GantryEnablePrepareC")]
		GantryEnablePrepareC = 47, // 0x2F
	
		/// <summary>
		/// Gantry enabled.
		/// </summary>
		[Description("")]
		GantryEnabled = 50, // 0x32
	
		/// <summary>
		/// Gantry enabled event.
		/// </summary>
		[Description("")]
		GantryEnabledEvent = 51, // 0x33
	
		/// <summary>
		/// Gantry disable A.
		/// </summary>
		[Description("")]
		GantryDisableA = 52, // 0x34
	
		/// <summary>
		/// Gantry disable B.
		/// </summary>
		[Description("")]
		GantryDisableB = 53, // 0x35
	
		/// <summary>
		/// Gantry disable C.
		/// </summary>
		[Description("")]
		GantryDisableC = 54, // 0x36
	
	}
	
	/// <summary>
	///  Motor temperature sensor.
	/// <para>
	///  Determines the type of motor temperature sensor.
	/// </para>
	/// See <see cref="MotorTemperatureSensorType"/> for available values.
	/// </summary>
	[Description("Type of the motor temperature sensor")]
	[GeneratedCode("RegistersToCsharp.xsl", "37655")]
	public enum MotorTemperatureSensorType : int
	{
		/// <summary>
		/// None.
		/// <para>
		/// Monitoring of motor temperature sensor is disabled.
		/// </para>
		/// </summary>
		[Description("None")]
		None = 0, // 0x0
	
		/// <summary>
		/// KTY84.
		/// <para>
		/// The measurement velocity temperature sensor KTY84 is connected to motor phases C and B.
		/// </para>
		/// </summary>
		[Description("KTY84")]
		KTY84 = 1, // 0x1
	
		/// <summary>
		/// PT1000.
		/// <para>
		/// The measurement velocity temperature sensor PT1000 is connected to motor phases ground and A.
		/// </para>
		/// </summary>
		[Description("PT1000")]
		PT1000 = 2, // 0x2
	
		/// <summary>
		/// PT100.
		/// <para>
		/// The measurement velocity temperature sensor PT100 (2-wire configuration) is connected to motor phases ground and C.
		/// </para>
		/// </summary>
		[Description("PT100")]
		PT100 = 3, // 0x3
	
		/// <summary>
		/// KTY83.
		/// <para>
		/// The measurement velocity temperature sensor KTY83 is connected to motor phases C and B.
		/// </para>
		/// </summary>
		[Description("KTY83")]
		KTY83 = 4, // 0x4
	
	}
	
	/// <summary>
	///  Logic combination of limit switches.
	/// <para>
	///  Specifies how the axis controller shall combine the two digital input channels A and B.
	/// </para>
	/// See <see cref="LimitSwitchSelector"/> for available values.
	/// </summary>
	[Description("Specifies the logic combination for the limit switches")]
	[GeneratedCode("RegistersToCsharp.xsl", "37655")]
	[TypeConverter(typeof(Melbenex.ComponentModel.EnhancedEnumConverter<LimitSwitchSelector>))]
	public enum LimitSwitchSelector : int
	{
		/// <summary>
		/// None.
		/// <para>
		/// Unused for simulation compatibility
		/// </para>
		/// </summary>
		[Description("Unused value supporting simulation")]
		[Browsable(false)]
		None = 0, // 0x0

		/// <summary>
		/// A.
		/// <para>
		/// Digital Input from channel A.
		/// </para>
		/// </summary>
		[Description("A")]
		A = 1, // 0x1
	
		/// <summary>
		/// Not A.
		/// <para>
		/// Digital inverted input from channel A.
		/// </para>
		/// </summary>
		[Description("Inverted A")]
		notA = 2, // 0x2

		/// <summary>
		/// Not A.
		/// <para>
		/// This definition is obsolete since driver firmware 3.15.7.
		/// 
		/// Use the notA value.
		/// 
		/// Renamed for naming consistency.
		/// </para>
		/// </summary>
		[Description("Inverted A")]
		[Browsable(false)]
		[System.Obsolete("Use notA instead.")]
		[EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		NotA = 2, // 0x2

		/// <summary>
		/// B.
		/// <para>
		/// Digital Input from channel B.
		/// </para>
		/// </summary>
		[Description("B")]
		B = 3, // 0x3
	
		/// <summary>
		/// Not B.
		/// <para>
		/// Inverted Digital Input from channel B.
		/// </para>
		/// </summary>
		[Description("InvertedB")]
		notB = 4, // 0x4

		/// <summary>
		/// Not B.
		/// <para>
		/// This definition is obsolete since driver firmware 3.15.7.
		/// 
		/// Use the notB value.
		/// 
		/// Renamed for naming consistency.
		/// </para>
		/// </summary>
		[Description("InvertedB")]
		[Browsable(false)]
		[System.Obsolete("Use notB instead.")]
		[EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		NotB = 4, // 0x4

		/// <summary>
		/// A and B.
		/// <para>
		/// Both inputs are digitally ANDed.
		/// </para>
		/// </summary>
		[Description("digital and of A and B")]
		A_and_B = 5, // 0x5
	
		/// <summary>
		/// A and not B.
		/// <para>
		/// Channel A ANDed with digital inversion of channel B.
		/// </para>
		/// </summary>
		[Description("A and (not B)")]
		A_and_notB = 6, // 0x6
	
		/// <summary>
		/// Not A and not B.
		/// <para>
		/// Digital inversion of both channels ANDed.
		/// </para>
		/// </summary>
		[Description("(not A) and (not B)")]
		notA_and_notB = 7, // 0x7
	
	}
}
