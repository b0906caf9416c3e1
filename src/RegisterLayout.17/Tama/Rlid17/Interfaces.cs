using System.ComponentModel;
using Melbenex.Tama.Registers;
using Melbenex.TriaLink;
using Melbenex.Tam.Registers;


namespace Melbenex.Tama.Rlid17 {
	#pragma warning disable 0649 // field never assigned

	/// <summary>The general physical properties of the motor.</summary>
	public interface GeneralInternalSignalsMonitorsInt {

		/// <summary>Actual temperature controller temperature № C.</summary>
		int TcMonitor { [TamaRegisterLoad(Offset = 0)] get; }

		/// <summary>Actual bridge temperature № C.</summary>
		int BridgeMonitor { [TamaRegisterLoad(Offset = 4)] get; }

		/// <summary>Actual digital IO temperature № C.</summary>
		int DigIoMonitor { [TamaRegisterLoad(Offset = 8)] get; }

		/// <summary>Actual safety monitor module A temperature № C.</summary>
		int SafetyMonitorA { [TamaRegisterLoad(Offset = 12)] get; }

		/// <summary>Actual safety monitor module B temperature № C.</summary>
		int SafetyMonitorB { [TamaRegisterLoad(Offset = 16)] get; }

		/// <summary>Actual option module A temperature № C.</summary>
		int OptionModuleA { [TamaRegisterLoad(Offset = 20)] get; }

		/// <summary>Actual option module B temperature № C.</summary>
		int OptionModuleB { [TamaRegisterLoad(Offset = 24)] get; }

		/// <summary>Not used, for future use.</summary>
		int NotUsed { [TamaRegisterLoad(Offset = 28)] get; }

	} // GeneralInternalSignalsMonitorsInt


	/// <summary>The general physical properties of the motor.</summary>
	public interface GeneralParameters {

		/// <summary>The actual adjustment value of bridge voltage maximum.</summary>
		float PowerBridgeVoltageUpperLimit { [TamaRegisterLoad(Offset = 0)] get; [TamaRegisterStore(Offset = 0)] set; }

		/// <summary>The actual adjustment value of bridge voltage minimum.</summary>
		float PowerBridgeVoltageLowerLimit { [TamaRegisterLoad(Offset = 4)] get; [TamaRegisterStore(Offset = 4)] set; }

		/// <summary>The startup mode dependent of Tama used.</summary>
		bool StartupAsynchronousTama { [TamaRegisterLoad(Offset = 8)] get; }

		/// <summary>The startup mode dependent of Tama used.</summary>
		bool StartupIsochronousTama { [TamaRegisterLoad(Offset = 12)] get; }

		/// <summary>The startup mode works independent of existing bus.</summary>
		bool StartupNoLink { [TamaRegisterLoad(Offset = 16)] get; }

		/// <summary>The address based on dip-switches if one.</summary>
		bool StartupManualAddress { [TamaRegisterLoad(Offset = 20)] get; }

		/// <summary>The address based on programmed stand-alone address.</summary>
		uint StartupAddress { [TamaRegisterLoad(Offset = 24)] get; }

		/// <summary>The adjusted startup group addresses.</summary>
		ITamaReadOnlyArray<int> StartupGroupAddresses { [TamaRegisterComposite(Offset = 28, ShadowOffset = 28, Length = 3)] get; }

		/// <summary>The drive name.</summary>
		ITamaReadOnlyArray<int> DriveName { [TamaRegisterComposite(Offset = 40, ShadowOffset = 40, Length = 4)] get; }

		/// <summary>Localbus device setting 0.</summary>
		LocalbusAccess Localbus_0 { [TamaRegisterComposite(Offset = 56, ShadowOffset = 56)] get; }

		/// <summary>Localbus device setting 1.</summary>
		LocalbusAccess Localbus_1 { [TamaRegisterComposite(Offset = 88, ShadowOffset = 88)] get; }

		/// <summary>Localbus device setting 2.</summary>
		LocalbusAccess Localbus_2 { [TamaRegisterComposite(Offset = 120, ShadowOffset = 120)] get; }

