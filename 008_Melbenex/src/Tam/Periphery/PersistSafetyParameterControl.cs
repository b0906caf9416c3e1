using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
#pragma warning disable CS0679, CS0618, CS0649
namespace Melbenex.Tam.Periphery {
    /// <summary>Bit-accurately accesses the contents of the PersistSafetyParameterControl.
    /// This struct is intended to be used by applications only to help
    /// compose the register bits for the sole purpose of handing them to the control.
    /// It has no other intended semantics and is not documented.
    /// Hence, do not use it for any other purpose. There is no obligation
    /// to maintain backwards compatibility of this struct
    /// and binary code linking to its identifiers or members.</summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    public struct PersistSafetyParameterControl {
#pragma warning restore CS0618 // Type or member is obsolete
        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
        private uint rawValue;
#pragma warning restore CS0169, CS0414
        /// <summary>Constructs an instance based on a raw value.</summary>
        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
        internal PersistSafetyParameterControl(uint rawValue) {
            this.rawValue = rawValue;
        }
        /// <summary>Constructs an instance based on the bit fields.</summary>
        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
        public PersistSafetyParameterControl(bool delete, bool store, bool load) {
            rawValue = 0;
            Delete = delete;
            Store = store;
            Load = load;
        }
        /// <summary>Delete all safety parameter.</summary>
        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
        public bool Delete {
            get { return ((rawValue >> 2) & 0x1) == 1; }
            set { rawValue = (uint)((rawValue & ~0x4U) | ((value ? 1U : 0U) << 2)); }
        }
        /// <summary>Store current used safety parameter.</summary>
        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
        public bool Store {
            get { return ((rawValue >> 1) & 0x1) == 1; }
            set { rawValue = (uint)((rawValue & ~0x2U) | ((value ? 1U : 0U) << 1)); }
        }
        /// <summary>Load safety parameter after a power cycle.</summary>
        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
        public bool Load {
            get { return ((rawValue >> 0) & 0x1) == 1; }
            set { rawValue = (uint)((rawValue & ~0x1U) | ((value ? 1U : 0U) << 0)); }
        }
        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")] public static bool operator ==(PersistSafetyParameterControl v1, PersistSafetyParameterControl v2) { return v1.rawValue == v2.rawValue; }
        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")] public static bool operator !=(PersistSafetyParameterControl v1, PersistSafetyParameterControl v2) { return v1.rawValue != v2.rawValue; }
        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")] public static implicit operator PersistSafetyParameterControl(uint value) { return new PersistSafetyParameterControl(value); }
        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")] public static implicit operator uint(PersistSafetyParameterControl value) { return value.rawValue; }
        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")] public static PersistSafetyParameterControl ToPersistSafetyParameterControl(uint value) { return new PersistSafetyParameterControl(value); }
        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")] public static uint ToUint32(PersistSafetyParameterControl value) { return value.rawValue; }
        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")] public bool Equals(PersistSafetyParameterControl other) { return rawValue == other.rawValue; }
        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")] public override bool Equals(object obj) { return !(obj is PersistSafetyParameterControl v) ? false : rawValue == v.rawValue; }
        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")] public override int GetHashCode() { return rawValue.GetHashCode(); }
    }
}
