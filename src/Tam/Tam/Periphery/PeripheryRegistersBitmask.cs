using System.CodeDom.Compiler;
using System.ComponentModel;

namespace Melbenex.Tam.Periphery {
	/// <summary>
	///    Test controls for digital outputs
	/// </summary>
	[EditorBrowsable(EditorBrowsableState.Never)]
	public struct OutputsTestControl {
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		private uint rawValue;
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		internal OutputsTestControl(uint rawValue) {
			this.rawValue = rawValue;
		}
		/// <param name="stateOutputPulseAcceleration">Accelerated pulses from state outputs <br />0 = Normal pulse duration (module 4 µs / terminal 20 µs)  <br />1 = Accelerated pulse duration (for short-term error detection with safe outputs: 2 µs)</param>
		/// <param name="axis0SafeOut1PulseTestFailure">Safe output 1 pulse test failure axis 0 <br />0 = Test passed <br />1 = Test failed</param>
		/// <param name="axis0SafeOut2PulseTestFailure">Safe output 2 pulse test failure axis 0 <br />0 = Test passed <br />1 = Test failed</param>
		/// <param name="axis1SafeOut1PulseTestFailure">Safe output 1 pulse test failure axis 1 <br />0 = Test passed <br />1 = Test failed</param>
		/// <param name="axis1SafeOut2PulseTestFailure">Safe output 2 pulse test failure axis 1 <br />0 = Test passed <br />1 = Test failed</param>
		/// <param name="safeOutputPulseAcceleration">Accelerated pulses from safety controller <br />0 = Normal pulse duration (module 4µs (MP-xx-Cxxx), terminal 20 µs(MS-HX-ECOxxxxx)) <br />1 = Accelerated pulse duration (for short-term error detection with safe outputs: 2µs)</param>
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public OutputsTestControl(bool stateOutputPulseAcceleration, bool axis0SafeOut1PulseTestFailure, bool axis0SafeOut2PulseTestFailure, bool axis1SafeOut1PulseTestFailure, bool axis1SafeOut2PulseTestFailure, bool safeOutputPulseAcceleration) {
			this.rawValue = (uint)(((stateOutputPulseAcceleration ? 1 : 0)<<7) + ((axis0SafeOut1PulseTestFailure ? 1 : 0)<<16) + ((axis0SafeOut2PulseTestFailure ? 1 : 0)<<17) + ((axis1SafeOut1PulseTestFailure ? 1 : 0)<<18) + ((axis1SafeOut2PulseTestFailure ? 1 : 0)<<19) + ((safeOutputPulseAcceleration ? 1 : 0)<<23));
		}
		/// <summary>
		///    Accelerated pulses from state outputs <br />0 = Normal pulse duration (module 4 µs / terminal 20 µs)  <br />1 = Accelerated pulse duration (for short-term error detection with safe outputs: 2 µs)
		/// </summary>
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public bool StateOutputPulseAcceleration {
			get {
				return unchecked (rawValue & 128u)>>7==1u;
			}
			set {
				rawValue = (uint)((rawValue & 0xFFFFFF7F) + (uint)((value ? 1 : 0)<<7));
			}
		}
		/// <summary>
		///    Safe output 1 pulse test failure axis 0 <br />0 = Test passed <br />1 = Test failed
		/// </summary>
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public bool Axis0SafeOut1PulseTestFailure {
			get {
				return unchecked (rawValue & 65536u)>>16==1u;
			}
			set {
				rawValue = (uint)((rawValue & 0xFFFEFFFF) + (uint)((value ? 1 : 0)<<16));
			}
		}
		/// <summary>
		///    Safe output 2 pulse test failure axis 0 <br />0 = Test passed <br />1 = Test failed
		/// </summary>
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public bool Axis0SafeOut2PulseTestFailure {
			get {
				return unchecked (rawValue & 131072u)>>17==1u;
			}
			set {
				rawValue = (uint)((rawValue & 0xFFFDFFFF) + (uint)((value ? 1 : 0)<<17));
			}
		}
		/// <summary>
		///    Safe output 1 pulse test failure axis 1 <br />0 = Test passed <br />1 = Test failed
		/// </summary>
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public bool Axis1SafeOut1PulseTestFailure {
			get {
				return unchecked (rawValue & 262144u)>>18==1u;
			}
			set {
				rawValue = (uint)((rawValue & 0xFFFBFFFF) + (uint)((value ? 1 : 0)<<18));
			}
		}
		/// <summary>
		///    Safe output 2 pulse test failure axis 1 <br />0 = Test passed <br />1 = Test failed
		/// </summary>
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public bool Axis1SafeOut2PulseTestFailure {
			get {
				return unchecked (rawValue & 524288u)>>19==1u;
			}
			set {
				rawValue = (uint)((rawValue & 0xFFF7FFFF) + (uint)((value ? 1 : 0)<<19));
			}
		}
		/// <summary>
		///    Accelerated pulses from safety controller <br />0 = Normal pulse duration (module 4µs (MP-xx-Cxxx), terminal 20 µs(MS-HX-ECOxxxxx)) <br />1 = Accelerated pulse duration (for short-term error detection with safe outputs: 2µs)
		/// </summary>
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public bool SafeOutputPulseAcceleration {
			get {
				return unchecked (rawValue & 8388608u)>>23==1u;
			}
			set {
				rawValue = (uint)((rawValue & 0xFF7FFFFF) + (uint)((value ? 1 : 0)<<23));
			}
		}
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public static bool operator ==(OutputsTestControl v1, OutputsTestControl v2) {
			return v1.Equals(v2);
		}
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public static bool operator !=(OutputsTestControl v1, OutputsTestControl v2) {
			return !v1.Equals(v2);
		}
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public static implicit operator OutputsTestControl(uint value) {
			return new OutputsTestControl(value);
		}
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public static implicit operator uint(OutputsTestControl value) {
			return value.rawValue;
		}
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public static OutputsTestControl ToOutputsTestControl(uint value) {
			return new OutputsTestControl(value);
		}
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public static uint ToUint32(OutputsTestControl value) {
			return value.rawValue;
		}
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public bool Equals(OutputsTestControl other) {
			return this.rawValue == other.rawValue;
		}
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public override bool Equals(object obj) {
			if (!(obj is OutputsTestControl)) {
				return false;
			}
			return this.rawValue == ((OutputsTestControl)obj).rawValue;
		}
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public override int GetHashCode() {
			return rawValue.GetHashCode();
		}
	}
	/// <summary>
	///    Control for safe encoder test function
	/// </summary>
	[EditorBrowsable(EditorBrowsableState.Never)]
	public struct SafeEncoderTestControl {
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		private uint rawValue;
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		internal SafeEncoderTestControl(uint rawValue) {
			this.rawValue = rawValue;
		}
		/// <param name="axis0SafeEncTest1Failure">SafeEnc1 test 1 failure <br />0 = Test passed <br />1 = Test failed</param>
		/// <param name="axis0SafeEncTest2Failure">SafeEnc1 test 2 failure <br />0 = Test passed <br />1 = Test failed</param>
		/// <param name="axis0SafeEncTest3Failure">SafeEnc1 test 3 failure <br />0 = Test passed <br />1 = Test failed</param>
		/// <param name="axis0SafeEncSetPosition">Execute safe encoder 1 set position command <br />This bit automatically switches back to zero after execution</param>
		/// <param name="axis1SafeEncTest1Failure">SafeEnc2 test 1 failure <br />0 = Test passed <br />1 = Test failed</param>
		/// <param name="axis1SafeEncTest2Failure">SafeEnc2 test 2 failure <br />0 = Test passed <br />1 = Test failed</param>
		/// <param name="axis1SafeEncTest3Failure">SafeEnc2 test 3 failure <br />0 = Test passed <br />1 = Test failed</param>
		/// <param name="axis1SafeEncSetPosition">Execute safe encoder 2 set position command <br />This bit automatically switches back to zero after execution</param>
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public SafeEncoderTestControl(bool axis0SafeEncTest1Failure, bool axis0SafeEncTest2Failure, bool axis0SafeEncTest3Failure, bool axis0SafeEncSetPosition, bool axis1SafeEncTest1Failure, bool axis1SafeEncTest2Failure, bool axis1SafeEncTest3Failure, bool axis1SafeEncSetPosition) {
			this.rawValue = (uint)((axis0SafeEncTest1Failure ? 1 : 0) + ((axis0SafeEncTest2Failure ? 1 : 0)<<1) + ((axis0SafeEncTest3Failure ? 1 : 0)<<2) + ((axis0SafeEncSetPosition ? 1 : 0)<<7) + ((axis1SafeEncTest1Failure ? 1 : 0)<<16) + ((axis1SafeEncTest2Failure ? 1 : 0)<<17) + ((axis1SafeEncTest3Failure ? 1 : 0)<<18) + ((axis1SafeEncSetPosition ? 1 : 0)<<23));
		}
		/// <summary>
		///    SafeEnc1 test 1 failure <br />0 = Test passed <br />1 = Test failed
		/// </summary>
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public bool Axis0SafeEncTest1Failure {
			get {
				return unchecked (rawValue & 1u)==1u;
			}
			set {
				rawValue = (uint)((rawValue & 0xFFFFFFFE) + (uint)((value ? 1: 0)));
			}
		}
		/// <summary>
		///    SafeEnc1 test 2 failure <br />0 = Test passed <br />1 = Test failed
		/// </summary>
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public bool Axis0SafeEncTest2Failure {
			get {
				return unchecked (rawValue & 2u)>>1==1u;
			}
			set {
				rawValue = (uint)((rawValue & 0xFFFFFFFD) + (uint)((value ? 1 : 0) << 1));
			}
		}
		/// <summary>
		///    SafeEnc1 test 3 failure <br />0 = Test passed <br />1 = Test failed
		/// </summary>
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public bool Axis0SafeEncTest3Failure {
			get {
				return unchecked (rawValue & 4u)>>2==1u;
			}
			set {
				rawValue = (uint)((rawValue & 0xFFFFFFFB) + (uint)((value ? 1:0) << 2));
			}
		}
		/// <summary>
		///    Execute safe encoder 1 set position command <br />This bit automatically switches back to zero after execution
		/// </summary>
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public bool Axis0SafeEncSetPosition {
			get {
				return unchecked (rawValue & 128u)>>7==1u;
			}
			set {
				rawValue = (uint)((rawValue & 0xFFFFFF7F) + (uint)((value ? 1:0)<<7));
			}
		}
		/// <summary>
		///    SafeEnc2 test 1 failure <br />0 = Test passed <br />1 = Test failed
		/// </summary>
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public bool Axis1SafeEncTest1Failure {
			get {
				return unchecked (rawValue & 65536u)>>16==1u;
			}
			set {
				rawValue = (uint)((rawValue & 0xFFFEFFFF) + (uint)((value ? 1:0) << 16));
			}
		}
		/// <summary>
		///    SafeEnc2 test 2 failure <br />0 = Test passed <br />1 = Test failed
		/// </summary>
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public bool Axis1SafeEncTest2Failure {
			get {
				return unchecked (rawValue & 131072u)>>17==1u;
			}
			set {
				rawValue = (uint)((rawValue & 0xFFFDFFFF) + (uint)((value ? 1:0)<<17));
			}
		}
		/// <summary>
		///    SafeEnc2 test 3 failure <br />0 = Test passed <br />1 = Test failed
		/// </summary>
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public bool Axis1SafeEncTest3Failure {
			get {
				return unchecked (rawValue & 262144u)>>18==1u;
			}
			set {
				rawValue = (uint)((rawValue & 0xFFFBFFFF) + (uint)((value ? 1:0)<<18));
			}
		}
		/// <summary>
		///    Execute safe encoder 2 set position command <br />This bit automatically switches back to zero after execution
		/// </summary>
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public bool Axis1SafeEncSetPosition {
			get {
				return unchecked (rawValue & 8388608u)>>23==1u;
			}
			set {
				rawValue = (uint)((rawValue & 0xFF7FFFFF) + (uint)((value ? 1:0)<<23));
			}
		}
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public static bool operator ==(SafeEncoderTestControl v1, SafeEncoderTestControl v2) {
			return v1.Equals(v2);
		}
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public static bool operator !=(SafeEncoderTestControl v1, SafeEncoderTestControl v2) {
			return !v1.Equals(v2);
		}
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public static implicit operator SafeEncoderTestControl(uint value) {
			return new SafeEncoderTestControl(value);
		}
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public static implicit operator uint(SafeEncoderTestControl value) {
			return value.rawValue;
		}
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public static SafeEncoderTestControl ToSafeEncoderTestControl(uint value) {
			return new SafeEncoderTestControl(value);
		}
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public static uint ToUint32(SafeEncoderTestControl value) {
			return value.rawValue;
		}
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public bool Equals(SafeEncoderTestControl other) {
			return this.rawValue == other.rawValue;
		}
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public override bool Equals(object obj) {
			if (!(obj is SafeEncoderTestControl)) {
				return false;
			}
			return this.rawValue == ((SafeEncoderTestControl)obj).rawValue;
		}
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public override int GetHashCode() {
			return rawValue.GetHashCode();
		}
	}
	/// <summary>
	///    Logic input states
	/// </summary>
	[EditorBrowsable(EditorBrowsableState.Never)]
	public struct LogicInputsState {
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		private readonly uint rawValue;
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		internal LogicInputsState(uint rawValue) {
			this.rawValue = rawValue;
		}
		/// <param name="logicInput1">Logic input 1 state <br />0 = Low-state at input <br />1 = High-state at input</param>
		/// <param name="logicInput2">Logic input 2 state <br />0 = Low-state at input <br />1 = High-state at input</param>
		/// <param name="logicInput3">Logic input 3 state <br />0 = Low-state at input <br />1 = High-state at input</param>
		/// <param name="logicInput4">Logic input 4 state <br />0 = Low-state at input <br />1 = High-state at input</param>
		/// <param name="logicInput5">Logic input 5 state <br />0 = Low-state at input <br />1 = High-state at input</param>
		/// <param name="logicInput6">Logic input 6 state <br />0 = Low-state at input <br />1 = High-state at input</param>
		/// <param name="logicInput7">Logic input 7 state <br />0 = Low-state at input <br />1 = High-state at input</param>
		/// <param name="logicInput8">Logic input 8 state <br />0 = Low-state at input <br />1 = High-state at input</param>
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public LogicInputsState(bool logicInput1, bool logicInput2, bool logicInput3, bool logicInput4, bool logicInput5, bool logicInput6, bool logicInput7, bool logicInput8) {
			this.rawValue = (uint)((logicInput1 ? 1 : 0) + ((logicInput2 ? 1 : 0)<<1) + ((logicInput3 ? 1 : 0)<<2) + ((logicInput4 ? 1 : 0)<<3) + ((logicInput5 ? 1 : 0)<<4) + ((logicInput6 ? 1 : 0)<<5) + ((logicInput7 ? 1 : 0)<<6) + ((logicInput8 ? 1 : 0)<<7));
		}
		/// <summary>
		///    Logic input 1 state <br />0 = Low-state at input <br />1 = High-state at input
		/// </summary>
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public bool LogicInput1 {
			get {
				return unchecked (rawValue & 1u)==1u;
			}
		}
		/// <summary>
		///    Logic input 2 state <br />0 = Low-state at input <br />1 = High-state at input
		/// </summary>
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public bool LogicInput2 {
			get {
				return unchecked (rawValue & 2u)>>1==1u;
			}
		}
		/// <summary>
		///    Logic input 3 state <br />0 = Low-state at input <br />1 = High-state at input
		/// </summary>
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public bool LogicInput3 {
			get {
				return unchecked (rawValue & 4u)>>2==1u;
			}
		}
		/// <summary>
		///    Logic input 4 state <br />0 = Low-state at input <br />1 = High-state at input
		/// </summary>
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public bool LogicInput4 {
			get {
				return unchecked (rawValue & 8u)>>3==1u;
			}
		}
		/// <summary>
		///    Logic input 5 state <br />0 = Low-state at input <br />1 = High-state at input
		/// </summary>
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public bool LogicInput5 {
			get {
				return unchecked (rawValue & 16u)>>4==1u;
			}
		}
		/// <summary>
		///    Logic input 6 state <br />0 = Low-state at input <br />1 = High-state at input
		/// </summary>
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public bool LogicInput6 {
			get {
				return unchecked (rawValue & 32u)>>5==1u;
			}
		}
		/// <summary>
		///    Logic input 7 state <br />0 = Low-state at input <br />1 = High-state at input
		/// </summary>
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public bool LogicInput7 {
			get {
				return unchecked (rawValue & 64u)>>6==1u;
			}
		}
		/// <summary>
		///    Logic input 8 state <br />0 = Low-state at input <br />1 = High-state at input
		/// </summary>
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public bool LogicInput8 {
			get {
				return unchecked (rawValue & 128u)>>7==1u;
			}
		}
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public static bool operator ==(LogicInputsState v1, LogicInputsState v2) {
			return v1.Equals(v2);
		}
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public static bool operator !=(LogicInputsState v1, LogicInputsState v2) {
			return !v1.Equals(v2);
		}
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public static implicit operator LogicInputsState(uint value) {
			return new LogicInputsState(value);
		}
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public static implicit operator uint(LogicInputsState value) {
			return value.rawValue;
		}
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public static LogicInputsState ToLogicInputsState(uint value) {
			return new LogicInputsState(value);
		}
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public static uint ToUint32(LogicInputsState value) {
			return value.rawValue;
		}
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public bool Equals(LogicInputsState other) {
			return this.rawValue == other.rawValue;
		}
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public override bool Equals(object obj) {
			if (!(obj is LogicInputsState)) {
				return false;
			}
			return this.rawValue == ((LogicInputsState)obj).rawValue;
		}
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public override int GetHashCode() {
			return rawValue.GetHashCode();
		}
	}
	/// <summary>
	///    State output states
	/// </summary>
	[EditorBrowsable(EditorBrowsableState.Never)]
	public struct StateOutputsState {
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		private readonly uint rawValue;
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		internal StateOutputsState(uint rawValue) {
			this.rawValue = rawValue;
		}
		/// <param name="stateOutput1">State output 1 state <br />0 = Low-state at output <br />1 = High-state at output</param>
		/// <param name="stateOutput2">State output 2 state <br />0 = Low-state at output <br />1 = High-state at output</param>
		/// <param name="stateOutput3">State output 3 state <br />0 = Low-state at output <br />1 = High-state at output</param>
		/// <param name="stateOutput4">State output 4 state <br />0 = Low-state at output <br />1 = High-state at output</param>
		/// <param name="stateOutput5">State output 5 state <br />0 = Low-state at output <br />1 = High-state at output</param>
		/// <param name="stateOutput6">State output 6 state <br />0 = Low-state at output <br />1 = High-state at output</param>
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public StateOutputsState(bool stateOutput1, bool stateOutput2, bool stateOutput3, bool stateOutput4, bool stateOutput5, bool stateOutput6) {
			this.rawValue = (uint)((stateOutput1 ? 1 : 0) + ((stateOutput2 ? 1 : 0)<<1) + ((stateOutput3 ? 1 : 0)<<2) + ((stateOutput4 ? 1 : 0)<<3) + ((stateOutput5 ? 1 : 0)<<4) + ((stateOutput6 ? 1 : 0)<<5));
		}
		/// <summary>
		///    State output 1 state <br />0 = Low-state at output <br />1 = High-state at output
		/// </summary>
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public bool StateOutput1 {
			get {
				return unchecked (rawValue & 1u)==1u;
			}
		}
		/// <summary>
		///    State output 2 state <br />0 = Low-state at output <br />1 = High-state at output
		/// </summary>
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public bool StateOutput2 {
			get {
				return unchecked (rawValue & 2u)>>1==1u;
			}
		}
		/// <summary>
		///    State output 3 state <br />0 = Low-state at output <br />1 = High-state at output
		/// </summary>
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public bool StateOutput3 {
			get {
				return unchecked (rawValue & 4u)>>2==1u;
			}
		}
		/// <summary>
		///    State output 4 state <br />0 = Low-state at output <br />1 = High-state at output
		/// </summary>
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public bool StateOutput4 {
			get {
				return unchecked (rawValue & 8u)>>3==1u;
			}
		}
		/// <summary>
		///    State output 5 state <br />0 = Low-state at output <br />1 = High-state at output
		/// </summary>
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public bool StateOutput5 {
			get {
				return unchecked (rawValue & 16u)>>4==1u;
			}
		}
		/// <summary>
		///    State output 6 state <br />0 = Low-state at output <br />1 = High-state at output
		/// </summary>
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public bool StateOutput6 {
			get {
				return unchecked (rawValue & 32u)>>5==1u;
			}
		}
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public static bool operator ==(StateOutputsState v1, StateOutputsState v2) {
			return v1.Equals(v2);
		}
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public static bool operator !=(StateOutputsState v1, StateOutputsState v2) {
			return !v1.Equals(v2);
		}
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public static implicit operator StateOutputsState(uint value) {
			return new StateOutputsState(value);
		}
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public static implicit operator uint(StateOutputsState value) {
			return value.rawValue;
		}
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public static StateOutputsState ToStateOutputsState(uint value) {
			return new StateOutputsState(value);
		}
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public static uint ToUint32(StateOutputsState value) {
			return value.rawValue;
		}
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public bool Equals(StateOutputsState other) {
			return this.rawValue == other.rawValue;
		}
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public override bool Equals(object obj) {
			if (!(obj is StateOutputsState)) {
				return false;
			}
			return this.rawValue == ((StateOutputsState)obj).rawValue;
		}
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public override int GetHashCode() {
			return rawValue.GetHashCode();
		}
	}
}
