using System;
using System.CodeDom.Compiler;
using System.ComponentModel;

namespace Melbenex.Tam.Periphery {

	#region SafeFuncConfigReg


	[EditorBrowsable(EditorBrowsableState.Never)]
	public struct SafeFuncConfigReg {

			#region
			[GeneratedCode(@"PeripheryRegistersToCsharp.xsl", @"24974")]
			private uint rawValue;

			[GeneratedCode(@"PeripheryRegistersToCsharp.xsl", @"24974")]
			internal SafeFuncConfigReg(uint rawValue) {
				this.rawValue = rawValue;
			}

			
			[GeneratedCode(@"PeripheryRegistersToCsharp.xsl", @"24974")]
			public SafeFuncConfigReg(LogInputSelect activationSource, StateOutSelect stateOutput, SafeAction safeAction, ErrorAction errorAction, LogInputSelect deActivationSource, SafeFunctionMode safeFunctionMode) {
				if ((uint)((LogInputSelect)(uint)activationSource) > 15) throw new ArgumentOutOfRangeException($"{nameof(activationSource)}", activationSource, @"Periphery: Value does not fit.");
				if ((uint)((StateOutSelect)(StateOutSelect)((uint)stateOutput << 4)) > 240) throw new ArgumentOutOfRangeException($"{nameof(stateOutput)}", stateOutput, @"Periphery: Value does not fit.");
				if ((uint)((SafeAction)(SafeAction)((uint)safeAction << 8)) > 3840) throw new ArgumentOutOfRangeException($"{nameof(safeAction)}", safeAction, @"Periphery: Value does not fit.");
				if ((uint)((ErrorAction)(ErrorAction)((uint)errorAction << 12)) > 61440) throw new ArgumentOutOfRangeException($"{nameof(errorAction)}", errorAction, @"Periphery: Value does not fit.");
				if ((uint)((LogInputSelect)(LogInputSelect)((uint)deActivationSource << 16)) > 983040) throw new ArgumentOutOfRangeException($"{nameof(deActivationSource)}", deActivationSource, @"Periphery: Value does not fit.");
				if ((uint)((SafeFunctionMode)(SafeFunctionMode)((uint)safeFunctionMode << 20)) > 3145728) throw new ArgumentOutOfRangeException($"{nameof(safeFunctionMode)}", safeFunctionMode, @"Periphery: Value does not fit.");
				rawValue = Convert.ToUInt32(activationSource) + (Convert.ToUInt32(stateOutput) << 4) + (Convert.ToUInt32(safeAction) << 8) + (Convert.ToUInt32(errorAction) << 12) + (Convert.ToUInt32(deActivationSource) << 16) + (Convert.ToUInt32(safeFunctionMode) << 20);
			}

			[GeneratedCode(@"PeripheryRegistersToCsharp.xsl", @"24974")]
			public LogInputSelect ActivationSource {
				get { return (LogInputSelect)(LogInputSelect)(rawValue & 15); }
				set {
					if ((uint)((LogInputSelect)(uint)value) > 15) throw new ArgumentOutOfRangeException($"{nameof(value)}", value, @"Periphery: Value does not fit.");
					rawValue = (uint)((rawValue & 18446744073709551600) + Convert.ToUInt32(value));
				}
			}

			[GeneratedCode(@"PeripheryRegistersToCsharp.xsl", @"24974")]
			public StateOutSelect StateOutput {
				get { return (StateOutSelect)((rawValue & 240) >> 4); }
				set { 
					if ((uint)((StateOutSelect)(StateOutSelect)((uint)value << 4)) > 240) throw new ArgumentOutOfRangeException($"{nameof(value)}", value, @"Periphery: Value does not fit.");
					rawValue = (uint)((rawValue & 18446744073709551375) + (Convert.ToUInt32(value) << 4));
				}
			}

			[GeneratedCode(@"PeripheryRegistersToCsharp.xsl", @"24974")]
			public SafeAction SafeAction {
				get { return (SafeAction)((rawValue & 3840) >> 8); }
				set { 
					if ((uint)((SafeAction)(SafeAction)((uint)value << 8)) > 3840) throw new ArgumentOutOfRangeException($"{nameof(value)}", value, @"Periphery: Value does not fit.");
					rawValue = (uint)((rawValue & 18446744073709547775) + (Convert.ToUInt32(value) << 8));
				}
			}

