using System.ComponentModel;
using Melbenex.Tama.Registers;
using Melbenex.TriaLink;
using Melbenex.Tam.Registers;


namespace Melbenex.Tama.Rlid17 {
	#pragma warning disable 0649 // field never assigned

	/// <summary>The general physical properties of the motor.</summary>
	public interface GeneralInternalSignalsMonitorsInt {

		/// <summary>Actual temperature controller temperature № C.</summary>
		[TamaRegisterLoad(Offset = 0)]
		int TcMonitor { get; }

		/// <summary>Actual bridge temperature № C.</summary>
		[TamaRegisterLoad(Offset = 4)]
		int BridgeMonitor { get; }

		/// <summary>Actual digital IO temperature № C.</summary>
		[TamaRegisterLoad(Offset = 8)]
		int DigIoMonitor { get; }

		/// <summary>Actual safety monitor module A temperature № C.</summary>
		[TamaRegisterLoad(Offset = 12)]
		int SafetyMonitorA { get; }

		/// <summary>Actual safety monitor module B temperature № C.</summary>
		[TamaRegisterLoad(Offset = 16)]
		int SafetyMonitorB { get; }

		/// <summary>Actual option module A temperature № C.</summary>
		[TamaRegisterLoad(Offset = 20)]
		int OptionModuleA { get; }

		/// <summary>Actual option module B temperature № C.</summary>
		[TamaRegisterLoad(Offset = 24)]
		int OptionModuleB { get; }

		/// <summary>Not used, for future use.</summary>
		[TamaRegisterLoad(Offset = 28)]
		int NotUsed { get; }

	} // GeneralInternalSignalsMonitorsInt


	/// <summary>The general physical properties of the motor.</summary>
	public interface GeneralParameters {

		/// <summary>The actual adjustment value of bridge voltage maximum.</summary>
		[TamaRegisterLoad(Offset = 0)][TamaRegisterStore(Offset = 0)]
		float PowerBridgeVoltageUpperLimit { get; set; }

		/// <summary>The actual adjustment value of bridge voltage minimum.</summary>
		[TamaRegisterLoad(Offset = 4)][TamaRegisterStore(Offset = 4)]
		float PowerBridgeVoltageLowerLimit { get; set; }

		/// <summary>The startup mode dependent of Tama used.</summary>
		[TamaRegisterLoad(Offset = 8)]
		bool StartupAsynchronousTama { get; }

		/// <summary>The startup mode dependent of Tama used.</summary>
		[TamaRegisterLoad(Offset = 12)]
		bool StartupIsochronousTama { get; }

		/// <summary>The startup mode works independent of existing bus.</summary>
		[TamaRegisterLoad(Offset = 16)]
		bool StartupNoLink { get; }

		/// <summary>The address based on dip-switches if one.</summary>
		[TamaRegisterLoad(Offset = 20)]
		bool StartupManualAddress { get; }

		/// <summary>The address based on programmed stand-alone address.</summary>
		[TamaRegisterLoad(Offset = 24)]
		uint StartupAddress { get; }

		/// <summary>The adjusted startup group addresses.</summary>
		[TamaRegisterComposite(Offset = 28, ShadowOffset = 28, Length = 3)]
		ITamaReadOnlyArray<int> StartupGroupAddresses { get; }

		/// <summary>The drive name.</summary>
		[TamaRegisterComposite(Offset = 40, ShadowOffset = 40, Length = 4)]
		ITamaReadOnlyArray<int> DriveName { get; }

		/// <summary>Localbus device setting 0.</summary>
		[TamaRegisterComposite(Offset = 56, ShadowOffset = 56)]
		LocalbusAccess Localbus_0 { get; }

		/// <summary>Localbus device setting 1.</summary>
		[TamaRegisterComposite(Offset = 88, ShadowOffset = 88)]
		LocalbusAccess Localbus_1 { get; }

		/// <summary>Localbus device setting 2.</summary>
		[TamaRegisterComposite(Offset = 120, ShadowOffset = 120)]
		LocalbusAccess Localbus_2 { get; }

