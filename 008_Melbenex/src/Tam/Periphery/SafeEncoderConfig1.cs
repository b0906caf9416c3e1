using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
#pragma warning disable CS0679, CS0618, CS0649
namespace Melbenex.Tam.Periphery {
    /// <summary>Bit-accurately accesses the contents of the SafeEncoderConfig1.
    /// This struct is intended to be used by applications only to help
    /// compose the register bits for the sole purpose of handing them to the control.
    /// It has no other intended semantics and is not documented.
    /// Hence, do not use it for any other purpose. There is no obligation
    /// to maintain backwards compatibility of this struct
    /// and binary code linking to its identifiers or members.</summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    public struct SafeEncoderConfig1 {
#pragma warning restore CS0618 // Type or member is obsolete
        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
        private uint rawValue;
#pragma warning restore CS0169, CS0414
        /// <summary>Constructs an instance based on a raw value.</summary>
        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
        internal SafeEncoderConfig1(uint rawValue) {
            this.rawValue = rawValue;
        }
        /// <summary>Constructs an instance based on the bit fields.</summary>
        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
        public SafeEncoderConfig1(uint maxPositionDiffTest2, uint maxVelocityDiffTest2, uint maxPositionDiffTest1, uint maxVelocityDiffTest1) {
            rawValue = 0;
            MaxPositionDiffTest2 = maxPositionDiffTest2;
            MaxVelocityDiffTest2 = maxVelocityDiffTest2;
            MaxPositionDiffTest1 = maxPositionDiffTest1;
            MaxVelocityDiffTest1 = maxVelocityDiffTest1;
        }
        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
        public uint MaxPositionDiffTest2 {
            get { return (uint)((rawValue >> 24) & 0xFF); }
            set { rawValue = (uint)((rawValue & ~0xFF000000U) | ((value & 0xFFU) << 24)); }
        }
        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
        public uint MaxVelocityDiffTest2 {
            get { return (uint)((rawValue >> 16) & 0xFF); }
            set { rawValue = (uint)((rawValue & ~0xFF0000U) | ((value & 0xFFU) << 16)); }
        }
        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
        public uint MaxPositionDiffTest1 {
            get { return (uint)((rawValue >> 8) & 0xFF); }
            set { rawValue = (uint)((rawValue & ~0xFF00U) | ((value & 0xFFU) << 8)); }
        }
        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
        public uint MaxVelocityDiffTest1 {
            get { return (uint)((rawValue >> 0) & 0xFF); }
            set { rawValue = (uint)((rawValue & ~0xFFU) | ((value & 0xFFU) << 0)); }
        }
        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")] public static bool operator ==(SafeEncoderConfig1 v1, SafeEncoderConfig1 v2) { return v1.rawValue == v2.rawValue; }
        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")] public static bool operator !=(SafeEncoderConfig1 v1, SafeEncoderConfig1 v2) { return v1.rawValue != v2.rawValue; }
        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")] public static implicit operator SafeEncoderConfig1(uint value) { return new SafeEncoderConfig1(value); }
        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")] public static implicit operator uint(SafeEncoderConfig1 value) { return value.rawValue; }
        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")] public static SafeEncoderConfig1 ToSafeEncoderConfig1(uint value) { return new SafeEncoderConfig1(value); }
        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")] public static uint ToUint32(SafeEncoderConfig1 value) { return value.rawValue; }
        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")] public bool Equals(SafeEncoderConfig1 other) { return rawValue == other.rawValue; }
        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")] public override bool Equals(object obj) { return !(obj is SafeEncoderConfig1 v) ? false : rawValue == v.rawValue; }
        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")] public override int GetHashCode() { return rawValue.GetHashCode(); }
    }
}