			[GeneratedCode(@"PeripheryRegistersToCsharp.xsl", @"24974")]
			public ErrorAction ErrorAction {
				get { return (ErrorAction)((rawValue & 61440) >> 12); }
				set { 
					if ((uint)((ErrorAction)(ErrorAction)((uint)value << 12)) > 61440) throw new ArgumentOutOfRangeException($"{nameof(value)}", value, @"Periphery: Value does not fit.");
					rawValue = (uint)((rawValue & 18446744073709490175) + (Convert.ToUInt32(value) << 12));
				}
			}

			[GeneratedCode(@"PeripheryRegistersToCsharp.xsl", @"24974")]
			public LogInputSelect DeActivationSource {
				get { return (LogInputSelect)((rawValue & 983040) >> 16); }
				set { 
					if ((uint)((LogInputSelect)(LogInputSelect)((uint)value << 16)) > 983040) throw new ArgumentOutOfRangeException($"{nameof(value)}", value, @"Periphery: Value does not fit.");
					rawValue = (uint)((rawValue & 18446744073708568575) + (Convert.ToUInt32(value) << 16));
				}
			}

			[GeneratedCode(@"PeripheryRegistersToCsharp.xsl", @"24974")]
			public SafeFunctionMode SafeFunctionMode {
				get { return (SafeFunctionMode)((rawValue & 3145728) >> 20); }
				set { 
					if ((uint)((SafeFunctionMode)(SafeFunctionMode)((uint)value << 20)) > 3145728) throw new ArgumentOutOfRangeException($"{nameof(value)}", value, @"Periphery: Value does not fit.");
					rawValue = (uint)((rawValue & 18446744073706405887) + (Convert.ToUInt32(value) << 20));
				}
			}

			[GeneratedCode(@"PeripheryRegistersToCsharp.xsl", @"24974")]
			public static bool operator ==(SafeFuncConfigReg v1, SafeFuncConfigReg v2) {
				return v1.Equals(v2);
			}

			[GeneratedCode(@"PeripheryRegistersToCsharp.xsl", @"24974")]
			public static bool operator !=(SafeFuncConfigReg v1, SafeFuncConfigReg v2) {
				return !v1.Equals(v2);
			}

			[GeneratedCode(@"PeripheryRegistersToCsharp.xsl", @"24974")]
			public static implicit operator SafeFuncConfigReg(uint value) {
				return new SafeFuncConfigReg(value);
			}

			[GeneratedCode(@"PeripheryRegistersToCsharp.xsl", @"24974")]
			public static implicit operator uint(SafeFuncConfigReg value) {
				return value.rawValue;
			}

			[GeneratedCode(@"PeripheryRegistersToCsharp.xsl", @"24974")]
			public static SafeFuncConfigReg ToSafeFuncConfigReg(uint value) {
				return new SafeFuncConfigReg(value);
			}

			[GeneratedCode(@"PeripheryRegistersToCsharp.xsl", @"24974")]
			public static uint ToUint32(SafeFuncConfigReg value) {
				return value.rawValue;
			}

			[GeneratedCode(@"PeripheryRegistersToCsharp.xsl", @"24974")]
			public bool Equals(SafeFuncConfigReg other) {
				return rawValue == other.rawValue;
			}

			[GeneratedCode(@"PeripheryRegistersToCsharp.xsl", @"24974")]
			public override bool Equals(object obj) {
				if (!(obj is SafeFuncConfigReg)) return false;
				return rawValue == ((SafeFuncConfigReg)obj).rawValue;
			}

			[GeneratedCode(@"PeripheryRegistersToCsharp.xsl", @"24974")]
			public override int GetHashCode() {
				return rawValue.GetHashCode();
			}

			#endregion

	}

	#endregion


	#region SafeFunctionTimes


	[EditorBrowsable(EditorBrowsableState.Never)]
	public struct SafeFunctionTimes {

			#region
			[GeneratedCode(@"PeripheryRegistersToCsharp.xsl", @"24974")]
			private uint rawValue;