		/// <summary>Localbus device setting 3.</summary>
		[TamaRegisterComposite(Offset = 152, ShadowOffset = 152)]
		LocalbusAccess Localbus_3 { get; }

		/// <summary>Localbus device setting 4.</summary>
		[TamaRegisterComposite(Offset = 184, ShadowOffset = 184)]
		LocalbusAccess Localbus_4 { get; }

		/// <summary>Localbus device setting 5.</summary>
		[TamaRegisterComposite(Offset = 216, ShadowOffset = 216)]
		LocalbusAccess Localbus_5 { get; }

		/// <summary>Localbus device setting 6.</summary>
		[TamaRegisterComposite(Offset = 248, ShadowOffset = 248)]
		LocalbusAccess Localbus_6 { get; }

		/// <summary>Localbus device setting 7.</summary>
		[TamaRegisterComposite(Offset = 280, ShadowOffset = 280)]
		LocalbusAccess Localbus_7 { get; }

		/// <summary>Controller options setting.</summary>
		[TamaRegisterLoad(Offset = 312)][TamaRegisterStore(Offset = 312)]
		int Options { get; set; }

		/// <summary>The internal power bridge voltage guaranteed maximum.</summary>
		[TamaRegisterLoad(Offset = 316)]
		float PowerBridgeVoltageHardwareLimit { get; }

		/// <summary>The current controller cycle time.</summary>
		[TamaRegisterLoad(Offset = 320)]
		float CycleTimeCurrentController { get; }

		/// <summary>The position controller cycle time.</summary>
		[TamaRegisterLoad(Offset = 324)]
		float CycleTimePositionController { get; }

		/// <summary>The path planner cycle time.</summary>
		[TamaRegisterLoad(Offset = 328)]
		float CycleTimePathPlanner { get; }

		/// <summary>The internal normalized current measurement resolution.</summary>
		[TamaRegisterLoad(Offset = 332)]
		float CurrentMeasurementResolution { get; }

		/// <summary>Pwm timer counts equal 1us.</summary>
		[TamaRegisterLoad(Offset = 336)]
		int PwmTimeResolution { get; }

		/// <summary>Data format padding.  Don't use this member.</summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		[TamaRegisterLoad(Offset = 340)]
		int Pad { get; }

	} // GeneralParameters


	/// <summary>The general purpose signals.</summary>
	public interface GeneralPurposeSignals {

		/// <summary>Render the actual test signal 0.</summary>
		[TamaRegisterLoad(Offset = 0)]
		float TestSignal0 { get; }

		/// <summary>Render the actual test signal 1.</summary>
		[TamaRegisterLoad(Offset = 4)]
		float TestSignal1 { get; }

		/// <summary>Render the actual test signal 2.</summary>
		[TamaRegisterLoad(Offset = 8)]
		float TestSignal2 { get; }

		/// <summary>Render the actual test signal 3.</summary>
		[TamaRegisterLoad(Offset = 12)]
		float TestSignal3 { get; }

		/// <summary>Render the actual test signal 4.</summary>
		[TamaRegisterLoad(Offset = 16)]
		float TestSignal4 { get; }

		/// <summary>Render the actual test signal 5.</summary>
		[TamaRegisterLoad(Offset = 20)]
		float TestSignal5 { get; }

		/// <summary>Render the actual test signal 6.</summary>
		[TamaRegisterLoad(Offset = 24)]
		int TestSignal6 { get; }

		/// <summary>Render the actual test signal 7.</summary>
		[TamaRegisterLoad(Offset = 28)]
		int TestSignal7 { get; }

	} // GeneralPurposeSignals


	/// <summary>The general signals.</summary>
	public interface GeneralSignals {

		/// <summary>The actual state.</summary>
		[TamaRegisterLoad(Offset = 0)]
		DeviceState DriveState { get; }

		/// <summary>The actual error status.</summary>
		[TamaRegisterLoad(Offset = 4)]
		DeviceErrorIdentification DriveError { get; }

		/// <summary>The bridge voltage actual value.</summary>
		[TamaRegisterLoad(Offset = 8)]
		float ActualBridgeVoltage { get; }