		/// <summary>Localbus device setting 3.</summary>
		LocalbusAccess Localbus_3 { [TamaRegisterComposite(Offset = 152, ShadowOffset = 152)] get; }

		/// <summary>Localbus device setting 4.</summary>
		LocalbusAccess Localbus_4 { [TamaRegisterComposite(Offset = 184, ShadowOffset = 184)] get; }

		/// <summary>Localbus device setting 5.</summary>
		LocalbusAccess Localbus_5 { [TamaRegisterComposite(Offset = 216, ShadowOffset = 216)] get; }

		/// <summary>Localbus device setting 6.</summary>
		LocalbusAccess Localbus_6 { [TamaRegisterComposite(Offset = 248, ShadowOffset = 248)] get; }

		/// <summary>Localbus device setting 7.</summary>
		LocalbusAccess Localbus_7 { [TamaRegisterComposite(Offset = 280, ShadowOffset = 280)] get; }

		/// <summary>Controller options setting.</summary>
		int Options { [TamaRegisterLoad(Offset = 312)] get; [TamaRegisterStore(Offset = 312)] set; }

		/// <summary>The internal power bridge voltage guaranteed maximum.</summary>
		float PowerBridgeVoltageHardwareLimit { [TamaRegisterLoad(Offset = 316)] get; }

		/// <summary>The current controller cycle time.</summary>
		float CycleTimeCurrentController { [TamaRegisterLoad(Offset = 320)] get; }

		/// <summary>The position controller cycle time.</summary>
		float CycleTimePositionController { [TamaRegisterLoad(Offset = 324)] get; }

		/// <summary>The path planner cycle time.</summary>
		float CycleTimePathPlanner { [TamaRegisterLoad(Offset = 328)] get; }

		/// <summary>The internal normalized current measurement resolution.</summary>
		float CurrentMeasurementResolution { [TamaRegisterLoad(Offset = 332)] get; }

		/// <summary>Pwm timer counts equal 1us.</summary>
		int PwmTimeResolution { [TamaRegisterLoad(Offset = 336)] get; }

		/// <summary>Data format padding.  Don't use this member.</summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		int Pad { [TamaRegisterLoad(Offset = 340)] get; }

	} // GeneralParameters


	/// <summary>The general purpose signals.</summary>
	public interface GeneralPurposeSignals {

		/// <summary>Render the actual test signal 0.</summary>
		float TestSignal0 { [TamaRegisterLoad(Offset = 0)] get; }

		/// <summary>Render the actual test signal 1.</summary>
		float TestSignal1 { [TamaRegisterLoad(Offset = 4)] get; }

		/// <summary>Render the actual test signal 2.</summary>
		float TestSignal2 { [TamaRegisterLoad(Offset = 8)] get; }

		/// <summary>Render the actual test signal 3.</summary>
		float TestSignal3 { [TamaRegisterLoad(Offset = 12)] get; }

		/// <summary>Render the actual test signal 4.</summary>
		float TestSignal4 { [TamaRegisterLoad(Offset = 16)] get; }

		/// <summary>Render the actual test signal 5.</summary>
		float TestSignal5 { [TamaRegisterLoad(Offset = 20)] get; }

		/// <summary>Render the actual test signal 6.</summary>
		int TestSignal6 { [TamaRegisterLoad(Offset = 24)] get; }

		/// <summary>Render the actual test signal 7.</summary>
		int TestSignal7 { [TamaRegisterLoad(Offset = 28)] get; }

	} // GeneralPurposeSignals


	/// <summary>The general signals.</summary>
	public interface GeneralSignals {

		/// <summary>The actual state.</summary>
		DeviceState DriveState { [TamaRegisterLoad(Offset = 0)] get; }

		/// <summary>The actual error status.</summary>
		DeviceErrorIdentification DriveError { [TamaRegisterLoad(Offset = 4)] get; }

		/// <summary>The bridge voltage actual value.</summary>
		float ActualBridgeVoltage { [TamaRegisterLoad(Offset = 8)] get; }