			[GeneratedCode(@"PeripheryRegistersToCsharp.xsl", @"24974")]
			internal SafeFunctionTimes(uint rawValue) {
				this.rawValue = rawValue;
			}

			
			[GeneratedCode(@"PeripheryRegistersToCsharp.xsl", @"24974")]
			public SafeFunctionTimes(uint time1, uint time2) {
				if ((uint)((uint)time1) > 65535) throw new ArgumentOutOfRangeException($"{nameof(time1)}", time1, @"Periphery: Value does not fit.");
				if ((uint)((uint)time2) > 65535) throw new ArgumentOutOfRangeException($"{nameof(time2)}", time2, @"Periphery: Value does not fit.");
				rawValue = time1 + (time2 << 16);
			}

			[GeneratedCode(@"PeripheryRegistersToCsharp.xsl", @"24974")]
			public uint Time1 {
				get { return (uint)(rawValue & 65535); }
				set {
					if ((uint)((uint)(uint)value) > 65535) throw new ArgumentOutOfRangeException($"{nameof(value)}", value, @"Periphery: Value does not fit.");
					rawValue = (uint)((rawValue & 18446744073709486080) + (uint)value);
				}
			}

			[GeneratedCode(@"PeripheryRegistersToCsharp.xsl", @"24974")]
			public uint Time2 {
				get { return (uint)((uint)(rawValue & 4294901760) >> 16); }
				set { 
					if ((uint)((uint)(uint)value) > 65535) throw new ArgumentOutOfRangeException($"{nameof(value)}", value, @"Periphery: Value does not fit.");
					rawValue = (rawValue & 65535) + ((uint)value << 16);
				}
			}

			[GeneratedCode(@"PeripheryRegistersToCsharp.xsl", @"24974")]
			public static bool operator ==(SafeFunctionTimes v1, SafeFunctionTimes v2) {
				return v1.Equals(v2);
			}

			[GeneratedCode(@"PeripheryRegistersToCsharp.xsl", @"24974")]
			public static bool operator !=(SafeFunctionTimes v1, SafeFunctionTimes v2) {
				return !v1.Equals(v2);
			}

			[GeneratedCode(@"PeripheryRegistersToCsharp.xsl", @"24974")]
			public static implicit operator SafeFunctionTimes(uint value) {
				return new SafeFunctionTimes(value);
			}

			[GeneratedCode(@"PeripheryRegistersToCsharp.xsl", @"24974")]
			public static implicit operator uint(SafeFunctionTimes value) {
				return value.rawValue;
			}

			[GeneratedCode(@"PeripheryRegistersToCsharp.xsl", @"24974")]
			public static SafeFunctionTimes ToSafeFunctionTimes(uint value) {
				return new SafeFunctionTimes(value);
			}

			[GeneratedCode(@"PeripheryRegistersToCsharp.xsl", @"24974")]
			public static uint ToUint32(SafeFunctionTimes value) {
				return value.rawValue;
			}

			[GeneratedCode(@"PeripheryRegistersToCsharp.xsl", @"24974")]
			public bool Equals(SafeFunctionTimes other) {
				return rawValue == other.rawValue;
			}

			[GeneratedCode(@"PeripheryRegistersToCsharp.xsl", @"24974")]
			public override bool Equals(object obj) {
				if (!(obj is SafeFunctionTimes)) return false;
				return rawValue == ((SafeFunctionTimes)obj).rawValue;
			}

			[GeneratedCode(@"PeripheryRegistersToCsharp.xsl", @"24974")]
			public override int GetHashCode() {
				return rawValue.GetHashCode();
			}

			#endregion

	}

	#endregion


	#region PersistSafetyParameterControl


	[EditorBrowsable(EditorBrowsableState.Never)]
	public struct PersistSafetyParameterControl {

			#region
			[GeneratedCode(@"PeripheryRegistersToCsharp.xsl", @"24974")]
			private uint rawValue;

			[GeneratedCode(@"PeripheryRegistersToCsharp.xsl", @"24974")]
			internal PersistSafetyParameterControl(uint rawValue) {
				this.rawValue = rawValue;
			}

			
			[GeneratedCode(@"PeripheryRegistersToCsharp.xsl", @"24974")]
			public PersistSafetyParameterControl(bool delete, bool store, bool load) {
				rawValue = Convert.ToUInt32(delete) + (Convert.ToUInt32(store) << 1) + (Convert.ToUInt32(load) << 2);
			}