		/// <summary>The actual TriaLink Timestamp.</summary>
		[TamaRegisterLoad(Offset = 12)]
		uint TriaLinkTimestamp { get; }

		/// <summary>The actual Tama05 trigger command timestamp.</summary>
		[TamaRegisterLoad(Offset = 16)]
		uint CommandTimestamp { get; }

		/// <summary>The settings of supervision level.</summary>
		[TamaRegisterLoad(Offset = 20)]
		int Supervision { get; }

		/// <summary>The relative time of the cycle compared to max.</summary>
		[TamaRegisterLoad(Offset = 24)]
		float Duration100kHz { get; }

		/// <summary>The minimum relative time of the cycle.</summary>
		[TamaRegisterLoad(Offset = 28)]
		float Duration100kHzMin { get; }

		/// <summary>The maximum relative time of the cycle.</summary>
		[TamaRegisterLoad(Offset = 32)]
		float Duration100kHzMax { get; }

		/// <summary>The relative time of the cycle compared to max.</summary>
		[TamaRegisterLoad(Offset = 36)]
		float Duration10kHz { get; }

		/// <summary>The minimum relative time of the cycle.</summary>
		[TamaRegisterLoad(Offset = 40)]
		float Duration10kHzMin { get; }

		/// <summary>The maximum relative time of the cycle.</summary>
		[TamaRegisterLoad(Offset = 44)]
		float Duration10kHzMax { get; }

		/// <summary>The average exceeds time for asynchronous cycle.</summary>
		[TamaRegisterLoad(Offset = 48)]
		int DurationAsy { get; }

		/// <summary>The actual state of localbus setting execution.</summary>
		[TamaRegisterLoad(Offset = 52)]
		int LocalbusState { get; }

		/// <summary>The LED render state of Tam module.</summary>
		[TamaRegisterLoad(Offset = 56)]
		LedColor LedSystem { get; }

		/// <summary>Counts controller cycles (monitoring).</summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		[TamaRegisterLoad(Offset = 60)]
		int CycleCounter { get; }

		/// <summary>The internal temperatures of the device.</summary>
		[TamaRegisterComposite(Offset = 64, ShadowOffset = 64)]
		GeneralInternalSignals Internals { get; }

	} // GeneralSignals


	/// <summary>Color of LED.</summary>
	public enum LedColor : int {

		/// <summary>LED is off.</summary>
		Off = 0,

		/// <summary>LED is green.</summary>
		Green = 1,

		/// <summary>LED is red.</summary>
		Red = 2,

		/// <summary>Red and green LED mixed.</summary>
		RedGreen = 3

	} // LedColor


	/// <summary>Device selection.</summary>
	public interface LocalbusAccess {

		/// <summary>Code related to device class.</summary>
		[TamaRegisterLoad(Offset = 0)][TamaRegisterStore(Offset = 0)]
		LocalbusDeviceType Device { get; set; }

		/// <summary>The address for code operating on device.</summary>
		[TamaRegisterLoad(Offset = 4)][TamaRegisterStore(Offset = 4)]
		int Address { get; set; }

		/// <summary>The data to be written or read from localbus.</summary>
		[TamaRegisterLoad(Offset = 8)][TamaRegisterStore(Offset = 8)]
		int Data { get; set; }

		/// <summary>Adjusted render type.</summary>
		[TamaRegisterLoad(Offset = 12)][TamaRegisterStore(Offset = 12)]
		UniversalRegisterType FormatType { get; set; }

		/// <summary>ASCII commentary.</summary>
		[TamaRegisterComposite(Offset = 16, ShadowOffset = 16, Length = 4)]
		ITamaArray<int> Comment { get; }

	} // LocalbusAccess


	/// <summary>Define the device class to be accessed through localbus.</summary>
	public enum LocalbusDeviceType : int {

		/// <summary>No operation.</summary>
		NoOperation = 0,

		/// <summary>Current filter, order 4, numerator.</summary>
		CurrentFilter = 33554432,

		/// <summary>Position filter, order 2, denominator.</summary>
		PositionFilter = 50331648,

		/// <summary>Rotatory-, angle-encoder interface.</summary>
		Encoder1 = 67108864,

