namespace Melbenex.Tam.Periphery {
    using System;
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using Melbenex.Tam.Context;


    [EditorBrowsable(EditorBrowsableState.Never)]
    public struct StoTestControl {

        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
        private System.UInt32 rawValue;

        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
        internal StoTestControl(uint rawValue) {
            this.rawValue = rawValue;
        }

        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
        public StoTestControl(StoChannelSelector stoChannelTestFailure, bool ramTestFailure, bool romTestFailure, bool logicalProgRunError, bool interMonitorCommFault, bool hostCommFault, bool configCheckSumFault, StoInconsistency stoInconsistency, StoChannelSelector stoChannelPulseTestFailure, bool stoPulseTestAcceleration, bool watchDogReset, bool forceSafeMode) {
            System.UInt32 temp;
            this.rawValue = 0;
            temp = System.UInt32.Parse(stoChannelTestFailure.ToString("d"));
            this.rawValue = (uint)(this.rawValue | (((uint)(temp)) << 0));
            if (ramTestFailure) {
                this.rawValue = (uint)(this.rawValue | (((uint)(1)) << 2));
            }
            if (romTestFailure) {
                this.rawValue = (uint)(this.rawValue | (((uint)(1)) << 3));
            }
            if (logicalProgRunError) {
                this.rawValue = (uint)(this.rawValue | (((uint)(1)) << 6));
            }
            if (interMonitorCommFault) {
                this.rawValue = (uint)(this.rawValue | (((uint)(1)) << 8));
            }
            if (hostCommFault) {
                this.rawValue = (uint)(this.rawValue | (((uint)(1)) << 9));
            }
            if (configCheckSumFault) {
                this.rawValue = (uint)(this.rawValue | (((uint)(1)) << 10));
            }
            temp = System.UInt32.Parse(stoInconsistency.ToString("d"));
            this.rawValue = (uint)(this.rawValue | (((uint)(temp)) << 15));
            temp = System.UInt32.Parse(stoChannelPulseTestFailure.ToString("d"));
            this.rawValue = (uint)(this.rawValue | (((uint)(temp)) << 17));
            if (stoPulseTestAcceleration) {
                this.rawValue = (uint)(this.rawValue | (((uint)(1)) << 19));
            }
            if (watchDogReset) {
                this.rawValue = (uint)(this.rawValue | (((uint)(1)) << 20));
            }
            if (forceSafeMode) {
                this.rawValue = (uint)(this.rawValue | (((uint)(1)) << 21));
            }
        }

        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
        public StoChannelSelector StoChannelTestFailure {
            get {
                System.UInt32 temp;
                temp = ((uint)((this.rawValue & (((uint)(3)) << 0)) >> 0));
                return ((StoChannelSelector)(System.Enum.Parse(typeof(StoChannelSelector), @temp.ToString("d"))));
            }
            set {
                this.rawValue = (uint)((this.rawValue & ~(((uint)(3)) << 0)) | ((uint)((((uint)(System.UInt32.Parse(value.ToString("d")))) << 0) & (((uint)(3)) << 0))));
            }
        }

        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
        public bool RamTestFailure {
            get {
                return (((this.rawValue & (((uint)(1)) << 2)) >> 2) != 0);
            }
            set {
                if (value) {
                    this.rawValue = (uint)(this.rawValue | (((uint)(1)) << 2));
                } else {
                    this.rawValue = (uint)(this.rawValue & ~(((uint)(1)) << 2));
                }
            }
        }

        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
        public bool RomTestFailure {
            get {
                return (((this.rawValue & (((uint)(1)) << 3)) >> 3) != 0);
            }
            set {
                if (value) {
                    this.rawValue = (uint)(this.rawValue | (((uint)(1)) << 3));
                } else {
                    this.rawValue = (uint)(this.rawValue & ~(((uint)(1)) << 3));
                }
            }
        }

        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
        public bool LogicalProgRunError {
            get {
                return (((this.rawValue & (((uint)(1)) << 6)) >> 6) != 0);
            }
            set {
                if (value) {
                    this.rawValue = (uint)(this.rawValue | (((uint)(1)) << 6));
                } else {
                    this.rawValue = (uint)(this.rawValue & ~(((uint)(1)) << 6));
                }
            }
        }

        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
        public bool InterMonitorCommFault {
            get {
                return (((this.rawValue & (((uint)(1)) << 8)) >> 8) != 0);
            }
            set {
                if (value) {
                    this.rawValue = (uint)(this.rawValue | (((uint)(1)) << 8));
                } else {
                    this.rawValue = (uint)(this.rawValue & ~(((uint)(1)) << 8));
                }
            }
        }

        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
        public bool HostCommFault {
            get {
                return (((this.rawValue & (((uint)(1)) << 9)) >> 9) != 0);
            }
            set {
                if (value) {
                    this.rawValue = (uint)(this.rawValue | (((uint)(1)) << 9));
                } else {
                    this.rawValue = (uint)(this.rawValue & ~(((uint)(1)) << 9));
                }
            }
        }

        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
        public bool ConfigCheckSumFault {
            get {
                return (((this.rawValue & (((uint)(1)) << 10)) >> 10) != 0);
            }
            set {
                if (value) {
                    this.rawValue = (uint)(this.rawValue | (((uint)(1)) << 10));
                } else {
                    this.rawValue = (uint)(this.rawValue & ~(((uint)(1)) << 10));
                }
            }
        }

        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
        public StoInconsistency StoInconsistency {
            get {
                System.UInt32 temp;
                temp = ((uint)((this.rawValue & (((uint)(3)) << 15)) >> 15));
                return ((StoInconsistency)(System.Enum.Parse(typeof(StoInconsistency), @temp.ToString("d"))));
            }
            set {
                this.rawValue = (uint)((this.rawValue & ~(((uint)(3)) << 15)) | ((uint)((((uint)(System.UInt32.Parse(value.ToString("d")))) << 15) & (((uint)(3)) << 15))));
            }
        }

        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
        public StoChannelSelector StoChannelPulseTestFailure {
            get {
                System.UInt32 temp;
                temp = ((uint)((this.rawValue & (((uint)(3)) << 17)) >> 17));
                return ((StoChannelSelector)(System.Enum.Parse(typeof(StoChannelSelector), @temp.ToString("d"))));
            }
            set {
                this.rawValue = (uint)((this.rawValue & ~(((uint)(3)) << 17)) | ((uint)((((uint)(System.UInt32.Parse(value.ToString("d")))) << 17) & (((uint)(3)) << 17))));
            }
        }

        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
        public bool StoPulseTestAcceleration {
            get {
                return (((this.rawValue & (((uint)(1)) << 19)) >> 19) != 0);
            }
            set {
                if (value) {
                    this.rawValue = (uint)(this.rawValue | (((uint)(1)) << 19));
                } else {
                    this.rawValue = (uint)(this.rawValue & ~(((uint)(1)) << 19));
                }
            }
        }

        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
        public bool WatchDogReset {
            get {
                return (((this.rawValue & (((uint)(1)) << 20)) >> 20) != 0);
            }
            set {
                if (value) {
                    this.rawValue = (uint)(this.rawValue | (((uint)(1)) << 20));
                } else {
                    this.rawValue = (uint)(this.rawValue & ~(((uint)(1)) << 20));
                }
            }
        }

        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
        public bool ForceSafeMode {
            get {
                return (((this.rawValue & (((uint)(1)) << 21)) >> 21) != 0);
            }
            set {
                if (value) {
                    this.rawValue = (uint)(this.rawValue | (((uint)(1)) << 21));
                } else {
                    this.rawValue = (uint)(this.rawValue & ~(((uint)(1)) << 21));
                }
            }
        }

        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
        public static bool operator == (StoTestControl v1, StoTestControl v2) {
            return (object.Equals(v1, v2) || StoTestControl.Equals(v1, v2));
        }

        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
        public static bool operator != (StoTestControl v1, StoTestControl v2) {
            return (object.Equals(v1, v2) == false);
        }

        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
        public static implicit operator StoTestControl(uint value) {
            return new StoTestControl(value);
        }

        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
        public static implicit operator uint(StoTestControl value) {
            return value.rawValue;
        }

        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
        public static StoTestControl ToStoTestControl(uint value) {
            return new StoTestControl(value);
        }

        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
        public static uint ToUint32(StoTestControl value) {
            return value.rawValue;
        }

        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
        public bool Equals(StoTestControl other) {
            return ((this.rawValue == other.rawValue));
        }

        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
        public override bool Equals(object obj) {
            return ((obj != null) && (this.GetType() == obj.GetType()) && this.Equals((StoTestControl)(obj)));
        }

        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
        public override int GetHashCode() {
            return this.rawValue.GetHashCode();
        }
    }

    [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
    [EditorBrowsable(EditorBrowsableState.Never)]
    public class PeripheryReadonlyStoTestControl : PeripheryUInt {
        public StoTestControl ReadValue() {
            return StoTestControl.ToStoTestControl(base.ReadValue());
        }
    }
    [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
    [EditorBrowsable(EditorBrowsableState.Never)]
    public class PeripheryStoTestControl : PeripheryReadonlyStoTestControl {
        public void WriteValue(StoTestControl value) {
            base.WriteValue(StoTestControl.ToUint32(value));
        }
    }
}
