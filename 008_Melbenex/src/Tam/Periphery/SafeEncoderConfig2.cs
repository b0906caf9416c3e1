using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
#pragma warning disable CS0679, CS0618, CS0649
namespace Melbenex.Tam.Periphery {
    /// <summary>Bit-accurately accesses the contents of the SafeEncoderConfig2.
    /// This struct is intended to be used by applications only to help
    /// compose the register bits for the sole purpose of handing them to the control.
    /// It has no other intended semantics and is not documented.
    /// Hence, do not use it for any other purpose. There is no obligation
    /// to maintain backwards compatibility of this struct
    /// and binary code linking to its identifiers or members.</summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    public struct SafeEncoderConfig2 {
#pragma warning restore CS0618 // Type or member is obsolete
        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
        private uint rawValue;
#pragma warning restore CS0169, CS0414
        /// <summary>Constructs an instance based on a raw value.</summary>
        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
        internal SafeEncoderConfig2(uint rawValue) {
            this.rawValue = rawValue;
        }
        /// <summary>Constructs an instance based on the bit fields.</summary>
        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
        public SafeEncoderConfig2(EncoderConfiguration encoderConfiguration, bool invertDirection, SafeEncoderTestMode safeEncoderModeTest1, SafeEncoderTestMode safeEncoderModeTest2, SafeEncoderTestMode safeEncoderModeTest3, uint radiusLowerLimit, uint radiusUpperLimit) {
            rawValue = 0;
            EncoderConfiguration = encoderConfiguration;
            InvertDirection = invertDirection;
            SafeEncoderModeTest1 = safeEncoderModeTest1;
            SafeEncoderModeTest2 = safeEncoderModeTest2;
            SafeEncoderModeTest3 = safeEncoderModeTest3;
            RadiusLowerLimit = radiusLowerLimit;
            RadiusUpperLimit = radiusUpperLimit;
        }
        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
        public EncoderConfiguration EncoderConfiguration {
            get { return (EncoderConfiguration)((rawValue >> 29) & 0x3); }
            set { rawValue = (uint)((rawValue & ~0x60000000U) | (((uint)value & 0x3U) << 29)); }
        }
        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
        public bool InvertDirection {
            get { return ((rawValue >> 26) & 0x1) == 1; }
            set { rawValue = (uint)((rawValue & ~0x4000000U) | ((value ? 1U : 0U) << 26)); }
        }
        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
        public SafeEncoderTestMode SafeEncoderModeTest1 {
            get { return (SafeEncoderTestMode)((rawValue >> 24) & 0x3); }
            set { rawValue = (uint)((rawValue & ~0x3000000U) | (((uint)value & 0x3U) << 24)); }
        }
        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
        public SafeEncoderTestMode SafeEncoderModeTest2 {
            get { return (SafeEncoderTestMode)((rawValue >> 22) & 0x3); }
            set { rawValue = (uint)((rawValue & ~0xC00000U) | (((uint)value & 0x3U) << 22)); }
        }
        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
        public SafeEncoderTestMode SafeEncoderModeTest3 {
            get { return (SafeEncoderTestMode)((rawValue >> 20) & 0x3); }
            set { rawValue = (uint)((rawValue & ~0x300000U) | (((uint)value & 0x3U) << 20)); }
        }
        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
        public uint RadiusLowerLimit {
            get { return (uint)((rawValue >> 10) & 0x3FF); }
            set { rawValue = (uint)((rawValue & ~0xFFC00U) | ((value & 0x3FFU) << 10)); }
        }
        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
        public uint RadiusUpperLimit {
            get { return (uint)((rawValue >> 0) & 0x3FF); }
            set { rawValue = (uint)((rawValue & ~0x3FFU) | ((value & 0x3FFU) << 0)); }
        }
        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")] public static bool operator ==(SafeEncoderConfig2 v1, SafeEncoderConfig2 v2) { return v1.rawValue == v2.rawValue; }
        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")] public static bool operator !=(SafeEncoderConfig2 v1, SafeEncoderConfig2 v2) { return v1.rawValue != v2.rawValue; }
        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")] public static implicit operator SafeEncoderConfig2(uint value) { return new SafeEncoderConfig2(value); }
        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")] public static implicit operator uint(SafeEncoderConfig2 value) { return value.rawValue; }
        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")] public static SafeEncoderConfig2 ToSafeEncoderConfig2(uint value) { return new SafeEncoderConfig2(value); }
        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")] public static uint ToUint32(SafeEncoderConfig2 value) { return value.rawValue; }
        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")] public bool Equals(SafeEncoderConfig2 other) { return rawValue == other.rawValue; }
        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")] public override bool Equals(object obj) { return !(obj is SafeEncoderConfig2 v) ? false : rawValue == v.rawValue; }
        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")] public override int GetHashCode() { return rawValue.GetHashCode(); }
    }
}