		/// <summary>Position and speed encoder interface.</summary>
		Encoder2 = 67371008,

		/// <summary>Analog encoder interface.</summary>
		AnalogEncoder = 83886080,

		/// <summary>Physical link layer interface.</summary>
		PhysicalLink = 117440512,

		/// <summary>Serial encoder interface 1.</summary>
		SerialEncoder1 = 201326592,

		/// <summary>Serial encoder interface 2.</summary>
		SerialEncoder2 = 201588736,

		/// <summary>Management device interface.</summary>
		Management = 218103808,

		/// <summary>Power bridge 1.</summary>
		Pwm1 = 251658240,

		/// <summary>Power bridge 2.</summary>
		Pwm2 = 251920384,

		/// <summary>Temperature controllers.</summary>
		MonitorTc = 352321536,

		/// <summary>Power bridge temperature.</summary>
		MonitorBridge = 352583680,

		/// <summary>Digital peripheral input/output temperature.</summary>
		MonitorDigIo = 352845824,

		/// <summary>Input module 0 and allocation channel.</summary>
		MonitorSafetyA = 353107968,

		/// <summary>Input module 1 and allocation channel.</summary>
		MonitorSafetyB = 353370112,

		/// <summary>Localbus option supervision and allocation channel.</summary>
		MonitorOption1 = 353632256,

		/// <summary>Composite operator supervision channel.</summary>
		MonitorOption2 = 353894400

	} // LocalbusDeviceType


	/// <summary>Modulo translation parameter.</summary>
	public interface ModuloTranslation {

		/// <summary>Absolute number of position counts per modulo.</summary>
		[TamaRegisterLoad(Offset = 0)]
		int Counts { get; }

		/// <summary>Modulo translation identification.</summary>
		[TamaRegisterLoad(Offset = 4)]
		int Ident { get; }

	} // ModuloTranslation


	/// <summary>Typedef actual used base parameter layout of current controller module.</summary>
	public enum MotorBaseConfiguration : int {

		/// <summary>no motor for test use.</summary>
		NoMotor = 0,

		/// <summary>Direct current motor.</summary>
		DCMotor = 1,

		/// <summary>Three phase with unknown rotor position.</summary>
		SynchronousACMotor = 2,

		/// <summary>Two phase with unknown rotor position.</summary>
		SynchronousTwoPhaseACMotor = 3,

		/// <summary>Induction motor.</summary>
		AsynchronousACMotor = 4,

		/// <summary>Two phase induction motor.</summary>
		AsynchronousTwoPhaseACMotor = 5

	} // MotorBaseConfiguration


	/// <summary>Typedef actual used motor temperature sensor type.</summary>
	public enum MotorTemperatureSensorType : int {

		/// <summary>None.</summary>
		None = 0,

		/// <summary>Kty84-130.</summary>
		KTY84 = 1,

		/// <summary>PT 1000.</summary>
		PT1000 = 2,

		/// <summary>PT 100.</summary>
		PT100 = 3

	} // MotorTemperatureSensorType


	/// <summary>Origin translation commands.</summary>
	public interface OriginTranslationCommands {

		/// <summary>The position translation value.</summary>
		[TamaRegisterLoad(Offset = 0)][TamaRegisterStore(Offset = 0)]
		double PositionTranslation { get; set; }

		/// <summary>Translate the positions.</summary>
		[TamaRegisterLoad(Offset = 8)]
		bool TranslatePositions { get; }

		/// <summary>Translate the positions in the position controller.</summary>
		[TamaRegisterLoad(Offset = 12)]
		bool TranslatePositionsInPositionController { get; }

	} // OriginTranslationCommands


	/// <summary>Position translation structure.</summary>
	public interface PathInterpolatorOutput {

		/// <summary>Device position float value.</summary>
		[TamaRegisterLoad(Offset = 0)]
		double Position { get; }

		/// <summary>Device position float value.</summary>
		[TamaRegisterLoad(Offset = 8)]
		float PositionFloat { get; }

		/// <summary>Device velocity actual value.</summary>
		[TamaRegisterLoad(Offset = 12)]
		float Velocity { get; }

