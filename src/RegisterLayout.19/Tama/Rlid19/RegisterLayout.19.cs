namespace Melbenex.Tama.Rlid19 {
	using System;
	using System.CodeDom.Compiler;
	using System.ComponentModel;
	using Melbenex.Tama;
	using Melbenex.Tama.Registers;
	using Melbenex.TriaLink;

	/// <summary>
	/// Load registers.
	/// </summary>
	[GeneratedCode("RegistersToTama.xsl", "24974")]
	public interface GeneralInternalSignals {
	    /// <summary>Load [2nd](0x00000000)</summary>
	    float CpuTemperature {
	        [TamaRegisterLoad(Offset=0x00000000)]
	        get;
	    }
	
	    /// <summary>Load [2nd](0x00000004)</summary>
	    int MergedStates {
	        [TamaRegisterLoad(Offset=0x00000004)]
	        get;
	    }
	
	    /// <summary>Load [2nd](0x00000008)</summary>
	    int MergedErrors {
	        [TamaRegisterLoad(Offset=0x00000008)]
	        get;
	    }
	
	    /// <summary>Load [2nd](0x0000000C)</summary>
	    int TamRequest {
	        [TamaRegisterLoad(Offset=0x0000000C)]
	        get;
	    }
	
	    /// <summary>Load [2nd](0x00000010)</summary>
	    int BootFlags {
	        [TamaRegisterLoad(Offset=0x00000010)]
	        get;
	    }
	
	    /// <summary>Load [3th](0x00000014)</summary>
	    [EditorBrowsable(EditorBrowsableState.Never)]
	    int Pad {
	        [TamaRegisterLoad(Offset=0x00000014)]
	        get;
	    }
	
	    /// <summary>Load [2nd](0x00000018)</summary>
	    LedColor LedSystem {
	        [TamaRegisterLoad(Offset=0x00000018)]
	        get;
	    }
	
	    /// <summary>
	    /// persistent has changed.
	    /// </summary>
	    /// <remarks>
	    /// Read flag here, signal reset flags in General.Internals.ActiveMessages.PowerOn.
	    /// </remarks>
	    bool Persistent {
	        [TamaRegisterLoad(Offset=0x0000001C)]
	        get;
	    }
	
	    /// <summary>Load [2nd](0x00000020)</summary>
	    long FeatureFlags {
	        [TamaRegisterLoad(Offset=0x00000020)]
	        get;
	    }
	
	    /// <summary>Load [2nd](0x00000028)</summary>
	    int FpgaFlags {
	        [TamaRegisterLoad(Offset=0x00000028)]
	        get;
	    }
	
	    /// <summary>Load [2nd](0x0000002C)</summary>
	    int MonitorFlags {
	        [TamaRegisterLoad(Offset=0x0000002C)]
	        get;
	    }
	
	    /// <summary>Load [2nd](0x00000030)</summary>
	    int ConfigurationFlags {
	        [TamaRegisterLoad(Offset=0x00000030)]
	        get;
	    }
	
	    /// <summary>Load [2nd](0x00000034)</summary>
	    bool UsbReady {
	        [TamaRegisterLoad(Offset=0x00000034)]
	        get;
	    }
	
	    /// <summary>Load [2nd](0x00000038)</summary>
	    bool LinkNotReady {
	        [TamaRegisterLoad(Offset=0x00000038)]
	        get;
	    }
	
	    /// <summary>
	    /// The link address of this device.
	    /// </summary>
	    int LinkAddress {
	        [TamaRegisterLoad(Offset=0x0000003C)]
	        get;
	    }
	
	    /// <summary>Load [2nd](0x00000040)</summary>
	    float Progress {
	        [TamaRegisterLoad(Offset=0x00000040)]
	        get;
	    }
	
	    /// <summary>Load [3th](0x00000044)</summary>
	    [EditorBrowsable(EditorBrowsableState.Never)]
	    float Pad2 {
	        [TamaRegisterLoad(Offset=0x00000044)]
	        get;
	    }
	
	    /// <summary>Load [2nd](0x00000048)</summary>
	    float CycleTimeCurrentController {
	        [TamaRegisterLoad(Offset=0x00000048)]
	        get;
	    }
	
	    /// <summary>Load [2nd](0x0000004C)</summary>
	    float CycleTimePositionController {
	        [TamaRegisterLoad(Offset=0x0000004C)]
	        get;
	    }
	
	    /// <summary>Load [2nd](0x00000050)</summary>
	    float CycleTimePathPlanner {
	        [TamaRegisterLoad(Offset=0x00000050)]
	        get;
	    }
	
	    /// <summary>
	    /// The timer capture resolution for PWM commutation in nanoseconds.
	    /// </summary>
	    int PwmTimeResolution {
	        [TamaRegisterLoad(Offset=0x00000054)]
	        get;
	    }
	
	    /// <summary>
	    /// List of the parameter checksums as CRC32.
	    /// </summary>
	    ITamaReadOnlyArray<int> ParameterChecksum {
	        [TamaRegisterComposite(Offset=0x00000058, ShadowOffset=0x00000058, Length=4)]
	        get;
	    }
	
	    /// <summary>
	    /// File System information.
	    /// </summary>
	    FileStates FileStates {
	        [TamaRegisterComposite(Offset=0x00000068, ShadowOffset=0x00000068)]
	        get;
	    }
	
	    FilesystemSignals Filesystem {
	        [TamaRegisterComposite(Offset=0x00000088, ShadowOffset=0x00000088)]
	        get;
	    }
	
	    /// <summary>
	    /// Various identifications.
	    /// </summary>
	    InternalIdentifications Identifications {
	        [TamaRegisterComposite(Offset=0x000000A0, ShadowOffset=0x000000A0)]
	        get;
	    }
	
	    /// <summary>
	    /// Firmware specific signals.
	    /// </summary>
	    GeneralSignalsInternalFirmware FirmwareCpu {
	        [TamaRegisterComposite(Offset=0x000000E8, ShadowOffset=0x000000E8)]
	        get;
	    }
	
	    MonitorSignals Monitors {
	        [TamaRegisterComposite(Offset=0x00000100, ShadowOffset=0x00000100)]
	        get;
	    }
	
	    GeneralInternalSignalsMonitorsFloat MonitorPublish0 {
	        [TamaRegisterComposite(Offset=0x00000408, ShadowOffset=0x00000408)]
	        get;
	    }
	
	    GeneralInternalSignalsMonitorsFloat MonitorPublish1 {
	        [TamaRegisterComposite(Offset=0x00000428, ShadowOffset=0x00000428)]
	        get;
	    }
	
	    GeneralInternalSignalsMonitorsFloat MonitorPublish2 {
	        [TamaRegisterComposite(Offset=0x00000448, ShadowOffset=0x00000448)]
	        get;
	    }
	
	    GeneralInternalSignalsMonitorsMix1 MonitorPublish3 {
	        [TamaRegisterComposite(Offset=0x00000468, ShadowOffset=0x00000468)]
	        get;
	    }
	
	    GeneralInternalSignalsMonitorsMix3 MonitorPublish4 {
	        [TamaRegisterComposite(Offset=0x00000488, ShadowOffset=0x00000488)]
	        get;
	    }
	
	    GeneralInternalSignalsMonitorsInt MonitorErrors {
	        [TamaRegisterComposite(Offset=0x000004A8, ShadowOffset=0x000004A8)]
	        get;
	    }
	
	    GeneralPurposeSignals GeneralSignalsFast {
	        [TamaRegisterComposite(Offset=0x000004C8, ShadowOffset=0x000004C8)]
	        get;
	    }
	
	    GeneralPurposeSignals GeneralSignalsSlow {
	        [TamaRegisterComposite(Offset=0x000004E8, ShadowOffset=0x000004E8)]
	        get;
	    }
	
	    GeneralInternalStates States {
	        [TamaRegisterComposite(Offset=0x00000508, ShadowOffset=0x00000508)]
	        get;
	    }
	
	    GeneralActiveMessages ActiveMessages {
	        [TamaRegisterComposite(Offset=0x00000540, ShadowOffset=0x00000540)]
	        get;
	    }
	
	    /// <summary>
	    /// Counters for subscription related internal events.
	    /// </summary>
	    Subscriptions Subscriptions {
	        [TamaRegisterComposite(Offset=0x00000558, ShadowOffset=0x00000558)]
	        get;
	    }
	}
	
	/// <summary>
	/// Store registers.
	/// </summary>
	[GeneratedCode("RegistersToTama.xsl", "24974")]
	public interface GeneralInternalCommands {
	    /// <summary>Store [2nd](0x00000000)</summary>
	    int TamRequest {
	        [TamaRegisterLoad(Offset=0x00000000)]
	        get;
	        [TamaRegisterStore(Offset=0x00000000)]
	        set;
	    }
	
	    /// <summary>Store [2nd](0x00000004)</summary>
	    DeviceEvent Event {
	        [TamaRegisterLoad(Offset=0x00000004)]
	        get;
	        [TamaRegisterStore(Offset=0x00000004)]
	        set;
	    }
	
	    /// <summary>Store [2nd](0x00000008)</summary>
	    int EventParameter {
	        [TamaRegisterLoad(Offset=0x00000008)]
	        get;
	        [TamaRegisterStore(Offset=0x00000008)]
	        set;
	    }
	
	    /// <summary>
	    /// The address to read/write (cross-endian).
	    /// </summary>
	    int DebugAddress {
	        [TamaRegisterLoad(Offset=0x0000000C)]
	        get;
	        [TamaRegisterStore(Offset=0x0000000C)]
	        set;
	    }
	
	    /// <summary>
	    /// The data to read/write (cross-endian).
	    /// </summary>
	    int DebugData {
	        [TamaRegisterLoad(Offset=0x00000010)]
	        get;
	        [TamaRegisterStore(Offset=0x00000010)]
	        set;
	    }
	
	    /// <summary>Store [2nd](0x00000014)</summary>
	    bool DebugCommitWrite {
	        [TamaRegisterLoad(Offset=0x00000014)]
	        get;
	        [TamaRegisterStore(Offset=0x00000014)]
	        set;
	    }
	
	    /// <summary>Store [2nd](0x00000018)</summary>
	    bool DebugCommitRead {
	        [TamaRegisterLoad(Offset=0x00000018)]
	        get;
	        [TamaRegisterStore(Offset=0x00000018)]
	        set;
	    }
	
	    /// <summary>
	    /// The log severity flags.
	    /// </summary>
	    int LogSeverityFlags {
	        [TamaRegisterLoad(Offset=0x0000001C)]
	        get;
	        [TamaRegisterStore(Offset=0x0000001C)]
	        set;
	    }
	}
	
	/// <summary>
	/// Load registers.
	/// </summary>
	[GeneratedCode("RegistersToTama.xsl", "24974")]
	public interface GeneralInternalSignalsMonitorsInt {
	    /// <summary>Load [2nd](0x00000000)</summary>
	    int TcMonitor {
	        [TamaRegisterLoad(Offset=0x00000000)]
	        get;
	    }
	
	    /// <summary>Load [2nd](0x00000004)</summary>
	    int BridgeMonitor {
	        [TamaRegisterLoad(Offset=0x00000004)]
	        get;
	    }
	
	    /// <summary>Load [2nd](0x00000008)</summary>
	    int DigIoMonitor {
	        [TamaRegisterLoad(Offset=0x00000008)]
	        get;
	    }
	
	    /// <summary>Load [2nd](0x0000000C)</summary>
	    int SafetyMonitorA {
	        [TamaRegisterLoad(Offset=0x0000000C)]
	        get;
	    }
	
	    /// <summary>Load [2nd](0x00000010)</summary>
	    int SafetyMonitorB {
	        [TamaRegisterLoad(Offset=0x00000010)]
	        get;
	    }
	
	    /// <summary>Load [2nd](0x00000014)</summary>
	    int OptionModuleA {
	        [TamaRegisterLoad(Offset=0x00000014)]
	        get;
	    }
	
	    /// <summary>Load [2nd](0x00000018)</summary>
	    int OptionModuleB {
	        [TamaRegisterLoad(Offset=0x00000018)]
	        get;
	    }
	
	    /// <summary>Load [2nd](0x0000001C)</summary>
	    int MotorTemperature {
	        [TamaRegisterLoad(Offset=0x0000001C)]
	        get;
	    }
	}
	
	/// <summary>
	/// Load registers.
	/// </summary>
	[GeneratedCode("RegistersToTama.xsl", "24974")]
	public interface GeneralInternalSignalsMonitorsMix1 {
	    /// <summary>Load [2nd](0x00000000)</summary>
	    float TcMonitor {
	        [TamaRegisterLoad(Offset=0x00000000)]
	        get;
	    }
	
	    /// <summary>Load [2nd](0x00000004)</summary>
	    float BridgeMonitor {
	        [TamaRegisterLoad(Offset=0x00000004)]
	        get;
	    }
	
	    /// <summary>Load [2nd](0x00000008)</summary>
	    float DigIoMonitor {
	        [TamaRegisterLoad(Offset=0x00000008)]
	        get;
	    }
	
	    /// <summary>Load [2nd](0x0000000C)</summary>
	    int SafetyMonitorA {
	        [TamaRegisterLoad(Offset=0x0000000C)]
	        get;
	    }
	
	    /// <summary>Load [2nd](0x00000010)</summary>
	    int SafetyMonitorB {
	        [TamaRegisterLoad(Offset=0x00000010)]
	        get;
	    }
	
	    /// <summary>Load [2nd](0x00000014)</summary>
	    float OptionModuleA {
	        [TamaRegisterLoad(Offset=0x00000014)]
	        get;
	    }
	
	    /// <summary>Load [2nd](0x00000018)</summary>
	    float OptionModuleB {
	        [TamaRegisterLoad(Offset=0x00000018)]
	        get;
	    }
	
	    /// <summary>Load [2nd](0x0000001C)</summary>
	    float MotorTemperature {
	        [TamaRegisterLoad(Offset=0x0000001C)]
	        get;
	    }
	}
	
	/// <summary>
	/// Load registers.
	/// </summary>
	[GeneratedCode("RegistersToTama.xsl", "24974")]
	public interface GeneralInternalSignalsMonitorsFloat {
	    /// <summary>Load [2nd](0x00000000)</summary>
	    float TcMonitor {
	        [TamaRegisterLoad(Offset=0x00000000)]
	        get;
	    }
	
	    /// <summary>Load [2nd](0x00000004)</summary>
	    float BridgeMonitor {
	        [TamaRegisterLoad(Offset=0x00000004)]
	        get;
	    }
	
	    /// <summary>Load [2nd](0x00000008)</summary>
	    float DigIoMonitor {
	        [TamaRegisterLoad(Offset=0x00000008)]
	        get;
	    }
	
	    /// <summary>Load [2nd](0x0000000C)</summary>
	    float SafetyMonitorA {
	        [TamaRegisterLoad(Offset=0x0000000C)]
	        get;
	    }
	
	    /// <summary>Load [2nd](0x00000010)</summary>
	    float SafetyMonitorB {
	        [TamaRegisterLoad(Offset=0x00000010)]
	        get;
	    }
	
	    /// <summary>Load [2nd](0x00000014)</summary>
	    float OptionModuleA {
	        [TamaRegisterLoad(Offset=0x00000014)]
	        get;
	    }
	
	    /// <summary>Load [2nd](0x00000018)</summary>
	    float OptionModuleB {
	        [TamaRegisterLoad(Offset=0x00000018)]
	        get;
	    }
	
	    /// <summary>Load [2nd](0x0000001C)</summary>
	    float MotorTemperature {
	        [TamaRegisterLoad(Offset=0x0000001C)]
	        get;
	    }
	}
	
	/// <summary>
	/// Load registers.
	/// </summary>
	[GeneratedCode("RegistersToTama.xsl", "24974")]
	public interface GeneralInternalSignalsMonitorsMix3 {
	    /// <summary>Load [2nd](0x00000000)</summary>
	    int TcMonitor {
	        [TamaRegisterLoad(Offset=0x00000000)]
	        get;
	    }
	
	    /// <summary>Load [2nd](0x00000004)</summary>
	    float BridgeMonitor {
	        [TamaRegisterLoad(Offset=0x00000004)]
	        get;
	    }
	
	    /// <summary>Load [2nd](0x00000008)</summary>
	    int DigIoMonitor {
	        [TamaRegisterLoad(Offset=0x00000008)]
	        get;
	    }
	
	    /// <summary>Load [2nd](0x0000000C)</summary>
	    int SafetyMonitorA {
	        [TamaRegisterLoad(Offset=0x0000000C)]
	        get;
	    }
	
	    /// <summary>Load [2nd](0x00000010)</summary>
	    int SafetyMonitorB {
	        [TamaRegisterLoad(Offset=0x00000010)]
	        get;
	    }

	    /// <summary>Load [2nd](0x00000014)</summary>
	    float OptionModuleA {
	        [TamaRegisterLoad(Offset=0x00000014)]
	        get;
	    }
	
	    /// <summary>Load [2nd](0x00000018)</summary>
	    float OptionModuleB {
	        [TamaRegisterLoad(Offset=0x00000018)]
	        get;
	    }
	
	    /// <summary>Load [2nd](0x0000001C)</summary>
	    float MotorTemperature {
	        [TamaRegisterLoad(Offset=0x0000001C)]
	        get;
	    }
	}
	
	/// <summary>
	/// Load registers.
	/// </summary>
	[GeneratedCode("RegistersToTama.xsl", "24974")]
	public interface GeneralPurposeSignals {
	    /// <summary>Load [2nd](0x00000000)</summary>
	    float TestSignal0 {
	        [TamaRegisterLoad(Offset=0x00000000)]
	        get;
	    }
	
	    /// <summary>Load [2nd](0x00000004)</summary>
	    float TestSignal1 {
	        [TamaRegisterLoad(Offset=0x00000004)]
	        get;
	    }
	
	    /// <summary>Load [2nd](0x00000008)</summary>
	    float TestSignal2 {
	        [TamaRegisterLoad(Offset=0x00000008)]
	        get;
	    }
	
	    /// <summary>Load [2nd](0x0000000C)</summary>
	    float TestSignal3 {
	        [TamaRegisterLoad(Offset=0x0000000C)]
	        get;
	    }
	
	    /// <summary>Load [2nd](0x00000010)</summary>
	    float TestSignal4 {
	        [TamaRegisterLoad(Offset=0x00000010)]
	        get;
	    }
	
	    /// <summary>Load [2nd](0x00000014)</summary>
	    float TestSignal5 {
	        [TamaRegisterLoad(Offset=0x00000014)]
	        get;
	    }
	
	    /// <summary>Load [2nd](0x00000018)</summary>
	    int TestSignal6 {
	        [TamaRegisterLoad(Offset=0x00000018)]
	        get;
	    }
	
	    /// <summary>Load [2nd](0x0000001C)</summary>
	    int TestSignal7 {
	        [TamaRegisterLoad(Offset=0x0000001C)]
	        get;
	    }
	}
	
	/// <summary>
	/// Load registers.
	/// </summary>
	[GeneratedCode("RegistersToTama.xsl", "24974")]
	public interface GeneralInternalStates {
	    /// <summary>Load [2nd](0x00000000)</summary>
	    DeviceEvent EventAfterStop {
	        [TamaRegisterLoad(Offset=0x00000000)]
	        get;
	    }
	
	    /// <summary>Load [2nd](0x00000004)</summary>
	    int EventParAfterStop {
	        [TamaRegisterLoad(Offset=0x00000004)]
	        get;
	    }
	
	    /// <summary>Load [2nd](0x00000008)</summary>
	    bool StateChange {
	        [TamaRegisterLoad(Offset=0x00000008)]
	        get;
	    }
	
	    /// <summary>
	    /// Monitor state;
	    /// </summary>
	    /// <remarks>
	    /// <code>Drive.MonitorFlags == 0    =&gt;    Monitor = 0xff</code>
	    /// </remarks>
	    int MonitorState {
	        [TamaRegisterLoad(Offset=0x0000000C)]
	        get;
	    }
	
	    /// <summary>Load [2nd](0x00000010)</summary>
	    bool PwmMergeMode {
	        [TamaRegisterLoad(Offset=0x00000010)]
	        get;
	    }
	
	    /// <summary>Load [2nd](0x00000014)</summary>
	    LedColor LedSystem {
	        [TamaRegisterLoad(Offset=0x00000014)]
	        get;
	    }
	
	    /// <summary>
	    /// Safe Torque Off state (STO_state).
	    /// </summary>
	    int StoState {
	        [TamaRegisterLoad(Offset=0x00000018)]
	        get;
	    }
	
	    int ControllerTopologyFast {
	        [TamaRegisterLoad(Offset=0x0000001C)]
	        get;
	    }
	
	    /// <summary>
	    /// The number of unprocessed feature tags.
	    /// </summary>
	    int RemainingFeatureTags {
	        [TamaRegisterLoad(Offset=0x00000020)]
	        get;
	    }
	
	    /// <summary>
	    /// The pending fault.
	    /// </summary>
	    DeviceErrorIdentification PendingFault {
	        [TamaRegisterLoad(Offset=0x00000024)]
	        get;
	    }
	
	    /// <summary>
	    /// The pending warning.
	    /// </summary>
	    DeviceErrorIdentification PendingWarning {
	        [TamaRegisterLoad(Offset=0x00000028)]
	        get;
	    }
	
	    /// <summary>
	    /// The maximum jitter measured in the last 100 timer cycles.
	    /// </summary>
	    float Jitter10kHz {
	        [TamaRegisterLoad(Offset=0x0000002C)]
	        get;
	    }
	
	    /// <summary>
	    /// The maximum jitter measured in the last 100 timer cycles.
	    /// </summary>
	    float Jitter10kHzMax {
	        [TamaRegisterLoad(Offset=0x00000030)]
	        get;
	    }
	
	    /// <summary>
	    /// Functional Safety Mode to be enabled (00) or disabled (FF).
	    /// </summary>
	    int FunctionalSafetyMode {
	        [TamaRegisterLoad(Offset=0x00000034)]
	        get;
	    }
	}
	
	/// <summary>
	/// Load registers.
	/// </summary>
	[GeneratedCode("RegistersToTama.xsl", "24974")]
	public interface GeneralSignals {
	    /// <summary>
	    /// The current drive state.
	    /// </summary>
	    DeviceState DriveState {
	        [TamaRegisterLoad(Offset=0x00000000)]
	        get;
	    }
	
	    /// <summary>
	    /// The pending fault or warning.
	    /// </summary>
	    DeviceErrorIdentification DriveError {
	        [TamaRegisterLoad(Offset=0x00000004)]
	        get;
	    }
	
	    float DcBusVoltage {
	        [TamaRegisterLoad(Offset=0x00000008)]
	        get;
	    }
	
	    float DcBusVoltageHardwareLimit {
	        [TamaRegisterLoad(Offset=0x0000000C)]
	        get;
	    }
	
	    float DcBusCurrent {
	        [TamaRegisterLoad(Offset=0x00000010)]
	        get;
	    }
	
	    float DcBusCurrentSquared {
	        [TamaRegisterLoad(Offset=0x00000014)]
	        get;
	    }
	
	    /// <summary>
	    /// The maximum DC-Bus current squared.
	    /// </summary>
	    float DcBusCurrentSquaredMax {
	        [TamaRegisterLoad(Offset=0x00000018)]
	        get;
	    }
	
	    int DigitalInputBits {
	        [TamaRegisterLoad(Offset=0x0000001C)]
	        get;
	    }
	
	    /// <summary>
	    /// The value of the global time counter synchronized with the drive's system clock.
	    /// </summary>
	    long GlobalTime {
	        [TamaRegisterLoad(Offset=0x00000020)]
	        get;
	    }
	
	    uint TriaLinkTimestamp {
	        [TamaRegisterLoad(Offset=0x00000028)]
	        get;
	    }
	
	    uint CommandTimestamp {
	        [TamaRegisterLoad(Offset=0x0000002C)]
	        get;
	    }
	
	    /// <summary>
	    /// For all identification parameters (except LinkAddress, Name, and VendorID) the first word specifies the length and the second
	    /// specifies the checksum.
	    /// </summary>
	    Identifications Identifications {
	        [TamaRegisterComposite(Offset=0x00000030, ShadowOffset=0x00000030)]
	        get;
	    }
	
	    GeneralSignalsLoad SystemLoad {
	        [TamaRegisterComposite(Offset=0x00000088, ShadowOffset=0x00000088)]
	        get;
	    }
	
	    /// <summary>
	    /// Group of signal processors.
	    /// </summary>
	    SignalProcessorSignals SignalProcessors_0 {
	        [TamaRegisterComposite(Offset=0x000000B0, ShadowOffset=0x000000B0)]
	        get;
	    }
	
	    /// <summary>
	    /// Group of signal processors.
	    /// </summary>
	    SignalProcessorSignals SignalProcessors_1 {
	        [TamaRegisterComposite(Offset=0x000000D0, ShadowOffset=0x000000D0)]
	        get;
	    }
	
	    /// <summary>
	    /// Group of signal processors.
	    /// </summary>
	    SignalProcessorSignals SignalProcessors_2 {
	        [TamaRegisterComposite(Offset=0x000000F0, ShadowOffset=0x000000F0)]
	        get;
	    }
	
	    /// <summary>
	    /// Group of signal processors.
	    /// </summary>
	    SignalProcessorSignals SignalProcessors_3 {
	        [TamaRegisterComposite(Offset=0x00000110, ShadowOffset=0x00000110)]
	        get;
	    }
	
	    /// <summary>
	    /// Group of signal processors.
	    /// </summary>
	    SignalProcessorSignals SignalProcessors_4 {
	        [TamaRegisterComposite(Offset=0x00000130, ShadowOffset=0x00000130)]
	        get;
	    }
	
	    /// <summary>
	    /// Group of signal processors.
	    /// </summary>
	    SignalProcessorSignals SignalProcessors_5 {
	        [TamaRegisterComposite(Offset=0x00000150, ShadowOffset=0x00000150)]
	        get;
	    }
	
	    /// <summary>
	    /// Group of signal processors.
	    /// </summary>
	    SignalProcessorSignals SignalProcessors_6 {
	        [TamaRegisterComposite(Offset=0x00000170, ShadowOffset=0x00000170)]
	        get;
	    }
	
	    /// <summary>
	    /// Group of signal processors.
	    /// </summary>
	    SignalProcessorSignals SignalProcessors_7 {
	        [TamaRegisterComposite(Offset=0x00000190, ShadowOffset=0x00000190)]
	        get;
	    }
	
	    EthernetSignals Ethernet {
	        [TamaRegisterComposite(Offset=0x000001B0, ShadowOffset=0x000001B0)]
	        get;
	    }
	
	    EthercatSignals EtherCAT {
	        [TamaRegisterComposite(Offset=0x000002A8, ShadowOffset=0x000002A8)]
	        get;
	    }
	
	    UsbSignals USB {
	        [TamaRegisterComposite(Offset=0x000005F8, ShadowOffset=0x000005F8)]
	        get;
	    }
	
	    GeneralInternalSignals Internals {
	        [TamaRegisterComposite(Offset=0x00000668, ShadowOffset=0x00000668)]
	        get;
	    }
	}
	
	/// <summary>
	/// Store registers.
	/// </summary>
	[GeneratedCode("RegistersToTama.xsl", "24974")]
	public interface GeneralParameters {
	    /// <summary>
	    /// The device name in ASCII.
	    /// </summary>
	    ITamaArray<int> DeviceName {
	        [TamaRegisterComposite(Offset=0x00000000, ShadowOffset=0x00000000, Length=7)]
	        get;
	    }
	
	    /// <summary>Load [3th](0x0000001C)</summary>
	    [EditorBrowsable(EditorBrowsableState.Never)]
	    int Pad {
	        [TamaRegisterLoad(Offset=0x0000001C)]
	        get;
	    }
	
	    /// <summary>Store [2nd](0x00000020)</summary>
	    float DcBusVoltageUpperLimit {
	        [TamaRegisterLoad(Offset=0x00000020)]
	        get;
	        [TamaRegisterStore(Offset=0x00000020)]
	        set;
	    }
	
	    /// <summary>Store [2nd](0x00000024)</summary>
	    float DcBusVoltageLowerLimit {
	        [TamaRegisterLoad(Offset=0x00000024)]
	        get;
	        [TamaRegisterStore(Offset=0x00000024)]
	        set;
	    }
	
	    /// <summary>Store [2nd](0x00000028)</summary>
	    bool EnableAsynchronousTama {
	        [TamaRegisterLoad(Offset=0x00000028)]
	        get;
	        [TamaRegisterStore(Offset=0x00000028)]
	        set;
	    }
	
	    /// <summary>Store [2nd](0x0000002C)</summary>
	    bool EnableIsochronousTama {
	        [TamaRegisterLoad(Offset=0x0000002C)]
	        get;
	        [TamaRegisterStore(Offset=0x0000002C)]
	        set;
	    }
	
	    /// <summary>Store [2nd](0x00000030)</summary>
	    bool Standalone {
	        [TamaRegisterLoad(Offset=0x00000030)]
	        get;
	        [TamaRegisterStore(Offset=0x00000030)]
	        set;
	    }
	
	    /// <summary>Store [2nd](0x00000034)</summary>
	    bool TriaLinkMaster {
	        [TamaRegisterLoad(Offset=0x00000034)]
	        get;
	        [TamaRegisterStore(Offset=0x00000034)]
	        set;
	    }
	
	    /// <summary>Store [2nd](0x00000038)</summary>
	    bool UseDedicatedLinkAddresses {
	        [TamaRegisterLoad(Offset=0x00000038)]
	        get;
	        [TamaRegisterStore(Offset=0x00000038)]
	        set;
	    }
	
	    /// <summary>Store [2nd](0x0000003C)</summary>
	    uint LinkAddress {
	        [TamaRegisterLoad(Offset=0x0000003C)]
	        get;
	        [TamaRegisterStore(Offset=0x0000003C)]
	        set;
	    }
	
	    /// <summary>
	    /// The link group addresses (bits 0-16).
	    /// </summary>
	    ITamaArray<uint> LinkGroupAddresses {
	        [TamaRegisterComposite(Offset=0x00000040, ShadowOffset=0x00000040, Length=3)]
	        get;
	    }
	
	    /// <summary>Store [2nd](0x0000004C)</summary>
	    LogSeverityLevel LogSeverityLevel {
	        [TamaRegisterLoad(Offset=0x0000004C)]
	        get;
	        [TamaRegisterStore(Offset=0x0000004C)]
	        set;
	    }
	
	    /// <summary>Store [2nd](0x00000050)</summary>
	    BridgeMode Bridge {
	        [TamaRegisterLoad(Offset=0x00000050)]
	        get;
	        [TamaRegisterStore(Offset=0x00000050)]
	        set;
	    }
	
	    /// <summary>Store [2nd](0x00000054)</summary>
	    EncoderTopology EncoderTopology {
	        [TamaRegisterLoad(Offset=0x00000054)]
	        get;
	        [TamaRegisterStore(Offset=0x00000054)]
	        set;
	    }
	
	    /// <summary>Store [2nd](0x00000058)</summary>
	    ControllerTopology ControllerTopology {
	        [TamaRegisterLoad(Offset=0x00000058)]
	        get;
	        [TamaRegisterStore(Offset=0x00000058)]
	        set;
	    }
	
	    /// <summary>
	    /// The position error limit for a two axis gantry.
	    /// </summary>
	    [EditorBrowsable(EditorBrowsableState.Never)]
	    float GantryDeviationLimit {
	        [TamaRegisterLoad(Offset=0x0000005C)]
	        get;
	    }
	
	    PowerSupplyParameters PowerSupply {
	        [TamaRegisterComposite(Offset=0x00000060, ShadowOffset=0x00000060)]
	        get;
	    }
	
	    /// <summary>Store [2nd](0x00000070)</summary>
	    int Options {
	        [TamaRegisterLoad(Offset=0x00000070)]
	        get;
	        [TamaRegisterStore(Offset=0x00000070)]
	        set;
	    }
	
	    /// <summary>Store [2nd](0x00000074)</summary>
	    TimestampShift TimestampShift {
	        [TamaRegisterLoad(Offset=0x00000074)]
	        get;
	        [TamaRegisterStore(Offset=0x00000074)]
	        set;
	    }
	
	    EthernetParameters Ethernet {
	        [TamaRegisterComposite(Offset=0x00000078, ShadowOffset=0x00000078)]
	        get;
	    }
	
	    /// <summary>
	    /// Parameters for local register access.
	    /// </summary>
	    LocalbusAccess Localbus_0 {
	        [TamaRegisterComposite(Offset=0x000000A0, ShadowOffset=0x000000A0)]
	        get;
	    }
	
	    /// <summary>
	    /// Parameters for local register access.
	    /// </summary>
	    LocalbusAccess Localbus_1 {
	        [TamaRegisterComposite(Offset=0x000000C0, ShadowOffset=0x000000C0)]
	        get;
	    }
	
	    /// <summary>
	    /// Parameters for local register access.
	    /// </summary>
	    LocalbusAccess Localbus_2 {
	        [TamaRegisterComposite(Offset=0x000000E0, ShadowOffset=0x000000E0)]
	        get;
	    }
	
	    /// <summary>
	    /// Parameters for local register access.
	    /// </summary>
	    LocalbusAccess Localbus_3 {
	        [TamaRegisterComposite(Offset=0x00000100, ShadowOffset=0x00000100)]
	        get;
	    }
	
	    /// <summary>
	    /// Parameters for local register access.
	    /// </summary>
	    LocalbusAccess Localbus_4 {
	        [TamaRegisterComposite(Offset=0x00000120, ShadowOffset=0x00000120)]
	        get;
	    }
	
	    /// <summary>
	    /// Parameters for local register access.
	    /// </summary>
	    LocalbusAccess Localbus_5 {
	        [TamaRegisterComposite(Offset=0x00000140, ShadowOffset=0x00000140)]
	        get;
	    }
	
	    /// <summary>
	    /// Parameters for local register access.
	    /// </summary>
	    LocalbusAccess Localbus_6 {
	        [TamaRegisterComposite(Offset=0x00000160, ShadowOffset=0x00000160)]
	        get;
	    }
	
	    /// <summary>
	    /// Parameters for local register access.
	    /// </summary>
	    LocalbusAccess Localbus_7 {
	        [TamaRegisterComposite(Offset=0x00000180, ShadowOffset=0x00000180)]
	        get;
	    }
	}
	
	/// <summary>
	/// Load registers.
	/// </summary>
	[GeneratedCode("RegistersToTama.xsl", "24974")]
	public interface GeneralSignalsLoad {
	    /// <summary>
	    /// The average 100kHz timer duration in seconds.
	    /// </summary>
	    float Duration100kHz {
	        [TamaRegisterLoad(Offset=0x00000000)]
	        get;
	    }
	
	    /// <summary>Load [2nd](0x00000004)</summary>
	    float Duration100kHzMin {
	        [TamaRegisterLoad(Offset=0x00000004)]
	        get;
	    }
	
	    /// <summary>Load [2nd](0x00000008)</summary>
	    float Duration100kHzMax {
	        [TamaRegisterLoad(Offset=0x00000008)]
	        get;
	    }
	
	    /// <summary>Load [2nd](0x0000000C)</summary>
	    float Duration10kHz {
	        [TamaRegisterLoad(Offset=0x0000000C)]
	        get;
	    }
	
	    /// <summary>Load [2nd](0x00000010)</summary>
	    float Duration10kHzMin {
	        [TamaRegisterLoad(Offset=0x00000010)]
	        get;
	    }
	
	    /// <summary>Load [2nd](0x00000014)</summary>
	    float Duration10kHzMax {
	        [TamaRegisterLoad(Offset=0x00000014)]
	        get;
	    }
	
	    /// <summary>Load [2nd](0x00000018)</summary>
	    int DurationAsy {
	        [TamaRegisterLoad(Offset=0x00000018)]
	        get;
	    }
	
	    /// <summary>Load [2nd](0x0000001C)</summary>
	    int CounterBad100kHzOrder {
	        [TamaRegisterLoad(Offset=0x0000001C)]
	        get;
	    }
	
	    /// <summary>Load [2nd](0x00000020)</summary>
	    int Counter100kHzLimit {
	        [TamaRegisterLoad(Offset=0x00000020)]
	        get;
	    }
	
	    /// <summary>Load [2nd](0x00000024)</summary>
	    int CounterFpgaTiming {
	        [TamaRegisterLoad(Offset=0x00000024)]
	        get;
	    }
	}
	
	/// <summary>
	/// Load registers.
	/// </summary>
	[GeneratedCode("RegistersToTama.xsl", "24974")]
	public interface GeneralSignalsInternalFirmware {
	    /// <summary>
	    /// The FIRMWARE_NAME as four ASCII characters.
	    /// </summary>
	    int Name {
	        [TamaRegisterLoad(Offset=0x00000000)]
	        get;
	    }
	
	    /// <summary>
	    /// FIRMWARE_HC is a hex encoded decimal number. Examples: 0x00045608 for Hc = 4.56-8RC0, 0x00045600 for Hc = 4.56.
	    /// </summary>
	    int Hc {
	        [TamaRegisterLoad(Offset=0x00000004)]
	        get;
	    }
	
	    /// <summary>
	    /// FIRMWARE_RELEASE as follows: Lower 16 bits: RC-level (0x0000-0xffff)<br />Bits 16 to 21:: NDEBUG, _DEBUG or DEBUG1 to DEBUG3.<br />Bit 12: JTAG<br />Bit 29: Matlab/C.<br />Bit 30: IAR ARM C compiler.<br />Bit 31: IAR INTEL x86 compiler.
	    /// </summary>
	    int Release {
	        [TamaRegisterLoad(Offset=0x00000008)]
	        get;
	    }
	
	    int Rlid {
	        [TamaRegisterLoad(Offset=0x0000000C)]
	        get;
	    }
	
	    int Vmid {
	        [TamaRegisterLoad(Offset=0x00000010)]
	        get;
	    }

	    /// <summary>Load [3th](0x00000014)</summary>
	    [EditorBrowsable(EditorBrowsableState.Never)]
	    int Pad {
	        [TamaRegisterLoad(Offset=0x00000014)]
	        get;
	    }
	}
	
	[GeneratedCode("RegistersToTama.xsl", "24974")]
	public enum HomingCommand {
	    None = 0,
	    Start = 1,
	    Stop = 2,
	    Invalidate = 3,
	    SaveEncoder = 4,
	    InvalidateEncoder = 5,
	    SetPosition = 6,
	}
}
