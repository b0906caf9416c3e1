using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
#pragma warning disable CS0679, CS0618, CS0649
namespace Melbenex.Tam.Periphery {
    /// <summary>Bit-accurately accesses the contents of the SafeFunctionTimes.
    /// This struct is intended to be used by applications only to help
    /// compose the register bits for the sole purpose of handing them to the control.
    /// It has no other intended semantics and is not documented.
    /// Hence, do not use it for any other purpose. There is no obligation
    /// to maintain backwards compatibility of this struct
    /// and binary code linking to its identifiers or members.</summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    public struct SafeFunctionTimes {
#pragma warning restore CS0618 // Type or member is obsolete
        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
        private uint rawValue;
#pragma warning restore CS0169, CS0414
        /// <summary>Constructs an instance based on a raw value.</summary>
        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
        internal SafeFunctionTimes(uint rawValue) {
            this.rawValue = rawValue;
        }
        /// <summary>Constructs an instance based on the bit fields.</summary>
        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
        public SafeFunctionTimes(uint time1, uint time2) {
            rawValue = 0;
            Time1 = time1;
            Time2 = time2;
        }
        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
        public uint Time1 {
            get { return (uint)((rawValue >> 16) & 0xFFFF); }
            set { rawValue = (uint)((rawValue & ~0xFFFF0000U) | ((value & 0xFFFFU) << 16)); }
        }
        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
        public uint Time2 {
            get { return (uint)((rawValue >> 0) & 0xFFFF); }
            set { rawValue = (uint)((rawValue & ~0xFFFFU) | ((value & 0xFFFFU) << 0)); }
        }
        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")] public static bool operator ==(SafeFunctionTimes v1, SafeFunctionTimes v2) { return v1.rawValue == v2.rawValue; }
        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")] public static bool operator !=(SafeFunctionTimes v1, SafeFunctionTimes v2) { return v1.rawValue != v2.rawValue; }
        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")] public static implicit operator SafeFunctionTimes(uint value) { return new SafeFunctionTimes(value); }
        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")] public static implicit operator uint(SafeFunctionTimes value) { return value.rawValue; }
        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")] public static SafeFunctionTimes ToSafeFunctionTimes(uint value) { return new SafeFunctionTimes(value); }
        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")] public static uint ToUint32(SafeFunctionTimes value) { return value.rawValue; }
        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")] public bool Equals(SafeFunctionTimes other) { return rawValue == other.rawValue; }
        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")] public override bool Equals(object obj) { return !(obj is SafeFunctionTimes v) ? false : rawValue == v.rawValue; }
        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")] public override int GetHashCode() { return rawValue.GetHashCode(); }
    }
}