		/// <summary>Device acceleration actual value.</summary>
		[TamaRegisterLoad(Offset = 16)]
		float Acceleration { get; }

		/// <summary>Data format padding.  Don't use this member.</summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		[TamaRegisterLoad(Offset = 20)]
		int Pad { get; }

	} // PathInterpolatorOutput


	/// <summary>Move the actual motor.</summary>
	public interface PathPlannerCommands {

		/// <summary>Adjust the new profile parameter but inactive up to commit.</summary>
		[TamaRegisterLoad(Offset = 0)][TamaRegisterStore(Offset = 0)]
		bool CommitParameter { get; set; }

		/// <summary>Set state machine to a predefined state.</summary>
		[TamaRegisterLoad(Offset = 4)][TamaRegisterStore(Offset = 4)]
		PathPlannerCommand Command { get; set; }

		/// <summary>Motion command and trigger of state machine to next state.</summary>
		[TamaRegisterLoad(Offset = 8)][TamaRegisterStore(Offset = 8)]
		PathPlannerDirection Direction { get; set; }

		/// <summary>Adjust the target position present reached for ident &gt;= coupled.</summary>
		[TamaRegisterLoad(Offset = 12)][TamaRegisterStore(Offset = 12)]
		PathPlannerExecutionOption ExecutionOption { get; set; }

		/// <summary>Adjust the target position present reached for ident &gt;= coupled.</summary>
		[TamaRegisterLoad(Offset = 16)][TamaRegisterStore(Offset = 16)]
		double Xnew { get; set; }

		/// <summary>Adjust the target position present reached for ident &gt;= coupled.</summary>
		[TamaRegisterLoad(Offset = 24)][TamaRegisterStore(Offset = 24)]
		float Vnew { get; set; }

		/// <summary>Adjust the target position present reached for ident &gt;= coupled.</summary>
		[TamaRegisterLoad(Offset = 28)][TamaRegisterStore(Offset = 28)]
		float Anew { get; set; }

		/// <summary>Adjust the target position present reached for ident &gt;= coupled.</summary>
		[TamaRegisterLoad(Offset = 32)][TamaRegisterStore(Offset = 32)]
		double XnewCoupled { get; set; }

		/// <summary>Adjust the target position present reached for ident &gt;= coupled.</summary>
		[TamaRegisterLoad(Offset = 40)][TamaRegisterStore(Offset = 40)]
		float VnewCoupled { get; set; }

		/// <summary>Adjust the target position present reached for ident &gt;= coupled.</summary>
		[TamaRegisterLoad(Offset = 44)][TamaRegisterStore(Offset = 44)]
		float AnewCoupled { get; set; }

	} // PathPlannerCommands


	/// <summary>Position translation structure.</summary>
	public interface PathPlannerOutput {

		/// <summary>Device position float value.</summary>
		[TamaRegisterLoad(Offset = 0)]
		double Position { get; }

		/// <summary>Device position float value.</summary>
		[TamaRegisterLoad(Offset = 8)]
		float PositionFloat { get; }

		/// <summary>Device velocity actual value.</summary>
		[TamaRegisterLoad(Offset = 12)]
		float Velocity { get; }

		/// <summary>Device acceleration actual value.</summary>
		[TamaRegisterLoad(Offset = 16)]
		float Acceleration { get; }

		/// <summary>Device end position float value.</summary>
		[TamaRegisterLoad(Offset = 20)]
		float EndPositionFloat { get; }

		/// <summary>Device position actual double value.</summary>
		[TamaRegisterLoad(Offset = 24)]
		double EndPosition { get; }

		/// <summary>The timestamp of path point calculation.</summary>
		[TamaRegisterLoad(Offset = 32)]
		uint PathValuesTimestamp { get; }

		/// <summary>Motion profile is reached.</summary>
		[TamaRegisterLoad(Offset = 36)]
		bool Done { get; }

	} // PathPlannerOutput


	/// <summary>Path planner position and velocity switching limits.</summary>
	public interface PathPlannerParameter {

		/// <summary>Minimum modulo position.</summary>
		[TamaRegisterLoad(Offset = 0)][TamaRegisterStore(Offset = 0)]
		double ModuloPositionMinimum { get; set; }