			[GeneratedCode(@"PeripheryRegistersToCsharp.xsl", @"24974")]
			public bool Delete {
				get { return (rawValue & 1) == 1; }
				set {
					rawValue = (uint)((rawValue & 18446744073709551614) + Convert.ToUInt32(value));
				}
			}

			[GeneratedCode(@"PeripheryRegistersToCsharp.xsl", @"24974")]
			public bool Store {
				get { return (rawValue & 2) >> 1 == 1; }
				set { 
					rawValue = (uint)((rawValue & 18446744073709551613) + (Convert.ToUInt32(value) << 1));
				}
			}

			[GeneratedCode(@"PeripheryRegistersToCsharp.xsl", @"24974")]
			public bool Load {
				get { return (rawValue & 4) >> 2 == 1; }
				set { 
					rawValue = (uint)((rawValue & 18446744073709551611) + (Convert.ToUInt32(value) << 2));
				}
			}

			[GeneratedCode(@"PeripheryRegistersToCsharp.xsl", @"24974")]
			public static bool operator ==(PersistSafetyParameterControl v1, PersistSafetyParameterControl v2) {
				return v1.Equals(v2);
			}

			[GeneratedCode(@"PeripheryRegistersToCsharp.xsl", @"24974")]
			public static bool operator !=(PersistSafetyParameterControl v1, PersistSafetyParameterControl v2) {
				return !v1.Equals(v2);
			}

			[GeneratedCode(@"PeripheryRegistersToCsharp.xsl", @"24974")]
			public static implicit operator PersistSafetyParameterControl(uint value) {
				return new PersistSafetyParameterControl(value);
			}

			[GeneratedCode(@"PeripheryRegistersToCsharp.xsl", @"24974")]
			public static implicit operator uint(PersistSafetyParameterControl value) {
				return value.rawValue;
			}

			[GeneratedCode(@"PeripheryRegistersToCsharp.xsl", @"24974")]
			public static PersistSafetyParameterControl ToPersistSafetyParameterControl(uint value) {
				return new PersistSafetyParameterControl(value);
			}

			[GeneratedCode(@"PeripheryRegistersToCsharp.xsl", @"24974")]
			public static uint ToUint32(PersistSafetyParameterControl value) {
				return value.rawValue;
			}

			[GeneratedCode(@"PeripheryRegistersToCsharp.xsl", @"24974")]
			public bool Equals(PersistSafetyParameterControl other) {
				return rawValue == other.rawValue;
			}

			[GeneratedCode(@"PeripheryRegistersToCsharp.xsl", @"24974")]
			public override bool Equals(object obj) {
				if (!(obj is PersistSafetyParameterControl)) return false;
				return rawValue == ((PersistSafetyParameterControl)obj).rawValue;
			}

			[GeneratedCode(@"PeripheryRegistersToCsharp.xsl", @"24974")]
			public override int GetHashCode() {
				return rawValue.GetHashCode();
			}

			#endregion

	}

	#endregion


	#region LogicInputTestControl


	[EditorBrowsable(EditorBrowsableState.Never)]
	public struct LogicInputTestControl {

			#region
			[GeneratedCode(@"PeripheryRegistersToCsharp.xsl", @"24974")]
			private uint rawValue;

			[GeneratedCode(@"PeripheryRegistersToCsharp.xsl", @"24974")]
			internal LogicInputTestControl(uint rawValue) {
				this.rawValue = rawValue;
			}

			
			[GeneratedCode(@"PeripheryRegistersToCsharp.xsl", @"24974")]
			public LogicInputTestControl(InputsActivation inputActivationSimulation, bool inputPulseTestFailure, bool inputPulseTestAcceleration) {
				if ((uint)((InputsActivation)(uint)inputActivationSimulation) > 3) throw new ArgumentOutOfRangeException($"{nameof(inputActivationSimulation)}", inputActivationSimulation, @"Periphery: Value does not fit.");
				rawValue = Convert.ToUInt32(inputActivationSimulation) + (Convert.ToUInt32(inputPulseTestFailure) << 2) + (Convert.ToUInt32(inputPulseTestAcceleration) << 3);
			}

