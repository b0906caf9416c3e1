using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using Melbenex.TriaLink;

namespace Melbenex.Tam.Periphery {
    public struct PacketFeederGeneralStatus {
        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
        private uint rawValue;
        
        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
        internal PacketFeederGeneralStatus(uint rawValue) {
            this.rawValue = rawValue;
        }
        
        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
        public PacketFeederGeneralStatus(PacketFeederActivities activity, bool isDone, bool clearFifoError, bool hasFifoError) {
            if ((uint)activity > 15U) {
                throw new ArgumentOutOfRangeException("activity", activity, "Periphery: Value does not fit.");
            }
            this.rawValue = ((uint)(((UInt32)activity) 
                        + ((UInt32)((isDone ? 1 : 0) << 4))) 
                        + ((UInt32)((clearFifoError ? 1 : 0) << 5))) 
                        + ((UInt32)((hasFifoError ? 1 : 0) << 6));
        }
        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
        public PacketFeederActivities Activity {
            get {
                return (PacketFeederActivities)(UInt32)(this.rawValue & 15U);
            }
            set {
                if ((uint)value > 15U) {
                    throw new ArgumentOutOfRangeException("value", value, "Periphery: Value does not fit.");
                }
                this.rawValue = (UInt32)((this.rawValue & 18446744073709551600UL) + ((UInt32)value));
            }
        }
        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
        public Boolean IsDone {
            get {
                return ((Boolean)(((this.rawValue & 16) >> 4) == 1));
            }
            set {
                this.rawValue = (UInt32)((this.rawValue & 18446744073709551599UL) + (((UInt32)(value ? 1 : 0)) << 4));
            }
        }
        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
        public Boolean ClearFifoError {
            get {
                return ((Boolean)(((this.rawValue & 32) >> 5) == 1));
            }
            set {
                this.rawValue = (UInt32)((this.rawValue & 18446744073709551583UL) + (((UInt32)(value ? 1 : 0)) << 5));
            }
        }
        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
        public Boolean HasFifoError {
            get {
                return ((Boolean)(((this.rawValue & 64) >> 6) == 1));
            }
            set {
                this.rawValue = (UInt32)((this.rawValue & 18446744073709551551UL) + (((UInt32)(value ? 1 : 0)) << 6));
            }
        }
        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
        public static bool operator ==(PacketFeederGeneralStatus v1, PacketFeederGeneralStatus v2) {
            return v1.Equals(v2);
        }
        
        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
        public static bool operator !=(PacketFeederGeneralStatus v1, PacketFeederGeneralStatus v2) {
            return !v1.Equals(v2);
        }
        
        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
        public static implicit operator PacketFeederGeneralStatus(uint value) {
            return new PacketFeederGeneralStatus(value);
        }
        
        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
        public static implicit operator uint(PacketFeederGeneralStatus value) {
            return value.rawValue;
        }
        
        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
        public static PacketFeederGeneralStatus ToPacketFeederGeneralStatus(uint value) {
            return new PacketFeederGeneralStatus(value);
        }
        
        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
        public static uint ToUint32(PacketFeederGeneralStatus value) {
            return value.rawValue;
        }
        
        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
        public bool Equals(PacketFeederGeneralStatus other) {
            return this.rawValue == other.rawValue;
        }
        
        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
        public override bool Equals(object obj) {
            if (!(obj is PacketFeederGeneralStatus)) {
                return false;
            }
            return this.rawValue == ((PacketFeederGeneralStatus)obj).rawValue;
        }
        
        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
        public override int GetHashCode() {
            return this.rawValue.GetHashCode();
        }
    }
    