		/// <summary>Maximum modulo position.</summary>
		[TamaRegisterLoad(Offset = 8)][TamaRegisterStore(Offset = 8)]
		double ModuloPositionMaximum { get; set; }

		/// <summary>Maximum velocity.</summary>
		[TamaRegisterLoad(Offset = 16)][TamaRegisterStore(Offset = 16)]
		float VelocityMaximum { get; set; }

		/// <summary>Maximum acceleration for one axis.</summary>
		[TamaRegisterLoad(Offset = 20)][TamaRegisterStore(Offset = 20)]
		float AccelerationMaximum { get; set; }

		/// <summary>Maximum deceleration for one axis.</summary>
		[TamaRegisterLoad(Offset = 24)][TamaRegisterStore(Offset = 24)]
		float DecelerationMaximum { get; set; }

		/// <summary>Maximum deceleration for one axis.</summary>
		[TamaRegisterLoad(Offset = 28)][TamaRegisterStore(Offset = 28)]
		float EmergencyDeceleration { get; set; }

		/// <summary>Maximum jerk for one axis.</summary>
		[TamaRegisterLoad(Offset = 32)][TamaRegisterStore(Offset = 32)]
		float JerkMaximum { get; set; }

		/// <summary>Maximum trans motion factor to velocity limit in dynamic.</summary>
		[TamaRegisterLoad(Offset = 36)][TamaRegisterStore(Offset = 36)]
		float DynamicReductionFactor { get; set; }

	} // PathPlannerParameter


	/// <summary>Output values per phase.</summary>
	public interface PhaseMembers {

		/// <summary>Value at phase.</summary>
		[TamaRegisterLoad(Offset = 0)]
		float U { get; }

		/// <summary>Value at phase.</summary>
		[TamaRegisterLoad(Offset = 4)]
		float V { get; }

		/// <summary>Value at phase.</summary>
		[TamaRegisterLoad(Offset = 8)]
		float W { get; }

		/// <summary>Data format padding.  Don't use this member.</summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		[TamaRegisterLoad(Offset = 12)]
		int Pad { get; }

	} // PhaseMembers


	/// <summary>Command of position controller module.</summary>
	public interface PositionControllerCommands {

		/// <summary>Commit controller parameters.</summary>
		[TamaRegisterLoad(Offset = 0)][TamaRegisterStore(Offset = 0)]
		bool CommitParameter { get; set; }

		/// <summary>Data format padding.  Don't use this member.</summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		[TamaRegisterLoad(Offset = 4)]
		int Pad { get; }

	} // PositionControllerCommands


	/// <summary>Actual and internal controller values.</summary>
	public interface PositionControllerOutput {

		/// <summary>Actual device position for debugging.</summary>
		[TamaRegisterLoad(Offset = 0)]
		double ActualPosition { get; }

		/// <summary>Actual device position for debugging.</summary>
		[TamaRegisterLoad(Offset = 8)]
		float ActualPositionFloat { get; }

		/// <summary>Actual position error for debugging.</summary>
		[TamaRegisterLoad(Offset = 12)]
		float PositionError { get; }

		/// <summary>Output of position controller.</summary>
		[TamaRegisterLoad(Offset = 16)]
		float PositionControlOutput { get; }

		/// <summary>Feed forward output.</summary>
		[TamaRegisterLoad(Offset = 20)]
		float FeedForwardOutput { get; }

		/// <summary>Output of position controller.</summary>
		[TamaRegisterLoad(Offset = 24)]
		float ControllerOutput { get; }

		/// <summary>Output of position controller for the d-component.</summary>
		[TamaRegisterLoad(Offset = 28)]
		float ControlOutputCurrentD { get; }

		/// <summary>Output of position controller for the q-component (without test signal).</summary>
		[TamaRegisterLoad(Offset = 32)]
		float ControlOutputCurrentQWithoutTestSignal { get; }

		/// <summary>Output of position controller for the q-component.</summary>
		[TamaRegisterLoad(Offset = 36)]
		float ControlOutputCurrentQ { get; }