		/// <summary>The actual TriaLink Timestamp.</summary>
		uint TriaLinkTimestamp { [TamaRegisterLoad(Offset = 12)] get; }

		/// <summary>The actual Tama05 trigger command timestamp.</summary>
		uint CommandTimestamp { [TamaRegisterLoad(Offset = 16)] get; }

		/// <summary>The settings of supervision level.</summary>
		int Supervision { [TamaRegisterLoad(Offset = 20)] get; }

		/// <summary>The relative time of the cycle compared to max.</summary>
		float Duration100kHz { [TamaRegisterLoad(Offset = 24)] get; }

		/// <summary>The minimum relative time of the cycle.</summary>
		float Duration100kHzMin { [TamaRegisterLoad(Offset = 28)] get; }

		/// <summary>The maximum relative time of the cycle.</summary>
		float Duration100kHzMax { [TamaRegisterLoad(Offset = 32)] get; }

		/// <summary>The relative time of the cycle compared to max.</summary>
		float Duration10kHz { [TamaRegisterLoad(Offset = 36)] get; }

		/// <summary>The minimum relative time of the cycle.</summary>
		float Duration10kHzMin { [TamaRegisterLoad(Offset = 40)] get; }

		/// <summary>The maximum relative time of the cycle.</summary>
		float Duration10kHzMax { [TamaRegisterLoad(Offset = 44)] get; }

		/// <summary>The average exceeds time for asynchronous cycle.</summary>
		int DurationAsy { [TamaRegisterLoad(Offset = 48)] get; }

		/// <summary>The actual state of localbus setting execution.</summary>
		int LocalbusState { [TamaRegisterLoad(Offset = 52)] get; }

		/// <summary>The LED render state of Tam module.</summary>
		LedColor LedSystem { [TamaRegisterLoad(Offset = 56)] get; }

		/// <summary>Counts controller cycles (monitoring).</summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		int CycleCounter { [TamaRegisterLoad(Offset = 60)] get; }

		/// <summary>The internal temperatures of the device.</summary>
		GeneralInternalSignals Internals { [TamaRegisterComposite(Offset = 64, ShadowOffset = 64)] get; }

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
		LocalbusDeviceType Device { [TamaRegisterLoad(Offset = 0)] get; [TamaRegisterStore(Offset = 0)] set; }

		/// <summary>The address for code operating on device.</summary>
		int Address { [TamaRegisterLoad(Offset = 4)] get; [TamaRegisterStore(Offset = 4)] set; }

		/// <summary>The data to be written or read from localbus.</summary>
		int Data { [TamaRegisterLoad(Offset = 8)] get; [TamaRegisterStore(Offset = 8)] set; }

		/// <summary>Adjusted render type.</summary>
		UniversalRegisterType FormatType { [TamaRegisterLoad(Offset = 12)] get; [TamaRegisterStore(Offset = 12)] set; }

		/// <summary>ASCII commentary.</summary>
		ITamaArray<int> Comment { [TamaRegisterComposite(Offset = 16, ShadowOffset = 16, Length = 4)] get; }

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
		int Counts { [TamaRegisterLoad(Offset = 0)] get; }

		/// <summary>Modulo translation identification.</summary>
		int Ident { [TamaRegisterLoad(Offset = 4)] get; }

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
		double PositionTranslation { [TamaRegisterLoad(Offset = 0)] get; [TamaRegisterStore(Offset = 0)] set; }

		/// <summary>Translate the positions.</summary>
		bool TranslatePositions { [TamaRegisterLoad(Offset = 8)] get; }

		/// <summary>Translate the positions in the position controller.</summary>
		bool TranslatePositionsInPositionController { [TamaRegisterLoad(Offset = 12)] get; }

	} // OriginTranslationCommands


	/// <summary>Position translation structure.</summary>
	public interface PathInterpolatorOutput {

		/// <summary>Device position float value.</summary>
		double Position { [TamaRegisterLoad(Offset = 0)] get; }

		/// <summary>Device position float value.</summary>
		float PositionFloat { [TamaRegisterLoad(Offset = 8)] get; }

