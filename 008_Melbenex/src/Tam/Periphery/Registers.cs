namespace Melbenex.Tam.Periphery {
    using System;
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using Melbenex.Tam.Context;


    [EditorBrowsable(EditorBrowsableState.Never)]
    public struct StoErrors {

        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
        private readonly System.UInt32 rawValue;

        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
        internal StoErrors(uint rawValue) {
            this.rawValue = rawValue;
        }

        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
        public StoErrors(StoChannelSelector stoChannelTestFailure, bool ramTestFailure, bool romTestFailure, bool temperatureLimit, bool voltageLimit, bool logicalProgRunError, bool otherMonitorHasFault, bool interMonitorCommFault, bool hostCommFault, bool configCheckSumFault, StoInconsistency logicInputInconsistency, StoChannelSelector logicInputChannelPulseTestFailure, StoInconsistency stoInconsistency, StoChannelSelector stoChannelPulseTestFailure, bool stoPulseTestAcceleration, bool watchDogReset, bool forceSafeMode, StoChannelSelector safeEncoderError, StoChannelSelector safeOutputAxis0PulseTestFailure, StoChannelSelector safeOutputAxis1PulseTestFailure) {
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
            if (temperatureLimit) {
                this.rawValue = (uint)(this.rawValue | (((uint)(1)) << 4));
            }
            if (voltageLimit) {
                this.rawValue = (uint)(this.rawValue | (((uint)(1)) << 5));
            }
            if (logicalProgRunError) {
                this.rawValue = (uint)(this.rawValue | (((uint)(1)) << 6));
            }
            if (otherMonitorHasFault) {
                this.rawValue = (uint)(this.rawValue | (((uint)(1)) << 7));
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
            temp = System.UInt32.Parse(logicInputInconsistency.ToString("d"));
            this.rawValue = (uint)(this.rawValue | (((uint)(temp)) << 11));
            temp = System.UInt32.Parse(logicInputChannelPulseTestFailure.ToString("d"));
            this.rawValue = (uint)(this.rawValue | (((uint)(temp)) << 13));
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
            temp = System.UInt32.Parse(safeEncoderError.ToString("d"));
            this.rawValue = (uint)(this.rawValue | (((uint)(temp)) << 22));
            temp = System.UInt32.Parse(safeOutputAxis0PulseTestFailure.ToString("d"));
            this.rawValue = (uint)(this.rawValue | (((uint)(temp)) << 24));
            temp = System.UInt32.Parse(safeOutputAxis1PulseTestFailure.ToString("d"));
            this.rawValue = (uint)(this.rawValue | (((uint)(temp)) << 26));
        }

        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
        public StoChannelSelector StoChannelTestFailure {
            get {
                System.UInt32 temp;
                temp = ((uint)((this.rawValue & (((uint)(3)) << 0)) >> 0));
                return ((StoChannelSelector)(System.Enum.Parse(typeof(StoChannelSelector), @temp.ToString("d"))));
            }
        }

        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
        public bool RamTestFailure {
            get {
                return (((this.rawValue & (((uint)(1)) << 2)) >> 2) != 0);
            }
        }

        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
        public bool RomTestFailure {
            get {
                return (((this.rawValue & (((uint)(1)) << 3)) >> 3) != 0);
            }
        }

        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
        public bool TemperatureLimit {
            get {
                return (((this.rawValue & (((uint)(1)) << 4)) >> 4) != 0);
            }
        }

        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
        public bool VoltageLimit {
            get {
                return (((this.rawValue & (((uint)(1)) << 5)) >> 5) != 0);
            }
        }

        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
        public bool LogicalProgRunError {
            get {
                return (((this.rawValue & (((uint)(1)) << 6)) >> 6) != 0);
            }
        }

        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
        public bool OtherMonitorHasFault {
            get {
                return (((this.rawValue & (((uint)(1)) << 7)) >> 7) != 0);
            }
        }

        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
        public bool InterMonitorCommFault {
            get {
                return (((this.rawValue & (((uint)(1)) << 8)) >> 8) != 0);
            }
        }

        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
        public bool HostCommFault {
            get {
                return (((this.rawValue & (((uint)(1)) << 9)) >> 9) != 0);
            }
        }

        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
        public bool ConfigCheckSumFault {
            get {
                return (((this.rawValue & (((uint)(1)) << 10)) >> 10) != 0);
            }
        }

        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
        public StoInconsistency LogicInputInconsistency {
            get {
                System.UInt32 temp;
                temp = ((uint)((this.rawValue & (((uint)(3)) << 11)) >> 11));
                return ((StoInconsistency)(System.Enum.Parse(typeof(StoInconsistency), @temp.ToString("d"))));
            }
        }

        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
        public StoChannelSelector LogicInputChannelPulseTestFailure {
            get {
                System.UInt32 temp;
                temp = ((uint)((this.rawValue & (((uint)(3)) << 13)) >> 13));
                return ((StoChannelSelector)(System.Enum.Parse(typeof(StoChannelSelector), @temp.ToString("d"))));
            }
        }

        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
        public StoInconsistency StoInconsistency {
            get {
                System.UInt32 temp;
                temp = ((uint)((this.rawValue & (((uint)(3)) << 15)) >> 15));
                return ((StoInconsistency)(System.Enum.Parse(typeof(StoInconsistency), @temp.ToString("d"))));
            }
        }

        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
        public StoChannelSelector StoChannelPulseTestFailure {
            get {
                System.UInt32 temp;
                temp = ((uint)((this.rawValue & (((uint)(3)) << 17)) >> 17));
                return ((StoChannelSelector)(System.Enum.Parse(typeof(StoChannelSelector), @temp.ToString("d"))));
            }
        }

        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
        public bool StoPulseTestAcceleration {
            get {
                return (((this.rawValue & (((uint)(1)) << 19)) >> 19) != 0);
            }
        }

        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
        public bool WatchDogReset {
            get {
                return (((this.rawValue & (((uint)(1)) << 20)) >> 20) != 0);
            }
        }

        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
        public bool ForceSafeMode {
            get {
                return (((this.rawValue & (((uint)(1)) << 21)) >> 21) != 0);
            }
        }

        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
        public StoChannelSelector SafeEncoderError {
            get {
                System.UInt32 temp;
                temp = ((uint)((this.rawValue & (((uint)(3)) << 22)) >> 22));
                return ((StoChannelSelector)(System.Enum.Parse(typeof(StoChannelSelector), @temp.ToString("d"))));
            }
        }

        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
        public StoChannelSelector SafeOutputAxis0PulseTestFailure {
            get {
                System.UInt32 temp;
                temp = ((uint)((this.rawValue & (((uint)(3)) << 24)) >> 24));
                return ((StoChannelSelector)(System.Enum.Parse(typeof(StoChannelSelector), @temp.ToString("d"))));
            }
        }

        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
        public StoChannelSelector SafeOutputAxis1PulseTestFailure {
            get {
                System.UInt32 temp;
                temp = ((uint)((this.rawValue & (((uint)(3)) << 26)) >> 26));
                return ((StoChannelSelector)(System.Enum.Parse(typeof(StoChannelSelector), @temp.ToString("d"))));
            }
        }

        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
        public static bool operator == (StoErrors v1, StoErrors v2) {
            return (object.Equals(v1, v2) || StoErrors.Equals(v1, v2));
        }

        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
        public static bool operator != (StoErrors v1, StoErrors v2) {
            return (object.Equals(v1, v2) == false);
        }

        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
        public static implicit operator StoErrors(uint value) {
            return new StoErrors(value);
        }

        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
        public static implicit operator uint(StoErrors value) {
            return value.rawValue;
        }

        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
        public static StoErrors ToStoErrors(uint value) {
            return new StoErrors(value);
        }

        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
        public static uint ToUint32(StoErrors value) {
            return value.rawValue;
        }

        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
        public bool Equals(StoErrors other) {
            return ((this.rawValue == other.rawValue));
        }

        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
        public override bool Equals(object obj) {
            return ((obj != null) && (this.GetType() == obj.GetType()) && this.Equals((StoErrors)(obj)));
        }

        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
        public override int GetHashCode() {
            return this.rawValue.GetHashCode();
        }
    }

    [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
    [EditorBrowsable(EditorBrowsableState.Never)]
    public class PeripheryReadonlyStoErrors : PeripheryUInt {
        public StoErrors ReadValue() {
            return StoErrors.ToStoErrors(base.ReadValue());
        }
    }
}