    [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
    public class PeripheryReadonlyPacketFeederGeneralStatus : PeripheryUInt {
        
        internal PeripheryReadonlyPacketFeederGeneralStatus(PeripheryDevice device, string name, string description, PeripheryAccess access, uint address) : 
                base(device, name, description, "-", access, address, ((byte)(32))) {
        }
        
        public PacketFeederGeneralStatus ReadValue() {
            return ((PacketFeederGeneralStatus)(base.ReadValue()));
        }
    }
    
    [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
    public class PeripheryPacketFeederGeneralStatus : PeripheryReadonlyPacketFeederGeneralStatus {
        
        internal PeripheryPacketFeederGeneralStatus(PeripheryDevice device, string name, string description, PeripheryAccess access, uint address) : 
                base(device, name, description, access, address) {
        }
        
        public void WriteValue(PacketFeederGeneralStatus value) {
            base.WriteValue(((uint)(value)));
        }
    }
    
    public sealed class PhysicalLinkDevice : PeripheryDevice {
        
        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
        public const PeripheryDeviceIdentification IDENTIFICATION = PeripheryDeviceIdentification.PhysicalLink;
        
        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
        public const string DESCRIPTION = "PLL and ID registers.";
        
        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
        private readonly PeripheryReadonlyUInt registerPllLocked;
        
        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
        private readonly PeripheryReadonlyPllPhasePair registerPllPhases;
        
        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
        private readonly PeripheryReadonlyUInt registerTimestamp;
        
        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
        private readonly PeripheryReadonlyUInt registerHardwareId;
        
        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
        private readonly PeripheryReadonlyUInt registerHardwareRevisionId;
        
        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
        private readonly PeripheryReadonlyUInt registerFpgaFirmwareId;
        
        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
        private readonly PeripheryReadonlyUInt registerFirmwareId;
        
        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
        private readonly PeripheryReadonlyUInt registerPeripheryLayoutId;
        
        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
        private readonly PeripheryReadonlyUInt registerPacketFeederCapacity;
        
        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
        internal PhysicalLinkDevice(PeripheryLayout layout, int index) : 
                base(layout, PeripheryDeviceIdentification.PhysicalLink, index, null, "PLL and ID registers.") {
            this.registerPllLocked = new PeripheryReadonlyUInt(this, "PllLocked", "PLL locked bit 31; Latch for registers at addresses 0 to 3.", "-", PeripheryAccess.Read, 0, ((byte)(32)), 0F, PLL_SCALE);
            this.registerPllPhases = new PeripheryReadonlyPllPhasePair(this, "PllPhases", "The phases of the PLL on both rings. You need to first read the PllLocked register b" +
                    "efore this register updates its value.", PeripheryAccess.Read, 2);
            this.registerTimestamp = new PeripheryReadonlyUInt(this, "Timestamp", "Tria-Link master timestamp. You need to first read the PllLocked register before thi" +
                    "s register updates its value.", "0.01ms", PeripheryAccess.Read, 3, ((byte)(32)));
            this.registerHardwareId = new PeripheryReadonlyUInt(this, "HardwareId", "Hardware identification.", "1", PeripheryAccess.Read, 256, ((byte)(32)));
            this.registerHardwareRevisionId = new PeripheryReadonlyUInt(this, "HardwareRevisionId", "Hardware revision identification.", "1", PeripheryAccess.Read, 257, ((byte)(32)));
            this.registerFpgaFirmwareId = new PeripheryReadonlyUInt(this, "FpgaFirmwareId", "FPGA firmware identification.", "1", PeripheryAccess.Read, 259, ((byte)(32)));
            this.registerFirmwareId = new PeripheryReadonlyUInt(this, "FirmwareId", "FPGA firmware identification.", "1", PeripheryAccess.Read, 259, ((byte)(32)));
            this.registerPeripheryLayoutId = new PeripheryReadonlyUInt(this, "PeripheryLayoutId", "Periphery register layout identification.", "1", PeripheryAccess.Read, 260, ((byte)(32)));
            this.registerPacketFeederCapacity = new PeripheryReadonlyUInt(this, "PacketFeederCapacity", "Size, in packets, of the packet feeder table space in SDRAM.", "Packet", PeripheryAccess.Read, 261, ((byte)(32)));
        }

        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
        [Obsolete("true")]
        public IPeripheryReadonlySingle PllLocked {
            get { return this.registerPllLocked; }
        }
        
        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
        public PeripheryReadonlyPllPhasePair PllPhases {
            get { return this.registerPllPhases; }
        }
        
        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
        public PeripheryReadonlyUInt Timestamp {
            get { return this.registerTimestamp; }
        }
        
        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
        public PeripheryReadonlyUInt HardwareId {
            get { return this.registerHardwareId; }
        }
        
        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
        public PeripheryReadonlyUInt HardwareRevisionId {
            get { return this.registerHardwareRevisionId; }
        }
        
        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
        [Obsolete("Use the new FirmwareId regster.")]
        public PeripheryReadonlyUInt FpgaFirmwareId {
            get { return this.registerFpgaFirmwareId; }
        }
        
        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
        public PeripheryReadonlyUInt FirmwareId {
            get { return this.registerFirmwareId; }
        }

        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
        public PeripheryReadonlyUInt PeripheryLayoutId {
            get { return this.registerPeripheryLayoutId; }
        }
        
        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
        public PeripheryReadonlyUInt PacketFeederCapacity {
            get { return this.registerPacketFeederCapacity; }
        }

        private const float PLL_SCALE = 1.0f / 0x8000 / 0x10000;
        
        /// <summary>
        /// Reads the current time of the Tria-Link master.
        /// </summary>
        /// <returns>The time relative to the arbitrary Tria-Link master defined zero.</returns>
        public Timestamp ReadCurrentTime() {
            this.Latch();
            return new Timestamp((TamValue32)this.Timestamp.ReadValue());
        }

        /// <summary>
        /// Latches frequently changing measurement values.
        /// </summary>
        /// <remarks>
        /// <para>Some registers in this peripheral provide a value that changes between successive read access to them.
        /// These registers need to be latched before the access as follows:</para>
        /// <para>By accessing the <see cref="PllLocked"/> register the registers at addresses 0 to 3 are latched.</para>
        /// <para>In order to achieve synchronous access, the individual registers get latched simultaneously into intermediate registers.</para>
        /// <para>Subsequently read accesses are performed to these intermediate registers.</para>
        /// </remarks>
        public void Latch () {
            this.registerPllLocked.ReadScaledValue();
        }
    }
    
    public struct PllPhasePair {
        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
        private readonly uint rawValue;
        
        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
        internal PllPhasePair(uint rawValue) {
            this.rawValue = rawValue;
        }
        
        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
        public PllPhasePair(ushort ring1, ushort ring2) {
            if ((uint)ring1 > 65535U) {
                throw new ArgumentOutOfRangeException("ring1", ring1, "Periphery: Value does not fit.");
            }
            if ((uint)(ring2 << 16) > 4294901760U) {
                throw new ArgumentOutOfRangeException("ring2", ring2, "Periphery: Value does not fit.");
            }
            this.rawValue = ((UInt32)ring1) 
                        + ((UInt32)(((UInt32)ring2) << 16));
        }
        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
        public UInt16 Ring1 {
            get {
                return (UInt16)(this.rawValue & 65535U);
            }
        }
        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
        public UInt16 Ring2 {
            get {
                return (UInt16)((this.rawValue & 4294901760U) >> 16);
            }
        }
        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
        public static bool operator ==(PllPhasePair v1, PllPhasePair v2) {
            return v1.Equals(v2);
        }
        
        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
        public static bool operator !=(PllPhasePair v1, PllPhasePair v2) {
            return !v1.Equals(v2);
        }
        
        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
        public static implicit operator PllPhasePair(uint value) {
            return new PllPhasePair(value);
        }
        
        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
        public static implicit operator uint(PllPhasePair value) {
            return value.rawValue;
        }
        
        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
        public static PllPhasePair ToPllPhasePair(uint value) {
            return new PllPhasePair(value);
        }
        
        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
        public static uint ToUint32(PllPhasePair value) {
            return value.rawValue;
        }
        
        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
        public bool Equals(PllPhasePair other) {
            return this.rawValue == other.rawValue;
        }
        
        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
        public override bool Equals(object obj) {
            if (!(obj is PllPhasePair)) {
                return false;
            }
            return this.rawValue == ((PllPhasePair)obj).rawValue;
        }
        
        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
        public override int GetHashCode() {
            return this.rawValue.GetHashCode();
        }
        
        private static double ConvertRawPhase(ushort phase)
            => (5000d - unchecked((short)phase)) * 1e-8;

        /// <summary>
        /// Fine phase in seconds of PLL for Ring1
        /// </summary>
        public double Ring1Seconds => ConvertRawPhase(this.Ring1);

        /// <summary>
        /// Fine phase in seconds of PLL for Ring2
        /// </summary>
        public double Ring2Seconds => ConvertRawPhase(this.Ring2);

        /// <summary>
        /// Absolute difference of the raw fine phases of PLL between Ring1 and Ring2
        /// </summary>
        public int Deviation {
            get {
                ushort ring1 = this.Ring1;
                ushort ring2 = this.Ring2;
                return ring1 <= ring2 ? ring2 - ring1 : ring1 - ring2;
            }
        }


    }
    
    [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
    public class PeripheryReadonlyPllPhasePair : PeripheryUInt {
        
        internal PeripheryReadonlyPllPhasePair(PeripheryDevice device, string name, string description, PeripheryAccess access, uint address) : 
                base(device, name, description, "-", access, address, ((byte)(32))) {
        }
        
        public PllPhasePair ReadValue() {
            return ((PllPhasePair)(base.ReadValue()));
        }
    }
    
    [EditorBrowsable(EditorBrowsableState.Never)]
    public struct StoErrors {
        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
        private readonly uint rawValue;
        
        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
        internal StoErrors(uint rawValue) {
            this.rawValue = rawValue;
        }
        
        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
        public StoErrors(StoChannelSelector stoChannelTestFailure, bool ramTestFailure, bool romTestFailure, bool temperatureLimit, bool voltageLimit, bool logicalProgRunError, bool otherMonitorHasFault, bool interMonitorCommFault, bool hostCommFault, bool configCheckSumFault, StoInconsistency logicInputInconsistency, StoChannelSelector logicInputChannelPulseTestFailure, StoInconsistency stoInconsistency, StoChannelSelector stoChannelPulseTestFailure, bool stoPulseTestAcceleration, bool watchDogReset, bool forceSafeMode, StoChannelSelector safeEncoderError, StoChannelSelector safeOutputAxis0PulseTestFailure, StoChannelSelector safeOutputAxis1PulseTestFailure) {
            if ((uint)stoChannelTestFailure > 3U) {
                throw new ArgumentOutOfRangeException("stoChannelTestFailure", stoChannelTestFailure, "Periphery: Value does not fit.");
            }
            if ((uint)((UInt32)logicInputInconsistency << 12) > 12288U) {
                throw new ArgumentOutOfRangeException("logicInputInconsistency", logicInputInconsistency, "Periphery: Value does not fit.");
            }
            if ((uint)((UInt32)logicInputChannelPulseTestFailure << 14) > 49152U) {
                throw new ArgumentOutOfRangeException("logicInputChannelPulseTestFailure", logicInputChannelPulseTestFailure, "Periphery: Value does not fit.");
            }
            if ((uint)((UInt32)stoInconsistency << 16) > 196608U) {
                throw new ArgumentOutOfRangeException("stoInconsistency", stoInconsistency, "Periphery: Value does not fit.");
            }
            if ((uint)((UInt32)stoChannelPulseTestFailure << 18) > 786432U) {
                throw new ArgumentOutOfRangeException("stoChannelPulseTestFailure", stoChannelPulseTestFailure, "Periphery: Value does not fit.");
            }
            if ((uint)((UInt32)safeEncoderError << 26) > 201326592U) {
                throw new ArgumentOutOfRangeException("safeEncoderError", safeEncoderError, "Periphery: Value does not fit.");
            }
            if ((uint)((UInt32)safeOutputAxis0PulseTestFailure << 28) > 805306368U) {
                throw new ArgumentOutOfRangeException("safeOutputAxis0PulseTestFailure", safeOutputAxis0PulseTestFailure, "Periphery: Value does not fit.");
            }
            if ((uint)((UInt32)safeOutputAxis1PulseTestFailure << 30) > 3221225472U) {
                throw new ArgumentOutOfRangeException("safeOutputAxis1PulseTestFailure", safeOutputAxis1PulseTestFailure, "Periphery: Value does not fit.");
            }
            this.rawValue = ((UInt32)stoChannelTestFailure) 
                            + ((UInt32)((ramTestFailure ? 1 : 0) << 2)) 
                            + ((UInt32)((romTestFailure ? 1 : 0) << 3)) 
                            + ((UInt32)((temperatureLimit ? 1 : 0) << 4)) 
                            + ((UInt32)((voltageLimit ? 1 : 0) << 5)) 
                            + ((UInt32)((logicalProgRunError ? 1 : 0) << 7)) 
                            + ((UInt32)((otherMonitorHasFault ? 1 : 0) << 8)) 
                            + ((UInt32)((interMonitorCommFault ? 1 : 0) << 9)) 
                            + ((UInt32)((hostCommFault ? 1 : 0) << 10)) 
                            + ((UInt32)((configCheckSumFault ? 1 : 0) << 11)) 
                            + ((UInt32)((UInt32)logicInputInconsistency << 12)) 
                            + ((UInt32)((UInt32)logicInputChannelPulseTestFailure << 14)) 
                            + ((UInt32)((UInt32)stoInconsistency << 16)) 
                            + ((UInt32)((UInt32)stoChannelPulseTestFailure << 18)) 
                            + ((UInt32)((stoPulseTestAcceleration ? 1 : 0) << 20)) 
                            + ((uint)((watchDogReset ? 1 : 0) << 21)) 
                            + ((uint)((forceSafeMode ? 1 : 0) << 23)) 
                            + ((uint)((uint)safeEncoderError << 26)) 
                            + ((uint)((uint)safeOutputAxis0PulseTestFailure << 28)) 
                            + ((uint)((uint)safeOutputAxis1PulseTestFailure << 30));
        }
        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
        public StoChannelSelector StoChannelTestFailure {
            get {
                return (StoChannelSelector)(UInt32)(this.rawValue & 3U);
            }
        }
        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
        public Boolean RamTestFailure {
            get {
                return ((Boolean)(((this.rawValue & 4U) >> 2) == 1));
            }
        }
        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
        public Boolean RomTestFailure {
            get {
                return ((Boolean)(((this.rawValue & 8U) >> 3) == 1));
            }
        }
        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
        public Boolean TemperatureLimit {
            get {
                return ((Boolean)(((this.rawValue & 16U) >> 4) == 1));
            }
        }
        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
        public Boolean VoltageLimit {
            get {
                return ((Boolean)(((this.rawValue & 32U) >> 5) == 1));
            }
        }
        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
        public Boolean LogicalProgRunError {
            get {
                return ((Boolean)(((this.rawValue & 128U) >> 7) == 1));
            }
        }
        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
        public Boolean OtherMonitorHasFault {
            get {
                return ((Boolean)(((this.rawValue & 256U) >> 8) == 1));
            }
        }
        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
        public Boolean InterMonitorCommFault {
            get {
                return ((Boolean)(((this.rawValue & 512U) >> 9) == 1));
            }
        }
        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
        public Boolean HostCommFault {
            get {
                return ((Boolean)(((this.rawValue & 1024U) >> 10) == 1));
            }
        }
        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
        public Boolean ConfigCheckSumFault {
            get {
                return ((Boolean)(((this.rawValue & 2048U) >> 11) == 1));
            }
        }
        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
        public StoInconsistency LogicInputInconsistency {
            get {
                return (StoInconsistency)((UInt32)((this.rawValue & 12288U) >> 12));
            }
        }
        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
        public StoChannelSelector LogicInputChannelPulseTestFailure {
            get {
                return (StoChannelSelector)((UInt32)((this.rawValue & 49152U) >> 14));
            }
        }
        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
        public StoInconsistency StoInconsistency {
            get {
                return (StoInconsistency)((UInt32)((this.rawValue & 196608U) >> 16));
            }
        }
        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
        public StoChannelSelector StoChannelPulseTestFailure {
            get {
                return (StoChannelSelector)((UInt32)((this.rawValue & 786432U) >> 18));
            }
        }
        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
        public Boolean StoPulseTestAcceleration {
            get {
                return ((Boolean)(((this.rawValue & 1048576U) >> 20) == 1));
            }
        }
        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
        public Boolean WatchDogReset {
            get {
                return ((Boolean)(((this.rawValue & 2097152U) >> 21) == 1));
            }
        }
        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
        public Boolean ForceSafeMode {
            get {
                return ((Boolean)(((this.rawValue & 8388608U) >> 23) == 1));
            }
        }
        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
        public StoChannelSelector SafeEncoderError {
            get {
                return (StoChannelSelector)((UInt32)((this.rawValue & 201326592U) >> 26));
            }
        }
        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
        public StoChannelSelector SafeOutputAxis0PulseTestFailure {
            get {
                return (StoChannelSelector)((UInt32)((this.rawValue & 805306368U) >> 28));
            }
        }
        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
        public StoChannelSelector SafeOutputAxis1PulseTestFailure {
            get {
                return (StoChannelSelector)((UInt32)((this.rawValue & 3221225472U) >> 30));
            }
        }
        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
        public static bool operator ==(StoErrors v1, StoErrors v2) {
            return v1.Equals(v2);
        }
        
        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
        public static bool operator !=(StoErrors v1, StoErrors v2) {
            return !v1.Equals(v2);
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
            return this.rawValue == other.rawValue;
        }
        
        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
        public override bool Equals(object obj) {
            if (!(obj is StoErrors)) {
                return false;
            }
            return this.rawValue == ((StoErrors)obj).rawValue;
        }
        
        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
        public override int GetHashCode() {
            return this.rawValue.GetHashCode();
        }
    }
    
    [EditorBrowsable(EditorBrowsableState.Never)]
    [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
    public class PeripheryReadonlyStoErrors : PeripheryUInt {
        
        internal PeripheryReadonlyStoErrors(PeripheryDevice device, string name, string description, PeripheryAccess access, uint address) : 
                base(device, name, description, "-", access, address, ((byte)(32))) {
        }
        
        public StoErrors ReadValue() {
            return ((StoErrors)(base.ReadValue()));
        }
    }
    
    internal sealed class NullDevice : PeripheryDevice {
        
        public NullDevice(PeripheryLayout layout) : base(layout, PeripheryDeviceIdentification.None, 0, "(none)", null) {
            this.Null = new PeripheryUInt(this, "Null", null, null, PeripheryAccess.Read, 0, ((byte)(0)));
        }

        public PeripheryRegister Null { get; }
    }
}
