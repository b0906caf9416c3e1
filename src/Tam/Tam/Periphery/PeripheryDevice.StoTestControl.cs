namespace Melbenex.Tam.Periphery
{
    using System;
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Diagnostics.CodeAnalysis;
    using Melbenex.Diagnostics;

    /// <summary>Represents the Periphery: StoTestControl register.</summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    public struct StoTestControl
    {
        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
        private uint rawValue;

        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
        internal StoTestControl(uint rawValue)
        {
            this.rawValue = rawValue;
        }

        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
        public StoTestControl(StoChannelSelector stoChannelTestFailure, bool ramTestFailure, bool romTestFailure, bool logicalProgRunError, bool interMonitorCommFault, bool hostCommFault, bool configCheckSumFault, StoInconsistency stoInconsistency, StoChannelSelector stoChannelPulseTestFailure, bool stoPulseTestAcceleration, bool watchDogReset, bool forceSafeMode)
        {
            if ((uint)(int)stoChannelTestFailure > 3u)
            {
                throw new ArgumentOutOfRangeException("stoChannelTestFailure", stoChannelTestFailure, "Periphery: Value does not fit.");
            }
            if ((uint)((int)stoInconsistency << 16) > (uint)(262144 - 65536))
            {
                throw new ArgumentOutOfRangeException("stoInconsistency", stoInconsistency, "Periphery: Value does not fit.");
            }
            if ((uint)((int)stoChannelPulseTestFailure << 18) > (uint)(1048576 - 262144))
            {
                throw new ArgumentOutOfRangeException("stoChannelPulseTestFailure", stoChannelPulseTestFailure, "Periphery: Value does not fit.");
            }
            
            this.rawValue = ((uint)((int)stoChannelTestFailure + ((ramTestFailure? 1 : 0) << 2) + ((romTestFailure? 1 : 0) << 3) + ((logicalProgRunError? 1 : 0) << 7) + ((interMonitorCommFault? 1 : 0) << 9) + ((hostCommFault? 1 : 0) << 10) + ((configCheckSumFault? 1 : 0) << 11) + ((int)stoInconsistency << 16) + ((int)stoChannelPulseTestFailure << 18) + ((stoPulseTestAcceleration? 1 : 0) << 20) + ((watchDogReset? 1 : 0) << 21) + ((forceSafeMode? 1 : 0) << 23)));
        }
        
        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
        public StoChannelSelector StoChannelTestFailure
        {
            // ReSharper disable ArrangeRedundantParentheses
            get { return (StoChannelSelector)(this.rawValue & 3u); }
            // ReSharper restore ArrangeRedundantParentheses
            set
            {
                if ((uint)(int)value > 3u)
                {
                    throw new ArgumentOutOfRangeException("value", value, "Periphery: Value does not fit.");
                }

                this.rawValue = (uint)((this.rawValue & 4294967292u) + (uint)value);
            }
        }
        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
        public bool RamTestFailure
        {
            // ReSharper disable ArrangeRedundantParentheses
            get { return ((this.rawValue & 4u) >> 2) == 1u; }
            // ReSharper restore ArrangeRedundantParentheses
            set
            {
                this.rawValue = (uint)((this.rawValue & 4294967291ul) + (uint)((value? 1 : 0) << 2));
            }
        }
        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
        public bool RomTestFailure
        {
            // ReSharper disable ArrangeRedundantParentheses
            get { return ((this.rawValue & 8u) >> 3) == 1u; }
            // ReSharper restore ArrangeRedundantParentheses
            set
            {
                this.rawValue = (uint)((this.rawValue & 4294967287ul) + (uint)((value? 1 : 0) << 3));
            }
        }
        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
        public bool LogicalProgRunError
        {
            // ReSharper disable ArrangeRedundantParentheses
            get { return ((this.rawValue & 128u) >> 7) == 1u; }
            // ReSharper restore ArrangeRedundantParentheses
            set
            {
                this.rawValue = (uint)((this.rawValue & 4294967167ul) + (uint)((value? 1 : 0) << 7));
            }
        }
        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
        public bool InterMonitorCommFault
        {
            // ReSharper disable ArrangeRedundantParentheses
            get { return ((this.rawValue & 512u) >> 9) == 1u; }
            // ReSharper restore ArrangeRedundantParentheses
            set
            {
                this.rawValue = (uint)((this.rawValue & 4294966783ul) + (uint)((value? 1 : 0) << 9));
            }
        }
        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
        public bool HostCommFault
        {
            // ReSharper disable ArrangeRedundantParentheses
            get { return ((this.rawValue & 1024u) >> 10) == 1u; }
            // ReSharper restore ArrangeRedundantParentheses
            set
            {
                this.rawValue = (uint)((this.rawValue & 4294966271ul) + (uint)((value? 1 : 0) << 10));
            }
        }
        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
        public bool ConfigCheckSumFault
        {
            // ReSharper disable ArrangeRedundantParentheses
            get { return ((this.rawValue & 2048u) >> 11) == 1u; }
            // ReSharper restore ArrangeRedundantParentheses
            set
            {
                this.rawValue = (uint)((this.rawValue & 4294965247ul) + (uint)((value? 1 : 0) << 11));
            }
        }
        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
        public StoInconsistency StoInconsistency
        {
            // ReSharper disable ArrangeRedundantParentheses
            get { return (StoInconsistency)(int)((this.rawValue & 196608u) >> 16); }
            // ReSharper restore ArrangeRedundantParentheses
            set
            {
                if ((uint)((int)value << 16) > (uint)(262144 - 65536))
                {
                    throw new ArgumentOutOfRangeException("value", value, "Periphery: Value does not fit.");
                }

                this.rawValue = (uint)((this.rawValue & 4294770687ul) + (uint)((int)value << 16));
            }
        }
        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
        public StoChannelSelector StoChannelPulseTestFailure
        {
            // ReSharper disable ArrangeRedundantParentheses
            get { return (StoChannelSelector)(int)((this.rawValue & 786432u) >> 18); }
            // ReSharper restore ArrangeRedundantParentheses
            set
            {
                if ((uint)((int)value << 18) > (uint)(1048576 - 262144))
                {
                    throw new ArgumentOutOfRangeException("value", value, "Periphery: Value does not fit.");
                }

                this.rawValue = (uint)((this.rawValue & 4294180863ul) + (uint)((int)value << 18));
            }
        }
        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
        public bool StoPulseTestAcceleration
        {
            // ReSharper disable ArrangeRedundantParentheses
            get { return ((this.rawValue & 1048576u) >> 20) == 1u; }
            // ReSharper restore ArrangeRedundantParentheses
            set
            {
                this.rawValue = (uint)((this.rawValue & 4293918719ul) + (uint)((value? 1 : 0) << 20));
            }
        }
        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
        public bool WatchDogReset
        {
            // ReSharper disable ArrangeRedundantParentheses
            get { return ((this.rawValue & 2097152u) >> 21) == 1u; }
            // ReSharper restore ArrangeRedundantParentheses
            set
            {
                this.rawValue = (uint)((this.rawValue & 4292870143ul) + (uint)((value? 1 : 0) << 21));
            }
        }
        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
        public bool ForceSafeMode
        {
            // ReSharper disable ArrangeRedundantParentheses
            get { return ((this.rawValue & 8388608u) >> 23) == 1u; }
            // ReSharper restore ArrangeRedundantParentheses
            set
            {
                this.rawValue = (uint)((this.rawValue & 4286578687ul) + (uint)((value? 1 : 0) << 23));
            }
        }

        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
        public static bool operator ==(StoTestControl v1, StoTestControl v2)
        {
            return v1.Equals(v2);
        }

        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
        public static bool operator !=(StoTestControl v1, StoTestControl v2)
        {
            return !v1.Equals(v2);
        }

        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
        public static implicit operator StoTestControl(uint value)
        {
            return new StoTestControl(value);
        }
        
        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
        public static implicit operator uint(StoTestControl value)
        {
            return value.rawValue;
        }
        
        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
        public static StoTestControl ToStoTestControl(uint value)
        {
            return new StoTestControl(value);
        }
        
        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
        public static uint ToUint32(StoTestControl value)
        {
            return value.rawValue;
        }

        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
        public bool Equals(StoTestControl other)
        {
            return this.rawValue == other.rawValue;
        }

        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
        public override bool Equals(object obj)
        {
            if (!(obj is StoTestControl))
            {
                return false;
            }

            return this.rawValue == ((StoTestControl)obj).rawValue;
        }
        
        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
        public override int GetHashCode()
        {
            return this.rawValue.GetHashCode();
        }

    }

    /// <summary>Represents the Periphery: PeripheryReadonlyStoTestControl register.</summary>
    [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974"), EditorBrowsable(EditorBrowsableState.Never)]
    public class PeripheryReadonlyStoTestControl : PeripheryUInt
    {
        internal PeripheryReadonlyStoTestControl(PeripheryDevice device, string name, string description, PeripheryAccess access, uint address)
                : base(device, name, description, "-", access, address, 32) { }

        /// <summary>Reads the Periphery: PeripheryReadonlyStoTestControl register (address 155).</summary>
        public new StoTestControl ReadValue()
        {
            return (StoTestControl)base.ReadValue();
        }
    }

    /// <summary>Represents the Periphery: PeripheryStoTestControl register.</summary>
    [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974"), EditorBrowsable(EditorBrowsableState.Never)]
    public class PeripheryStoTestControl : PeripheryReadonlyStoTestControl
    {
        internal PeripheryStoTestControl(PeripheryDevice device, string name, string description, PeripheryAccess access, uint address)
                : base(device, name, description, access, address) { }

        /// <summary>Writes the Periphery: PeripheryStoTestControl register (address 155).</summary>
        public void WriteValue(StoTestControl value)
        {
            base.WriteValue((uint)value);
        }
    }
}