			[GeneratedCode(@"PeripheryRegistersToCsharp.xsl", @"24974")]
			public InputsActivation InputActivationSimulation {
				get { return (InputsActivation)(InputsActivation)(rawValue & 3); }
				set {
					if ((uint)((InputsActivation)(uint)value) > 3) throw new ArgumentOutOfRangeException($"{nameof(value)}", value, @"Periphery: Value does not fit.");
					rawValue = (uint)((rawValue & 18446744073709551612) + Convert.ToUInt32(value));
				}
			}

			[GeneratedCode(@"PeripheryRegistersToCsharp.xsl", @"24974")]
			public bool InputPulseTestFailure {
				get { return (rawValue & 4) >> 2 == 1; }
				set { 
					rawValue = (uint)((rawValue & 18446744073709551611) + (Convert.ToUInt32(value) << 2));
				}
			}

			[GeneratedCode(@"PeripheryRegistersToCsharp.xsl", @"24974")]
			public bool InputPulseTestAcceleration {
				get { return (rawValue & 8) >> 3 == 1; }
				set { 
					rawValue = (uint)((rawValue & 18446744073709551607) + (Convert.ToUInt32(value) << 3));
				}
			}

			[GeneratedCode(@"PeripheryRegistersToCsharp.xsl", @"24974")]
			public static bool operator ==(LogicInputTestControl v1, LogicInputTestControl v2) {
				return v1.Equals(v2);
			}

			[GeneratedCode(@"PeripheryRegistersToCsharp.xsl", @"24974")]
			public static bool operator !=(LogicInputTestControl v1, LogicInputTestControl v2) {
				return !v1.Equals(v2);
			}

			[GeneratedCode(@"PeripheryRegistersToCsharp.xsl", @"24974")]
			public static implicit operator LogicInputTestControl(uint value) {
				return new LogicInputTestControl(value);
			}

			[GeneratedCode(@"PeripheryRegistersToCsharp.xsl", @"24974")]
			public static implicit operator uint(LogicInputTestControl value) {
				return value.rawValue;
			}

			[GeneratedCode(@"PeripheryRegistersToCsharp.xsl", @"24974")]
			public static LogicInputTestControl ToLogicInputTestControl(uint value) {
				return new LogicInputTestControl(value);
			}

			[GeneratedCode(@"PeripheryRegistersToCsharp.xsl", @"24974")]
			public static uint ToUint32(LogicInputTestControl value) {
				return value.rawValue;
			}

			[GeneratedCode(@"PeripheryRegistersToCsharp.xsl", @"24974")]
			public bool Equals(LogicInputTestControl other) {
				return rawValue == other.rawValue;
			}

			[GeneratedCode(@"PeripheryRegistersToCsharp.xsl", @"24974")]
			public override bool Equals(object obj) {
				if (!(obj is LogicInputTestControl)) return false;
				return rawValue == ((LogicInputTestControl)obj).rawValue;
			}

			[GeneratedCode(@"PeripheryRegistersToCsharp.xsl", @"24974")]
			public override int GetHashCode() {
				return rawValue.GetHashCode();
			}

			#endregion

	}

	#endregion


	#region LogicInputsTestControl


	[EditorBrowsable(EditorBrowsableState.Never)]
	public struct LogicInputsTestControl {

			#region
			[GeneratedCode(@"PeripheryRegistersToCsharp.xsl", @"24974")]
			private uint rawValue;

