using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
#pragma warning disable CS0679, CS0618, CS0649
namespace Melbenex.Tam.Periphery {
    /// <summary>Bit-accurately accesses the contents of the LogicInputsTestControl.
    /// This struct is intended to be used by applications only to help
    /// compose the register bits for the sole purpose of handing them to the control.
    /// It has no other intended semantics and is not documented.
    /// Hence, do not use it for any other purpose. There is no obligation
    /// to maintain backwards compatibility of this struct
    /// and binary code linking to its identifiers or members.</summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    public struct LogicInputsTestControl {
#pragma warning restore CS0618 // Type or member is obsolete
        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
        private uint rawValue;
#pragma warning restore CS0169, CS0414
        /// <summary>Constructs an instance based on a raw value.</summary>
        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
        internal LogicInputsTestControl(uint rawValue) {
            this.rawValue = rawValue;
        }
        /// <summary>Constructs an instance based on the bit fields.</summary>
        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
        public LogicInputsTestControl(LogicInputTestControl logicInput1TestControl, LogicInputTestControl logicInput2TestControl, LogicInputTestControl logicInput3TestControl, LogicInputTestControl logicInput4TestControl, LogicInputTestControl logicInput5TestControl, LogicInputTestControl logicInput6TestControl, LogicInputTestControl logicInput7TestControl, LogicInputTestControl logicInput8TestControl) {
            rawValue = 0;
            LogicInput1TestControl = logicInput1TestControl;
            LogicInput2TestControl = logicInput2TestControl;
            LogicInput3TestControl = logicInput3TestControl;
            LogicInput4TestControl = logicInput4TestControl;
            LogicInput5TestControl = logicInput5TestControl;
            LogicInput6TestControl = logicInput6TestControl;
            LogicInput7TestControl = logicInput7TestControl;
            LogicInput8TestControl = logicInput8TestControl;
        }
        /// <summary>LogicInput1TestControl.</summary>
        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
        public LogicInputTestControl LogicInput1TestControl {
            get { return (LogicInputTestControl)(uint)((rawValue >> 28) & 0xF); }
            set { rawValue = (uint)((rawValue & ~0xF0000000U) | (((uint)value & 0xFU) << 28)); }
        }
        /// <summary>LogicInput2TestControl.</summary>
        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
        public LogicInputTestControl LogicInput2TestControl {
            get { return (LogicInputTestControl)(uint)((rawValue >> 24) & 0xF); }
            set { rawValue = (uint)((rawValue & ~0xF000000U) | (((uint)value & 0xFU) << 24)); }
        }
        /// <summary>LogicInput3TestControl.</summary>
        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
        public LogicInputTestControl LogicInput3TestControl {
            get { return (LogicInputTestControl)(uint)((rawValue >> 20) & 0xF); }
            set { rawValue = (uint)((rawValue & ~0xF00000U) | (((uint)value & 0xFU) << 20)); }
        }
        /// <summary>LogicInput4TestControl.</summary>
        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
        public LogicInputTestControl LogicInput4TestControl {
            get { return (LogicInputTestControl)(uint)((rawValue >> 16) & 0xF); }
            set { rawValue = (uint)((rawValue & ~0xF0000U) | (((uint)value & 0xFU) << 16)); }
        }
        /// <summary>LogicInput5TestControl.</summary>
        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
        public LogicInputTestControl LogicInput5TestControl {
            get { return (LogicInputTestControl)(uint)((rawValue >> 12) & 0xF); }
            set { rawValue = (uint)((rawValue & ~0xF000U) | (((uint)value & 0xFU) << 12)); }
        }
        /// <summary>LogicInput6TestControl.</summary>
        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
        public LogicInputTestControl LogicInput6TestControl {
            get { return (LogicInputTestControl)(uint)((rawValue >> 8) & 0xF); }
            set { rawValue = (uint)((rawValue & ~0xF00U) | (((uint)value & 0xFU) << 8)); }
        }
        /// <summary>LogicInput7TestControl.</summary>
        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
        public LogicInputTestControl LogicInput7TestControl {
            get { return (LogicInputTestControl)(uint)((rawValue >> 4) & 0xF); }
            set { rawValue = (uint)((rawValue & ~0xF0U) | (((uint)value & 0xFU) << 4)); }
        }
        /// <summary>LogicInput8TestControl.</summary>
        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
        public LogicInputTestControl LogicInput8TestControl {
            get { return (LogicInputTestControl)(uint)((rawValue >> 0) & 0xF); }
            set { rawValue = (uint)((rawValue & ~0xFU) | (((uint)value & 0xFU) << 0)); }
        }
        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")] public static bool operator ==(LogicInputsTestControl v1, LogicInputsTestControl v2) { return v1.rawValue == v2.rawValue; }
        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")] public static bool operator !=(LogicInputsTestControl v1, LogicInputsTestControl v2) { return v1.rawValue != v2.rawValue; }
        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")] public static implicit operator LogicInputsTestControl(uint value) { return new LogicInputsTestControl(value); }
        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")] public static implicit operator uint(LogicInputsTestControl value) { return value.rawValue; }
        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")] public static LogicInputsTestControl ToLogicInputsTestControl(uint value) { return new LogicInputsTestControl(value); }
        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")] public static uint ToUint32(LogicInputsTestControl value) { return value.rawValue; }
        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")] public bool Equals(LogicInputsTestControl other) { return rawValue == other.rawValue; }
        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")] public override bool Equals(object obj) { return !(obj is LogicInputsTestControl v) ? false : rawValue == v.rawValue; }
        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")] public override int GetHashCode() { return rawValue.GetHashCode(); }
    }
}