		/// <summary>Device velocity actual value.</summary>
		float Velocity { [TamaRegisterLoad(Offset = 12)] get; }

		/// <summary>Device acceleration actual value.</summary>
		float Acceleration { [TamaRegisterLoad(Offset = 16)] get; }

		/// <summary>Data format padding.  Don't use this member.</summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		int Pad { [TamaRegisterLoad(Offset = 20)] get; }

	} // PathInterpolatorOutput


	/// <summary>Move the actual motor.</summary>
	public interface PathPlannerCommands {

		/// <summary>Adjust the new profile parameter but inactive up to commit.</summary>
		bool CommitParameter { [TamaRegisterLoad(Offset = 0)] get; [TamaRegisterStore(Offset = 0)] set; }

		/// <summary>Set state machine to a predefined state.</summary>
		PathPlannerCommand Command { [TamaRegisterLoad(Offset = 4)] get; [TamaRegisterStore(Offset = 4)] set; }

		/// <summary>Motion command and trigger of state machine to next state.</summary>
		PathPlannerDirection Direction { [TamaRegisterLoad(Offset = 8)] get; [TamaRegisterStore(Offset = 8)] set; }

		/// <summary>Adjust the target position present reached for ident &gt;= coupled.</summary>
		PathPlannerExecutionOption ExecutionOption { [TamaRegisterLoad(Offset = 12)] get; [TamaRegisterStore(Offset = 12)] set; }

		/// <summary>Adjust the target position present reached for ident &gt;= coupled.</summary>
		double Xnew { [TamaRegisterLoad(Offset = 16)] get; [TamaRegisterStore(Offset = 16)] set; }

		/// <summary>Adjust the target position present reached for ident &gt;= coupled.</summary>
		float Vnew { [TamaRegisterLoad(Offset = 24)] get; [TamaRegisterStore(Offset = 24)] set; }

		/// <summary>Adjust the target position present reached for ident &gt;= coupled.</summary>
		float Anew { [TamaRegisterLoad(Offset = 28)] get; [TamaRegisterStore(Offset = 28)] set; }

		/// <summary>Adjust the target position present reached for ident &gt;= coupled.</summary>
		double XnewCoupled { [TamaRegisterLoad(Offset = 32)] get; [TamaRegisterStore(Offset = 32)] set; }

		/// <summary>Adjust the target position present reached for ident &gt;= coupled.</summary>
		float VnewCoupled { [TamaRegisterLoad(Offset = 40)] get; [TamaRegisterStore(Offset = 40)] set; }

		/// <summary>Adjust the target position present reached for ident &gt;= coupled.</summary>
		float AnewCoupled { [TamaRegisterLoad(Offset = 44)] get; [TamaRegisterStore(Offset = 44)] set; }

	} // PathPlannerCommands


	/// <summary>Position translation structure.</summary>
	public interface PathPlannerOutput {

		/// <summary>Device position float value.</summary>
		double Position { [TamaRegisterLoad(Offset = 0)] get; }

		/// <summary>Device position float value.</summary>
		float PositionFloat { [TamaRegisterLoad(Offset = 8)] get; }

		/// <summary>Device velocity actual value.</summary>
		float Velocity { [TamaRegisterLoad(Offset = 12)] get; }

		/// <summary>Device acceleration actual value.</summary>
		float Acceleration { [TamaRegisterLoad(Offset = 16)] get; }

		/// <summary>Device end position float value.</summary>
		float EndPositionFloat { [TamaRegisterLoad(Offset = 20)] get; }

		/// <summary>Device position actual double value.</summary>
		double EndPosition { [TamaRegisterLoad(Offset = 24)] get; }

		/// <summary>The timestamp of path point calculation.</summary>
		uint PathValuesTimestamp { [TamaRegisterLoad(Offset = 32)] get; }

		/// <summary>Motion profile is reached.</summary>
		bool Done { [TamaRegisterLoad(Offset = 36)] get; }

	} // PathPlannerOutput


	/// <summary>Path planner position and velocity switching limits.</summary>
	public interface PathPlannerParameter {

