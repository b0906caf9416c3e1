namespace Melbenex.Tama.Rlid19 {

	using System;
	using System.CodeDom.Compiler;
	using System.ComponentModel;
	using Melbenex.TriaLink;
	using Melbenex.Tama.Registers;
	using Melbenex.Tam.Registers;

	/// <summary>TAMA</summary>
	[GeneratedCode("RegistersToTama.xsl", "24974")]
	public interface Tama {

		/// <summary>Code Memory</summary>
		ITamaArray<Int32> CodeMemory {
			[TamaRegisterComposite(Offset = 0x0, ShadowOffset = 0x0, Length = 10000)]
			get;
		}

		/// <summary>Asynchronous VM State</summary>
		TamaVirtualMachineState AsynchronousVirtualMachineState {
			[TamaRegisterLoad(Offset = 40000)]
			get;
		}

		/// <summary>Asynchronous Main Command</summary>
		Int32 AsynchronousMainCommand {
			[TamaRegisterLoad(Offset = 40004)]
			get;
			[TamaRegisterStore(Offset = 40004)]
			set;
		}

		/// <summary>Asynchronous Main State</summary>
		Int32 AsynchronousMainState {
			[TamaRegisterLoad(Offset = 40008)]
			get;
			[TamaRegisterStore(Offset = 40008)]
			set;
		}

		/// <summary>Asynchronous Stack Offset</summary>
		Int32 AsynchronousStackOffset {
			[TamaRegisterLoad(Offset = 40012)]
			get;
		}

		/// <summary>Isochronous VM State</summary>
		TamaVirtualMachineState IsochronousVirtualMachineState {
			[TamaRegisterLoad(Offset = 40016)]
			get;
		}

		/// <summary>Isochronous Main Command</summary>
		Int32 IsochronousMainCommand {
			[TamaRegisterLoad(Offset = 40020)]
			get;
			[TamaRegisterStore(Offset = 40020)]
			set;
		}

		/// <summary>Isochronous Main State</summary>
		Int32 IsochronousMainState {
			[TamaRegisterLoad(Offset = 40024)]
			get;
			[TamaRegisterStore(Offset = 40024)]
			set;
		}

		/// <summary>Isochronous Stack Offset</summary>
		Int32 IsochronousStackOffset {
			[TamaRegisterLoad(Offset = 40028)]
			get;
		}
	}

	/// <summary>Test Generator Commands</summary>
	[GeneratedCode("RegistersToTama.xsl", "24974")]
	public interface TestGeneratorCommands {

		/// <summary>Command</summary>
		TestSignalCommand Command {
			[TamaRegisterLoad(Offset = 0)]
			get;
			[TamaRegisterStore(Offset = 0)]
			set;
		}

		/// <summary>Pad Frame Size</summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		Int32 PadFrameSize {
			[TamaRegisterLoad(Offset = 4)]
			get;
		}

		/// <summary>Frequency</summary>
		Single Frequency {
			[TamaRegisterLoad(Offset = 8)]
			get;
			[TamaRegisterStore(Offset = 8)]
			set;
		}

		/// <summary>Amplitude</summary>
		Single Amplitude {
			[TamaRegisterLoad(Offset = 12)]
			get;
			[TamaRegisterStore(Offset = 12)]
			set;
		}

		/// <summary>Offset</summary>
		Single Offset {
			[TamaRegisterLoad(Offset = 16)]
			get;
			[TamaRegisterStore(Offset = 16)]
			set;
		}

		/// <summary>Ramp Time</summary>
		Single RampTime {
			[TamaRegisterLoad(Offset = 20)]
			get;
			[TamaRegisterStore(Offset = 20)]
			set;
		}

		/// <summary>Commutation Angle</summary>
		Single CommutationAngle {
			[TamaRegisterLoad(Offset = 24)]
			get;
			[TamaRegisterStore(Offset = 24)]
			set;
		}

		/// <summary>Pad</summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		Int32 Pad {
			[TamaRegisterLoad(Offset = 28)]
			get;
		}
	}

	/// <summary>Test Generator Output</summary>
	[GeneratedCode("RegistersToTama.xsl", "24974")]
	public interface TestGeneratorOutput {

		/// <summary>
		/// The current output of the test generator.
		/// </summary>
		Single Output {
			[TamaRegisterLoad(Offset = 0)]
			get;
		}

		/// <summary>
		/// State of the test generator.
		/// </summary>
		TestSignalCommand State {
			[TamaRegisterLoad(Offset = 4)]
			get;
		}
	}

	/// <summary>Three Level</summary>
	[GeneratedCode("RegistersToTama.xsl", "24974")]
	public interface ThreeLevel {

		/// <summary>
		/// [V]
		/// The current positive center potential relative to the negative center potential of the DC link.
		/// </summary>
		Single CenterVoltage {
			[TamaRegisterLoad(Offset = 0)]
			get;
		}

		/// <summary>
		/// [A]
		/// Current of the center potential.
		/// </summary>
		Single CenterCurrent {
			[TamaRegisterLoad(Offset = 4)]
			get;
		}

		/// <summary>
		/// State of the ThreeLevel algorithm.
		/// </summary>
		Int32 State {
			[TamaRegisterLoad(Offset = 8)]
			get;
		}

		/// <summary>
		/// Hysterese counter.
		/// </summary>
		Int32 CountHysterese {
			[TamaRegisterLoad(Offset = 12)]
			get;
		}

		/// <summary>
		/// Counter for the amount of detected measurements above an offset.
		/// </summary>
		Single CountUp {
			[TamaRegisterLoad(Offset = 16)]
			get;
		}

		/// <summary>
		/// Counter for the amount of detected measurements below an offset.
		/// </summary>
		Single CountDown {
			[TamaRegisterLoad(Offset = 20)]
			get;
		}
	}

	/// <summary>Touch Probe Commands</summary>
	[GeneratedCode("RegistersToTama.xsl", "24974")]
	public interface TouchProbeCommands {

		/// <summary>
		/// The source of the touch probe trigger signal.
		/// </summary>
		Int32 Source {
			[TamaRegisterLoad(Offset = 0)]
			get;
			[TamaRegisterStore(Offset = 0)]
			set;
		}

		/// <summary>
		/// The function of the touch probe.
		/// </summary>
		Int32 Function {
			[TamaRegisterLoad(Offset = 4)]
			get;
			[TamaRegisterStore(Offset = 4)]
			set;
		}

		/// <summary>
		/// The main command for the touch probe.
		/// </summary>
		Int32 State {
			[TamaRegisterLoad(Offset = 8)]
			get;
			[TamaRegisterStore(Offset = 8)]
			set;
		}

		/// <summary>Pad</summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		Int32 Pad {
			[TamaRegisterLoad(Offset = 12)]
			get;
		}
	}

	/// <summary>USB Signals</summary>
	[GeneratedCode("RegistersToTama.xsl", "24974")]
	public interface UsbSignals {

		/// <summary>Connected</summary>
		Boolean Connected {
			[TamaRegisterLoad(Offset = 0)]
			get;
		}

		/// <summary>State</summary>
		Int32 State {
			[TamaRegisterLoad(Offset = 4)]
			get;
		}

		/// <summary>Pad B</summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		UInt32 PadB {
			[TamaRegisterLoad(Offset = 8)]
			get;
		}

		/// <summary>Pad C</summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		UInt32 PadC {
			[TamaRegisterLoad(Offset = 12)]
			get;
		}

		/// <summary>Stalled</summary>
		UInt32 AsyOutStalled {
			[TamaRegisterLoad(Offset = 16)]
			get;
		}

		/// <summary>Receive Error</summary>
		UInt32 AsyOutReceiveError {
			[TamaRegisterLoad(Offset = 20)]
			get;
		}

		/// <summary>Count</summary>
		UInt32 AsyOutCount {
			[TamaRegisterLoad(Offset = 24)]
			get;
		}

		/// <summary>Size Error</summary>
		Int32 AsyOutSizeError {
			[TamaRegisterLoad(Offset = 28)]
			get;
		}

		/// <summary>Pad 4B</summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		UInt32 Pad4B {
			[TamaRegisterLoad(Offset = 32)]
			get;
		}

		/// <summary>Pad 4C</summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		UInt32 Pad4C {
			[TamaRegisterLoad(Offset = 36)]
			get;
		}

		/// <summary>Stalled</summary>
		UInt32 AsyInStalled {
			[TamaRegisterLoad(Offset = 40)]
			get;
		}

		/// <summary>Send Error</summary>
		UInt32 AsyInSendError {
			[TamaRegisterLoad(Offset = 44)]
			get;
		}

		/// <summary>Count</summary>
		UInt32 AsyInCount {
			[TamaRegisterLoad(Offset = 48)]
			get;
		}

		/// <summary>Pad 2</summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		UInt32 Pad2 {
			[TamaRegisterLoad(Offset = 52)]
			get;
		}

		/// <summary>Queue Error</summary>
		UInt32 AsyInLocalMessageQueueError {
			[TamaRegisterLoad(Offset = 56)]
			get;
		}

		/// <summary>Pad 2C</summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		UInt32 Pad2C {
			[TamaRegisterLoad(Offset = 60)]
			get;
		}

		/// <summary>Stalled</summary>
		UInt32 IsoOutStalled {
			[TamaRegisterLoad(Offset = 64)]
			get;
		}

		/// <summary>Receive Error</summary>
		UInt32 IsoOutReceiveError {
			[TamaRegisterLoad(Offset = 68)]
			get;
		}

		/// <summary>Count</summary>
		UInt32 IsoOutCount {
			[TamaRegisterLoad(Offset = 72)]
			get;
		}

		/// <summary>Size Error</summary>
		UInt32 IsoOutSizeError {
			[TamaRegisterLoad(Offset = 76)]
			get;
		}

		/// <summary>Pad 3B</summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		UInt32 Pad3B {
			[TamaRegisterLoad(Offset = 80)]
			get;
		}

		/// <summary>Pad 3C</summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		UInt32 Pad3C {
			[TamaRegisterLoad(Offset = 84)]
			get;
		}

		/// <summary>Stalled</summary>
		UInt32 IsoInStalled {
			[TamaRegisterLoad(Offset = 88)]
			get;
		}

		/// <summary>Send Error</summary>
		UInt32 IsoInSendError {
			[TamaRegisterLoad(Offset = 92)]
			get;
		}

		/// <summary>Count</summary>
		UInt32 IsoInCount {
			[TamaRegisterLoad(Offset = 96)]
			get;
		}

		/// <summary>Pad 5</summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		UInt32 Pad5 {
			[TamaRegisterLoad(Offset = 100)]
			get;
		}

		/// <summary>Pad 5B</summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		UInt32 Pad5B {
			[TamaRegisterLoad(Offset = 104)]
			get;
		}

		/// <summary>Pad 5C</summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		UInt32 Pad5C {
			[TamaRegisterLoad(Offset = 108)]
			get;
		}
	}

	/// <summary>Timestamp Shift</summary>
	[GeneratedCode("RegistersToTama.xsl", "24974")]
	public enum TimestampShift {

		/// <summary>Standard</summary>
		Standard = 0,

		/// <summary>Legacy</summary>
		Legacy = 1
	}
}
