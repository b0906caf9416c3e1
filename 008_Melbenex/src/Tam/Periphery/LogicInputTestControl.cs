using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
#pragma warning disable CS0679, CS0618, CS0649
namespace Melbenex.Tam.Periphery {
    /// <summary>Bit-accurately accesses the contents of the LogicInputTestControl.
    /// This struct is intended to be used by applications only to help
    /// compose the register bits for the sole purpose of handing them to the control.
    /// It has no other intended semantics and is not documented.
    /// Hence, do not use it for any other purpose. There is no obligation
    /// to maintain backwards compatibility of this struct
    /// and binary code linking to its identifiers or members.</summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    public struct LogicInputTestControl {
#pragma warning restore CS0618 // Type or member is obsolete
        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
        private uint rawValue;
#pragma warning restore CS0169, CS0414
        /// <summary>Constructs an instance based on a raw value.</summary>
        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
        internal LogicInputTestControl(uint rawValue) {
            this.rawValue = rawValue;
        }
        /// <summary>Constructs an instance based on the bit fields.</summary>
        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
        public LogicInputTestControl(InputsActivation inputActivationSimulation, bool inputPulseTestFailure, bool inputPulseTestAcceleration) {
            rawValue = 0;
            InputActivationSimulation = inputActivationSimulation;
            InputPulseTestFailure = inputPulseTestFailure;
            InputPulseTestAcceleration = inputPulseTestAcceleration;
        }
        /// <summary>Logical Simulation On/Off. Normal operation is value 0,
        /// in test operation the selected signal is read at the inout.
        /// This test allows to check the test pulse reaction of the selected input.</summary>
        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
        public InputsActivation InputActivationSimulation {
            get { return (InputsActivation)((rawValue >> 2) & 0x3); }
            set { rawValue = (uint)((rawValue & ~0xCU) | (((uint)value & 0x3U) << 2)); }
        }
        /// <summary>Active test pulse failure (0: Normal Operation; 1: Inject failure).</summary>
        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
        public bool InputPulseTestFailure {
            get { return ((rawValue >> 1) & 0x1) == 1; }
            set { rawValue = (uint)((rawValue & ~0x2U) | ((value ? 1U : 0U) << 1)); }
        }
        /// <summary>Active test pulse acceleration at the input (0: no acceleration; 1: acceleration active).</summary>
        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
        public bool InputPulseTestAcceleration {
            get { return ((rawValue >> 0) & 0x1) == 1; }
            set { rawValue = (uint)((rawValue & ~0x1U) | ((value ? 1U : 0U) << 0)); }
        }
        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")] public static bool operator ==(LogicInputTestControl v1, LogicInputTestControl v2) { return v1.rawValue == v2.rawValue; }
        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")] public static bool operator !=(LogicInputTestControl v1, LogicInputTestControl v2) { return v1.rawValue != v2.rawValue; }
        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")] public static implicit operator LogicInputTestControl(uint value) { return new LogicInputTestControl(value); }
        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")] public static implicit operator uint(LogicInputTestControl value) { return value.rawValue; }
        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")] public static LogicInputTestControl ToLogicInputTestControl(uint value) { return new LogicInputTestControl(value); }
        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")] public static uint ToUint32(LogicInputTestControl value) { return value.rawValue; }
        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")] public bool Equals(LogicInputTestControl other) { return rawValue == other.rawValue; }
        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")] public override bool Equals(object obj) { return !(obj is LogicInputTestControl v) ? false : rawValue == v.rawValue; }
        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")] public override int GetHashCode() { return rawValue.GetHashCode(); }
    }
}