		/// <summary>Minimum modulo position.</summary>
		double ModuloPositionMinimum { [TamaRegisterLoad(Offset = 0)] get; [TamaRegisterStore(Offset = 0)] set; }

		/// <summary>Maximum modulo position.</summary>
		double ModuloPositionMaximum { [TamaRegisterLoad(Offset = 8)] get; [TamaRegisterStore(Offset = 8)] set; }

		/// <summary>Maximum velocity.</summary>
		float VelocityMaximum { [TamaRegisterLoad(Offset = 16)] get; [TamaRegisterStore(Offset = 16)] set; }

		/// <summary>Maximum acceleration for one axis.</summary>
		float AccelerationMaximum { [TamaRegisterLoad(Offset = 20)] get; [TamaRegisterStore(Offset = 20)] set; }

		/// <summary>Maximum deceleration for one axis.</summary>
		float DecelerationMaximum { [TamaRegisterLoad(Offset = 24)] get; [TamaRegisterStore(Offset = 24)] set; }

		/// <summary>Maximum deceleration for one axis.</summary>
		float EmergencyDeceleration { [TamaRegisterLoad(Offset = 28)] get; [TamaRegisterStore(Offset = 28)] set; }

		/// <summary>Maximum jerk for one axis.</summary>
		float JerkMaximum { [TamaRegisterLoad(Offset = 32)] get; [TamaRegisterStore(Offset = 32)] set; }

		/// <summary>Maximum trans motion factor to velocity limit in dynamic.</summary>
		float DynamicReductionFactor { [TamaRegisterLoad(Offset = 36)] get; [TamaRegisterStore(Offset = 36)] set; }

	} // PathPlannerParameter


	/// <summary>Output values per phase.</summary>
	public interface PhaseMembers {

		/// <summary>Value at phase.</summary>
		float U { [TamaRegisterLoad(Offset = 0)] get; }

		/// <summary>Value at phase.</summary>
		float V { [TamaRegisterLoad(Offset = 4)] get; }

		/// <summary>Value at phase.</summary>
		float W { [TamaRegisterLoad(Offset = 8)] get; }

		/// <summary>Data format padding.  Don't use this member.</summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		int Pad { [TamaRegisterLoad(Offset = 12)] get; }

	} // PhaseMembers


	/// <summary>Command of position controller module.</summary>
	public interface PositionControllerCommands {

		/// <summary>Commit controller parameters.</summary>
		bool CommitParameter { [TamaRegisterLoad(Offset = 0)] get; [TamaRegisterStore(Offset = 0)] set; }

		/// <summary>Data format padding.  Don't use this member.</summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		int Pad { [TamaRegisterLoad(Offset = 4)] get; }

	} // PositionControllerCommands


	/// <summary>Actual and internal controller values.</summary>
	public interface PositionControllerOutput {

		/// <summary>Actual device position for debugging.</summary>
		double ActualPosition { [TamaRegisterLoad(Offset = 0)] get; }

		/// <summary>Actual device position for debugging.</summary>
		float ActualPositionFloat { [TamaRegisterLoad(Offset = 8)] get; }

		/// <summary>Actual position error for debugging.</summary>
		float PositionError { [TamaRegisterLoad(Offset = 12)] get; }

		/// <summary>Output of position controller.</summary>
		float PositionControlOutput { [TamaRegisterLoad(Offset = 16)] get; }

		/// <summary>Feed forward output.</summary>
		float FeedForwardOutput { [TamaRegisterLoad(Offset = 20)] get; }

		/// <summary>Output of position controller.</summary>
		float ControllerOutput { [TamaRegisterLoad(Offset = 24)] get; }

		/// <summary>Output of position controller for the d-component.</summary>
		float ControlOutputCurrentD { [TamaRegisterLoad(Offset = 28)] get; }

		/// <summary>Output of position controller for the q-component (without test signal).</summary>
		float ControlOutputCurrentQWithoutTestSignal { [TamaRegisterLoad(Offset = 32)] get; }

		/// <summary>Output of position controller for the q-component.</summary>
		float ControlOutputCurrentQ { [TamaRegisterLoad(Offset = 36)] get; }

