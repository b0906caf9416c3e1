using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
#pragma warning disable CS0679, CS0618, CS0649
namespace Melbenex.Tam.Periphery {
    /// <summary>Bit-accurately accesses the contents of the SafeFuncConfigReg.
    /// This struct is intended to be used by applications only to help
    /// compose the register bits for the sole purpose of handing them to the control.
    /// It has no other intended semantics and is not documented.
    /// Hence, do not use it for any other purpose. There is no obligation
    /// to maintain backwards compatibility of this struct
    /// and binary code linking to its identifiers or members.</summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    public struct SafeFuncConfigReg {
#pragma warning restore CS0618 // Type or member is obsolete
        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
        private uint rawValue;
#pragma warning restore CS0169, CS0414
        /// <summary>Constructs an instance based on a raw value.</summary>
        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
        internal SafeFuncConfigReg(uint rawValue) {
            this.rawValue = rawValue;
        }
        /// <summary>Constructs an instance based on the bit fields.</summary>
        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
        public SafeFuncConfigReg(LogInputSelect activationSource, StateOutSelect stateOutput, SafeAction safeAction, ErrorAction errorAction, LogInputSelect deActivationSource, SafeFunctionMode safeFunctionMode) {
            rawValue = 0;
            ActivationSource = activationSource;
            StateOutput = stateOutput;
            SafeAction = safeAction;
            ErrorAction = errorAction;
            DeActivationSource = deActivationSource;
            SafeFunctionMode = safeFunctionMode;
        }
        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
        public LogInputSelect ActivationSource {
            get { return (LogInputSelect)((rawValue >> 24) & 0xFF); }
            set { rawValue = (uint)((rawValue & ~0xFF000000U) | (((uint)value & 0xFFU) << 24)); }
        }
        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
        public StateOutSelect StateOutput {
            get { return (StateOutSelect)((rawValue >> 16) & 0xFF); }
            set { rawValue = (uint)((rawValue & ~0xFF0000U) | (((uint)value & 0xFFU) << 16)); }
        }
        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
        public SafeAction SafeAction {
            get { return (SafeAction)((rawValue >> 12) & 0xF); }
            set { rawValue = (uint)((rawValue & ~0xF000U) | (((uint)value & 0xFU) << 12)); }
        }
        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
        public ErrorAction ErrorAction {
            get { return (ErrorAction)((rawValue >> 8) & 0xF); }
            set { rawValue = (uint)((rawValue & ~0xF00U) | (((uint)value & 0xFU) << 8)); }
        }
        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
        public LogInputSelect DeActivationSource {
            get { return (LogInputSelect)((rawValue >> 4) & 0xF); }
            set { rawValue = (uint)((rawValue & ~0xF0U) | (((uint)value & 0xFU) << 4)); }
        }
        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
        public SafeFunctionMode SafeFunctionMode {
            get { return (SafeFunctionMode)((rawValue >> 0) & 0xF); }
            set { rawValue = (uint)((rawValue & ~0xFU) | (((uint)value & 0xFU) << 0)); }
        }
        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")] public static bool operator ==(SafeFuncConfigReg v1, SafeFuncConfigReg v2) { return v1.rawValue == v2.rawValue; }
        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")] public static bool operator !=(SafeFuncConfigReg v1, SafeFuncConfigReg v2) { return v1.rawValue != v2.rawValue; }
        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")] public static implicit operator SafeFuncConfigReg(uint value) { return new SafeFuncConfigReg(value); }
        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")] public static implicit operator uint(SafeFuncConfigReg value) { return value.rawValue; }
        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")] public static SafeFuncConfigReg ToSafeFuncConfigReg(uint value) { return new SafeFuncConfigReg(value); }
        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")] public static uint ToUint32(SafeFuncConfigReg value) { return value.rawValue; }
        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")] public bool Equals(SafeFuncConfigReg other) { return rawValue == other.rawValue; }
        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")] public override bool Equals(object obj) { return !(obj is SafeFuncConfigReg v) ? false : rawValue == v.rawValue; }
        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")] public override int GetHashCode() { return rawValue.GetHashCode(); }
    }
}