			[GeneratedCode(@"PeripheryRegistersToCsharp.xsl", @"24974")]
			internal LogicInputsTestControl(uint rawValue) {
				this.rawValue = rawValue;
			}

			
			[GeneratedCode(@"PeripheryRegistersToCsharp.xsl", @"24974")]
			public LogicInputsTestControl(LogicInputTestControl logicInput1TestControl, LogicInputTestControl logicInput2TestControl, LogicInputTestControl logicInput3TestControl, LogicInputTestControl logicInput4TestControl, LogicInputTestControl logicInput5TestControl, LogicInputTestControl logicInput6TestControl, LogicInputTestControl logicInput7TestControl, LogicInputTestControl logicInput8TestControl) {
				if ((uint)((LogicInputTestControl)(uint)logicInput1TestControl) > 15) throw new ArgumentOutOfRangeException($"{nameof(logicInput1TestControl)}", logicInput1TestControl, @"Periphery: Value does not fit.");
				if ((uint)((uint)logicInput2TestControl << 4) > 240) throw new ArgumentOutOfRangeException($"{nameof(logicInput2TestControl)}", logicInput2TestControl, @"Periphery: Value does not fit.");
				if ((uint)((uint)logicInput3TestControl << 8) > 3840) throw new ArgumentOutOfRangeException($"{nameof(logicInput3TestControl)}", logicInput3TestControl, @"Periphery: Value does not fit.");
				if ((uint)((uint)logicInput4TestControl << 12) > 61440) throw new ArgumentOutOfRangeException($"{nameof(logicInput4TestControl)}", logicInput4TestControl, @"Periphery: Value does not fit.");
				if ((uint)((uint)logicInput5TestControl << 16) > 983040) throw new ArgumentOutOfRangeException($"{nameof(logicInput5TestControl)}", logicInput5TestControl, @"Periphery: Value does not fit.");
				if ((uint)((uint)logicInput6TestControl << 20) > 15728640) throw new ArgumentOutOfRangeException($"{nameof(logicInput6TestControl)}", logicInput6TestControl, @"Periphery: Value does not fit.");
				if ((uint)((uint)logicInput7TestControl << 24) > 251658240) throw new ArgumentOutOfRangeException($"{nameof(logicInput7TestControl)}", logicInput7TestControl, @"Periphery: Value does not fit.");
				if ((uint)((uint)logicInput8TestControl << 28) > 4026531840) throw new ArgumentOutOfRangeException($"{nameof(logicInput8TestControl)}", logicInput8TestControl, @"Periphery: Value does not fit.");
				rawValue = Convert.ToUInt32(logicInput1TestControl) + (Convert.ToUInt32(logicInput2TestControl) << 4) + (Convert.ToUInt32(logicInput3TestControl) << 8) + (Convert.ToUInt32(logicInput4TestControl) << 12) + (Convert.ToUInt32(logicInput5TestControl) << 16) + (Convert.ToUInt32(logicInput6TestControl) << 20) + (Convert.ToUInt32(logicInput7TestControl) << 24) + (Convert.ToUInt32(logicInput8TestControl) << 28);
			}

			[GeneratedCode(@"PeripheryRegistersToCsharp.xsl", @"24974")]
			public LogicInputTestControl LogicInput1TestControl {
				get { return (LogicInputTestControl)(uint)(rawValue & 15); }
				set {
					if ((uint)((LogicInputTestControl)(uint)value) > 15) throw new ArgumentOutOfRangeException($"{nameof(value)}", value, @"Periphery: Value does not fit.");
					rawValue = (uint)((rawValue & 18446744073709551600) + (Convert.ToUInt32(value)));
				}
			}

			[GeneratedCode(@"PeripheryRegistersToCsharp.xsl", @"24974")]
			public LogicInputTestControl LogicInput2TestControl {
				get { return (LogicInputTestControl)(uint)((rawValue & 240) >> 4); }
				set { 
					if ((uint)((uint)value << 4) > 240) throw new ArgumentOutOfRangeException($"{nameof(value)}", value, @"Periphery: Value does not fit.");
					rawValue = (uint)((rawValue & 18446744073709551375) + ((uint)value << 4));
				}
			}

			[GeneratedCode(@"PeripheryRegistersToCsharp.xsl", @"24974")]
			public LogicInputTestControl LogicInput3TestControl {
				get { return (LogicInputTestControl)(uint)((rawValue & 3840) >> 8); }
				set { 
					if ((uint)((uint)value << 8) > 3840) throw new ArgumentOutOfRangeException($"{nameof(value)}", value, @"Periphery: Value does not fit.");
					rawValue = (uint)((rawValue & 18446744073709547775) + ((uint)value << 8));
				}
			}

			[GeneratedCode(@"PeripheryRegistersToCsharp.xsl", @"24974")]
			public LogicInputTestControl LogicInput4TestControl {
				get { return (LogicInputTestControl)(uint)((rawValue & 61440) >> 12); }
				set { 
					if ((uint)((uint)value << 12) > 61440) throw new ArgumentOutOfRangeException($"{nameof(value)}", value, @"Periphery: Value does not fit.");
					rawValue = (uint)((rawValue & 18446744073709490175) + ((uint)value << 12));
				}
			}

