using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
#pragma warning disable CS0679, CS0618, CS0649
namespace Melbenex.Tam.Periphery {
    /// <summary>Bit-accurately accesses the contents of the OutputsTestControl.
    /// This struct is intended to be used by applications only to help
    /// compose the register bits for the sole purpose of handing them to the control.
    /// It has no other intended semantics and is not documented.
    /// Hence, do not use it for any other purpose. There is no obligation
    /// to maintain backwards compatibility of this struct
    /// and binary code linking to its identifiers or members.</summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    public struct OutputsTestControl {
#pragma warning restore CS0618 // Type or member is obsolete
        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
        private uint rawValue;
#pragma warning restore CS0169, CS0414
        /// <summary>Constructs an instance based on a raw value.</summary>
        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
        internal OutputsTestControl(uint rawValue) {
            this.rawValue = rawValue;
        }
        /// <summary>Constructs an instance based on the bit fields.</summary>
        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
        public OutputsTestControl(bool stateOutputPulseAcceleration, bool axis0SafeOut1PulseTestFailure, bool axis0SafeOut2PulseTestFailure, bool axis1SafeOut1PulseTestFailure, bool axis1SafeOut2PulseTestFailure, bool safeOutputPulseAcceleration) {
            rawValue = 0;
            StateOutputPulseAcceleration = stateOutputPulseAcceleration;
            Axis0SafeOut1PulseTestFailure = axis0SafeOut1PulseTestFailure;
            Axis0SafeOut2PulseTestFailure = axis0SafeOut2PulseTestFailure;
            Axis1SafeOut1PulseTestFailure = axis1SafeOut1PulseTestFailure;
            Axis1SafeOut2PulseTestFailure = axis1SafeOut2PulseTestFailure;
            SafeOutputPulseAcceleration = safeOutputPulseAcceleration;
        }
        /// <summary>State pulse test acceleration (0: No Acceleration; 1: Acceleration).</summary>
        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
        public bool StateOutputPulseAcceleration {
            get { return ((rawValue >> 5) & 0x1) == 1; }
            set { rawValue = (uint)((rawValue & ~0x20U) | ((value ? 1U : 0U) << 5)); }
        }
        /// <summary>Safe Out1 test pulse failure for axis 0 (0: Normal Operation; 1: Inject failure).</summary>
        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
        public bool Axis0SafeOut1PulseTestFailure {
            get { return ((rawValue >> 4) & 0x1) == 1; }
            set { rawValue = (uint)((rawValue & ~0x10U) | ((value ? 1U : 0U) << 4)); }
        }
        /// <summary>Safe Out2 test pulse failure for axis 0 (0: Normal Operation; 1: Inject failure).</summary>
        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
        public bool Axis0SafeOut2PulseTestFailure {
            get { return ((rawValue >> 3) & 0x1) == 1; }
            set { rawValue = (uint)((rawValue & ~0x8U) | ((value ? 1U : 0U) << 3)); }
        }
        /// <summary>Safe Out1 test pulse failure for axis 1 (0: Normal Operation; 1: Inject failure).</summary>
        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
        public bool Axis1SafeOut1PulseTestFailure {
            get { return ((rawValue >> 2) & 0x1) == 1; }
            set { rawValue = (uint)((rawValue & ~0x4U) | ((value ? 1U : 0U) << 2)); }
        }
        /// <summary>Safe Out2 test pulse failure for axis 1 (0: Normal Operation; 1: Inject failure).</summary>
        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
        public bool Axis1SafeOut2PulseTestFailure {
            get { return ((rawValue >> 1) & 0x1) == 1; }
            set { rawValue = (uint)((rawValue & ~0x2U) | ((value ? 1U : 0U) << 1)); }
        }
        /// <summary>Safe output test pulse acceleration (0: No Acceleration; 1: Acceleration).</summary>
        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
        public bool SafeOutputPulseAcceleration {
            get { return ((rawValue >> 0) & 0x1) == 1; }
            set { rawValue = (uint)((rawValue & ~0x1U) | ((value ? 1U : 0U) << 0)); }
        }
        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")] public static bool operator ==(OutputsTestControl v1, OutputsTestControl v2) { return v1.rawValue == v2.rawValue; }
        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")] public static bool operator !=(OutputsTestControl v1, OutputsTestControl v2) { return v1.rawValue != v2.rawValue; }
        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")] public static implicit operator OutputsTestControl(uint value) { return new OutputsTestControl(value); }
        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")] public static implicit operator uint(OutputsTestControl value) { return value.rawValue; }
        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")] public static OutputsTestControl ToOutputsTestControl(uint value) { return new OutputsTestControl(value); }
        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")] public static uint ToUint32(OutputsTestControl value) { return value.rawValue; }
        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")] public bool Equals(OutputsTestControl other) { return rawValue == other.rawValue; }
        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")] public override bool Equals(object obj) { return !(obj is OutputsTestControl v) ? false : rawValue == v.rawValue; }
        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")] public override int GetHashCode() { return rawValue.GetHashCode(); }
    }
}