		/// <summary>Rendered position value at measure trigger event before backward extrapolation</summary>
		[TamaRegisterLoad(Offset = 40)]
		double LatchedPosition { get; }

		/// <summary>Rendered position value at measure trigger event before backward extrapolation.</summary>
		[TamaRegisterLoad(Offset = 48)]
		float LatchedPositionFloat { get; }

		/// <summary>Input a positive pulse on active edge to run position align command.</summary>
		[TamaRegisterLoad(Offset = 52)]
		bool Aligned { get; }

		/// <summary>Result value not valid unless aligned.</summary>
		[TamaRegisterLoad(Offset = 56)]
		float AlignAngle { get; }

		/// <summary>The power is applied to the bridge.</summary>
		[TamaRegisterLoad(Offset = 60)]
		bool Enabled { get; }

		/// <summary>A collection of errors of the position controller.</summary>
		[TamaRegisterLoad(Offset = 64)]
		bool Error { get; }

		/// <summary>Data format padding.  Don't use this member.</summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		[TamaRegisterLoad(Offset = 68)]
		int Pad { get; }

	} // PositionControllerOutput


	/// <summary>The parameters of actual present PI position controller with filter.</summary>
	public interface PositionControllerParameter {

		/// <summary>Proportional gain unit (N*m)/m.</summary>
		[TamaRegisterLoad(Offset = 0)][TamaRegisterStore(Offset = 0)]
		float Kr { get; set; }

		/// <summary>Integration time [s].</summary>
		[TamaRegisterLoad(Offset = 4)][TamaRegisterStore(Offset = 4)]
		float Tn { get; set; }

		/// <summary>Derivative action time unit s.</summary>
		[TamaRegisterLoad(Offset = 8)][TamaRegisterStore(Offset = 8)]
		float Tv { get; set; }

		/// <summary>Time constant for lag time in low pass X*T1 [s].</summary>
		[TamaRegisterLoad(Offset = 12)][TamaRegisterStore(Offset = 12)]
		float T1 { get; set; }

		/// <summary>Position error limit.</summary>
		[TamaRegisterLoad(Offset = 16)][TamaRegisterStore(Offset = 16)]
		float PositionErrorLimit { get; set; }

		/// <summary>Scaling of that element: the integration rate limit unit per cycle [quantity unit]</summary>
		[TamaRegisterLoad(Offset = 20)][TamaRegisterStore(Offset = 20)]
		float IntegratorOutputLimit { get; set; }

		/// <summary>Velocity feed forward coefficient [quantity unit]</summary>
		[TamaRegisterLoad(Offset = 24)][TamaRegisterStore(Offset = 24)]
		float Ffx { get; set; }

		/// <summary>Acceleration feed forward coefficient [quantity unit]</summary>
		[TamaRegisterLoad(Offset = 28)][TamaRegisterStore(Offset = 28)]
		float Ffv { get; set; }

		/// <summary>A feedforward acceleration coefficient.</summary>
		[TamaRegisterLoad(Offset = 32)][TamaRegisterStore(Offset = 32)]
		float Ffa { get; set; }

		/// <summary>The controller reference position offset value.</summary>
		[TamaRegisterLoad(Offset = 36)][TamaRegisterStore(Offset = 36)]
		float FfxOffset { get; set; }

		/// <summary>Position controller output limit.</summary>
		[TamaRegisterLoad(Offset = 40)][TamaRegisterStore(Offset = 40)]
		float OutputLimit { get; set; }

		/// <summary>Data format padding.  Don't use this member.</summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		[TamaRegisterLoad(Offset = 44)]
		int Pad { get; }

		/// <summary>The parameters of the first biquad notch filter.</summary>
		[TamaRegisterComposite(Offset = 48, ShadowOffset = 48)]
		BiquadFilter Filters_0 { get; }

		/// <summary>The parameters of the second biquad notch filter.</summary>
		[TamaRegisterComposite(Offset = 72, ShadowOffset = 72)]
		BiquadFilter Filters_1 { get; }

		/// <summary>The parameters of the third biquad notch filter.</summary>
		[TamaRegisterComposite(Offset = 96, ShadowOffset = 96)]
		BiquadFilter Filters_2 { get; }