		/// <summary>Rendered position value at measure trigger event before backward extrapolation</summary>
		double LatchedPosition { [TamaRegisterLoad(Offset = 40)] get; }

		/// <summary>Rendered position value at measure trigger event before backward extrapolation.</summary>
		float LatchedPositionFloat { [TamaRegisterLoad(Offset = 48)] get; }

		/// <summary>Input a positive pulse on active edge to run position align command.</summary>
		bool Aligned { [TamaRegisterLoad(Offset = 52)] get; }

		/// <summary>Result value not valid unless aligned.</summary>
		float AlignAngle { [TamaRegisterLoad(Offset = 56)] get; }

		/// <summary>The power is applied to the bridge.</summary>
		bool Enabled { [TamaRegisterLoad(Offset = 60)] get; }

		/// <summary>A collection of errors of the position controller.</summary>
		bool Error { [TamaRegisterLoad(Offset = 64)] get; }

		/// <summary>Data format padding.  Don't use this member.</summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		int Pad { [TamaRegisterLoad(Offset = 68)] get; }

	} // PositionControllerOutput


	/// <summary>The parameters of actual present PI position controller with filter.</summary>
	public interface PositionControllerParameter {

		/// <summary>Proportional gain unit (N*m)/m.</summary>
		float Kr { [TamaRegisterLoad(Offset = 0)] get; [TamaRegisterStore(Offset = 0)] set; }

		/// <summary>Integration time [s].</summary>
		float Tn { [TamaRegisterLoad(Offset = 4)] get; [TamaRegisterStore(Offset = 4)] set; }

		/// <summary>Derivative action time unit s.</summary>
		float Tv { [TamaRegisterLoad(Offset = 8)] get; [TamaRegisterStore(Offset = 8)] set; }

		/// <summary>Time constant for lag time in low pass X*T1 [s].</summary>
		float T1 { [TamaRegisterLoad(Offset = 12)] get; [TamaRegisterStore(Offset = 12)] set; }

		/// <summary>Position error limit.</summary>
		float PositionErrorLimit { [TamaRegisterLoad(Offset = 16)] get; [TamaRegisterStore(Offset = 16)] set; }

		/// <summary>Scaling of that element: the integration rate limit unit per cycle [quantity unit]</summary>
		float IntegratorOutputLimit { [TamaRegisterLoad(Offset = 20)] get; [TamaRegisterStore(Offset = 20)] set; }

		/// <summary>Velocity feed forward coefficient [quantity unit]</summary>
		float Ffx { [TamaRegisterLoad(Offset = 24)] get; [TamaRegisterStore(Offset = 24)] set; }

		/// <summary>Acceleration feed forward coefficient [quantity unit]</summary>
		float Ffv { [TamaRegisterLoad(Offset = 28)] get; [TamaRegisterStore(Offset = 28)] set; }

		/// <summary>A feedforward acceleration coefficient.</summary>
		float Ffa { [TamaRegisterLoad(Offset = 32)] get; [TamaRegisterStore(Offset = 32)] set; }

		/// <summary>The controller reference position offset value.</summary>
		float FfxOffset { [TamaRegisterLoad(Offset = 36)] get; [TamaRegisterStore(Offset = 36)] set; }

		/// <summary>Position controller output limit.</summary>
		float OutputLimit { [TamaRegisterLoad(Offset = 40)] get; [TamaRegisterStore(Offset = 40)] set; }

		/// <summary>Data format padding.  Don't use this member.</summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		int Pad { [TamaRegisterLoad(Offset = 44)] get; }

		/// <summary>The parameters of the first biquad notch filter.</summary>
		BiquadFilter Filters_0 { [TamaRegisterComposite(Offset = 48, ShadowOffset = 48)] get; }

		/// <summary>The parameters of the second biquad notch filter.</summary>
		BiquadFilter Filters_1 { [TamaRegisterComposite(Offset = 72, ShadowOffset = 72)] get; }