			[GeneratedCode(@"PeripheryRegistersToCsharp.xsl", @"24974")]
			public LogicInputTestControl LogicInput5TestControl {
				get { return (LogicInputTestControl)(uint)((rawValue & 983040) >> 16); }
				set { 
					if ((uint)((uint)value << 16) > 983040) throw new ArgumentOutOfRangeException($"{nameof(value)}", value, @"Periphery: Value does not fit.");
					rawValue = (uint)((rawValue & 18446744073708568575) + ((uint)value << 16));
				}
			}

			[GeneratedCode(@"PeripheryRegistersToCsharp.xsl", @"24974")]
			public LogicInputTestControl LogicInput6TestControl {
				get { return (LogicInputTestControl)(uint)((rawValue & 15728640) >> 20); }
				set { 
					if ((uint)((uint)value << 20) > 15728640) throw new ArgumentOutOfRangeException($"{nameof(value)}", value, @"Periphery: Value does not fit.");
					rawValue = (uint)((rawValue & 18446744073693822975) + ((uint)value << 20));
				}
			}

			[GeneratedCode(@"PeripheryRegistersToCsharp.xsl", @"24974")]
			public LogicInputTestControl LogicInput7TestControl {
				get { return (LogicInputTestControl)(uint)((rawValue & 251658240) >> 24); }
				set { 
					if ((uint)((uint)value << 24) > 251658240) throw new ArgumentOutOfRangeException($"{nameof(value)}", value, @"Periphery: Value does not fit.");
					rawValue = (uint)((rawValue & 18446744073457893375) + ((uint)value << 24));
				}
			}

			[GeneratedCode(@"PeripheryRegistersToCsharp.xsl", @"24974")]
			public LogicInputTestControl LogicInput8TestControl {
				get { return (LogicInputTestControl)(uint)((rawValue & 4026531840) >> 28); }
				set { 
					if ((uint)((uint)value << 28) > 4026531840) throw new ArgumentOutOfRangeException($"{nameof(value)}", value, @"Periphery: Value does not fit.");
					rawValue = (rawValue & 268435455) + ((uint)value << 28);
				}
			}

			[GeneratedCode(@"PeripheryRegistersToCsharp.xsl", @"24974")]
			public static bool operator ==(LogicInputsTestControl v1, LogicInputsTestControl v2) {
				return v1.Equals(v2);
			}

			[GeneratedCode(@"PeripheryRegistersToCsharp.xsl", @"24974")]
			public static bool operator !=(LogicInputsTestControl v1, LogicInputsTestControl v2) {
				return !v1.Equals(v2);
			}

			[GeneratedCode(@"PeripheryRegistersToCsharp.xsl", @"24974")]
			public static implicit operator LogicInputsTestControl(uint value) {
				return new LogicInputsTestControl(value);
			}

			[GeneratedCode(@"PeripheryRegistersToCsharp.xsl", @"24974")]
			public static implicit operator uint(LogicInputsTestControl value) {
				return value.rawValue;
			}

			[GeneratedCode(@"PeripheryRegistersToCsharp.xsl", @"24974")]
			public static LogicInputsTestControl ToLogicInputsTestControl(uint value) {
				return new LogicInputsTestControl(value);
			}

			[GeneratedCode(@"PeripheryRegistersToCsharp.xsl", @"24974")]
			public static uint ToUint32(LogicInputsTestControl value) {
				return value.rawValue;
			}

			[GeneratedCode(@"PeripheryRegistersToCsharp.xsl", @"24974")]
			public bool Equals(LogicInputsTestControl other) {
				return rawValue == other.rawValue;
			}

			[GeneratedCode(@"PeripheryRegistersToCsharp.xsl", @"24974")]
			public override bool Equals(object obj) {
				if (!(obj is LogicInputsTestControl)) return false;
				return rawValue == ((LogicInputsTestControl)obj).rawValue;
			}

			[GeneratedCode(@"PeripheryRegistersToCsharp.xsl", @"24974")]
			public override int GetHashCode() {
				return rawValue.GetHashCode();
			}

			#endregion

	}

	#endregion

}