		/// <summary>The parameters of the fourth biquad notch filter.</summary>
		[TamaRegisterComposite(Offset = 120, ShadowOffset = 120)]
		BiquadFilter Filters_3 { get; }

		/// <summary>The parameters of the fifth biquad notch filter.</summary>
		[TamaRegisterComposite(Offset = 144, ShadowOffset = 144)]
		BiquadFilter Filters_4 { get; }

	} // PositionControllerParameter


	/// <summary>Parameters of TriaLink publication.</summary>
	public interface PublicationParameters {

		/// <summary>Activate or deactivate the assigned publication.</summary>
		[TamaRegisterLoad(Offset = 0)]
		PublicationCommand Activation { get; }

		/// <summary>Identification of publication.</summary>
		[TamaRegisterLoad(Offset = 4)]
		int PublicationId { get; }

		/// <summary>Identification of consumer, publisher for loopback publication.</summary>
		[TamaRegisterLoad(Offset = 8)]
		int PublicationOwner { get; }

		/// <summary>Consumer address of the publication.</summary>
		[TamaRegisterLoad(Offset = 12)]
		int PublicationDestination { get; }

		/// <summary>Device port of the publication destination.</summary>
		[TamaRegisterLoad(Offset = 16)]
		Melbenex.TriaLink.Port PublicationDestinationPort { get; }

		/// <summary>The multiplicity on controller cycle rate.</summary>
		[TamaRegisterLoad(Offset = 20)]
		uint DownsamplingTicks { get; }

		/// <summary>An array of logical register pointers.</summary>
		[TamaRegisterComposite(Offset = 24, ShadowOffset = 24, Length = 5)]
		ITamaReadOnlyArray<int> PRegister { get; }

		/// <summary>The offset in updated payload buffer.</summary>
		[TamaRegisterLoad(Offset = 44)]
		int TriggerSignalOffset { get; }

		/// <summary>Internal data type to test trigger condition.</summary>
		[TamaRegisterLoad(Offset = 48)]
		TriggerDataType TriggerSignalDataType { get; }

		/// <summary>The data type depending threshold to overshoot or epsilon interval.</summary>
		[TamaRegisterLoad(Offset = 52)]
		int TriggerLevelOrEpsilon { get; }

		/// <summary>Publishing messages according to downsampling at communication frequency.</summary>
		[TamaRegisterLoad(Offset = 56)]
		uint HighSpeed { get; }

		/// <summary>Endpoint to be used when InitializePublication command is executed.</summary>
		[TamaRegisterLoad(Offset = 60)]
		bool EndpointOne { get; }

	} // PublicationParameters


	/// <summary>HiperFace translation parameter.</summary>
	public interface RCTtPositionTranslation {

		/// <summary>Absolute number of position counts per modulo.</summary>
		[TamaRegisterLoad(Offset = 0)][TamaRegisterStore(Offset = 0)]
		double F40Translation { get; set; }

		/// <summary>Position translation structure.</summary>
		[TamaRegisterComposite(Offset = 8, ShadowOffset = 8)]
		ModuloTranslation ModuloTranslation { get; }

	} // RCTtPositionTranslation


	/// <summary>Parameters of TriaLink subscriptions.</summary>
	public interface SubscriptionParameters {

		/// <summary>Identification of subscription.</summary>
		[TamaRegisterLoad(Offset = 0)]
		int SubscriptionId { get; }

		/// <summary>Identification of publisher.</summary>
		[TamaRegisterLoad(Offset = 4)]
		int SubscriptionOwner { get; }

		/// <summary>Ticks counter where publication was last applied.</summary>
		[TamaRegisterLoad(Offset = 8)]
		int PRegisterTimestamp { get; }

		/// <summary>An array of logical register pointers.</summary>
		[TamaRegisterComposite(Offset = 12, ShadowOffset = 12, Length = 5)]
		ITamaReadOnlyArray<int> PRegister { get; }

	} // SubscriptionParameters

	#pragma warning restore 0649 // field never assigned
} //namespace Melbenex.Tama.Rlid17