		/// <summary>The parameters of the third biquad notch filter.</summary>
		BiquadFilter Filters_2 { [TamaRegisterComposite(Offset = 96, ShadowOffset = 96)] get; }

		/// <summary>The parameters of the fourth biquad notch filter.</summary>
		BiquadFilter Filters_3 { [TamaRegisterComposite(Offset = 120, ShadowOffset = 120)] get; }

		/// <summary>The parameters of the fifth biquad notch filter.</summary>
		BiquadFilter Filters_4 { [TamaRegisterComposite(Offset = 144, ShadowOffset = 144)] get; }

	} // PositionControllerParameter


	/// <summary>Parameters of TriaLink publication.</summary>
	public interface PublicationParameters {

		/// <summary>Activate or deactivate the assigned publication.</summary>
		PublicationCommand Activation { [TamaRegisterLoad(Offset = 0)] get; }

		/// <summary>Identification of publication.</summary>
		int PublicationId { [TamaRegisterLoad(Offset = 4)] get; }

		/// <summary>Identification of consumer, publisher for loopback publication.</summary>
		int PublicationOwner { [TamaRegisterLoad(Offset = 8)] get; }

		/// <summary>Consumer address of the publication.</summary>
		int PublicationDestination { [TamaRegisterLoad(Offset = 12)] get; }

		/// <summary>Device port of the publication destination.</summary>
		Melbenex.TriaLink.Port PublicationDestinationPort { [TamaRegisterLoad(Offset = 16)] get; }

		/// <summary>The multiplicity on controller cycle rate.</summary>
		uint DownsamplingTicks { [TamaRegisterLoad(Offset = 20)] get; }

		/// <summary>An array of logical register pointers.</summary>
		ITamaReadOnlyArray<int> PRegister { [TamaRegisterComposite(Offset = 24, ShadowOffset = 24, Length = 5)] get; }

		/// <summary>The offset in updated payload buffer.</summary>
		int TriggerSignalOffset { [TamaRegisterLoad(Offset = 44)] get; }

		/// <summary>Internal data type to test trigger condition.</summary>
		TriggerDataType TriggerSignalDataType { [TamaRegisterLoad(Offset = 48)] get; }

		/// <summary>The data type depending threshold to overshoot or epsilon interval.</summary>
		int TriggerLevelOrEpsilon { [TamaRegisterLoad(Offset = 52)] get; }

		/// <summary>Publishing messages according to downsampling at communication frequency.</summary>
		uint HighSpeed { [TamaRegisterLoad(Offset = 56)] get; }

		/// <summary>Endpoint to be used when InitializePublication command is executed.</summary>
		bool EndpointOne { [TamaRegisterLoad(Offset = 60)] get; }

	} // PublicationParameters


	/// <summary>HiperFace translation parameter.</summary>
	public interface RCTtPositionTranslation {

		/// <summary>Absolute number of position counts per modulo.</summary>
		double F40Translation { [TamaRegisterLoad(Offset = 0)] get; [TamaRegisterStore(Offset = 0)] set; }

		/// <summary>Position translation structure.</summary>
		ModuloTranslation ModuloTranslation { [TamaRegisterComposite(Offset = 8, ShadowOffset = 8)] get; }

	} // RCTtPositionTranslation


	/// <summary>Parameters of TriaLink subscriptions.</summary>
	public interface SubscriptionParameters {

		/// <summary>Identification of subscription.</summary>
		int SubscriptionId { [TamaRegisterLoad(Offset = 0)] get; }

		/// <summary>Identification of publisher.</summary>
		int SubscriptionOwner { [TamaRegisterLoad(Offset = 4)] get; }

		/// <summary>Ticks counter where publication was last applied.</summary>
		int PRegisterTimestamp { [TamaRegisterLoad(Offset = 8)] get; }

		/// <summary>An array of logical register pointers.</summary>
		ITamaReadOnlyArray<int> PRegister { [TamaRegisterComposite(Offset = 12, ShadowOffset = 12, Length = 5)] get; }

	} // SubscriptionParameters

	#pragma warning restore 0649 // field never assigned
} //namespace Melbenex.Tama.Rlid17
