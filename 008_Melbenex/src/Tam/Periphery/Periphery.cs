namespace Melbenex.Tam.Periphery
{
    using System;
    using System.Runtime.InteropServices;
    using Melbenex.Tam.Firmware;
    using Melbenex.TriaLink;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("PeripheryRegistersToCsharp.xsl", "24974")]
    public class PeripheryEncoderSerialHardwareSource : PeripheryReadonlyEncoderSerialHardwareSource
    {
        /// <summary>
        /// Write encoder serial hardware source to periphery.
        /// </summary>
        /// <param name="value">value to write.</param>
        public void WriteValue(EncoderSerialHardwareSource value)
        {
            MtsMarshal.Write(baseAddress + 40, ( uint ) value);
        }
    }
    [StructLayout(LayoutKind.Sequential)]
    public struct MonitorFirmwareControl
    {
        [System.CodeDom.Compiler.GeneratedCodeAttribute("PeripheryRegistersToCsharp.xsl", "24974")]
        private uint rawValue;
        [System.CodeDom.Compiler.GeneratedCodeAttribute("PeripheryRegistersToCsharp.xsl", "24974")]
        internal MonitorFirmwareControl(uint rawValue)
        {
            this.rawValue = rawValue;
        }
        /// <summary>
        /// Initializes MonitorFirmwareControl.
        /// </summary>
        /// <param name="baseImage">BaseImage.</param>
        /// <param name="delete">Delete.</param>
        /// <param name="startCode">StartCode.</param>
        /// <param name="verify">Verify.</param>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("PeripheryRegistersToCsharp.xsl", "24974")]
        public MonitorFirmwareControl(bool baseImage, bool delete, bool startCode, bool verify) : this()
        {
            BaseImage = baseImage;
            Delete = delete;
            StartCode = startCode;
            Verify = verify;
        }
        /// <summary>
        /// True ... operate on the fallback image; false ... operate on the running image.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("PeripheryRegistersToCsharp.xsl", "24974")]
        public bool BaseImage {
            get { return (rawValue & 0x4u) != 0; }
            set
            {
                if (value)
                    rawValue |= 0x4u;
                else
                    rawValue &= ~0x4u;
            }
        }
        /// <summary>
        /// Delete the image.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("PeripheryRegistersToCsharp.xsl", "24974")]
        public bool Delete {
            get { return (rawValue & 0x1u) != 0; }
            set
            {
                if (value)
                    rawValue |= 0x1u;
                else
                    rawValue &= ~0x1u;
            }
        }
        /// <summary>
        /// Set the start code.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("PeripheryRegistersToCsharp.xsl", "24974")]
        public bool StartCode {
            get { return (rawValue & 0x8u) != 0; }
            set
            {
                if (value)
                    rawValue |= 0x8u;
                else
                    rawValue &= ~0x8u;
            }
        }
        /// <summary>
        /// Turn verify on or off.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("PeripheryRegistersToCsharp.xsl", "24974")]
        public bool Verify {
            get { return (rawValue & 0x2u) != 0; }
            set
            {
                if (value)
                    rawValue |= 0x2u;
                else
                    rawValue &= ~0x2u;
            }
        }
        /// <summary>
        /// The '==' operator.
        /// </summary>
        /// <param name="v1">The first value.</param>
        /// <param name="v2">The second value.</param>
        /// <returns>True if the values are equal; false otherwise.</returns>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("PeripheryRegistersToCsharp.xsl", "24974")]
        public static bool operator==(MonitorFirmwareControl v1, MonitorFirmwareControl v2)
            => v1.rawValue == v2.rawValue;
        /// <summary>
        /// The '!=' operator.
        /// </summary>
        /// <param name="v1">The first value.</param>
        /// <param name="v2">The second value.</param>
        /// <returns>True if the values are not equal; false otherwise.</returns>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("PeripheryRegistersToCsharp.xsl", "24974")]
        public static bool operator!=(MonitorFirmwareControl v1, MonitorFirmwareControl v2)
            => v1.rawValue != v2.rawValue;
        /// <summary>
        /// Implicit conversion from uint to MonitorFirmwareControl.
        /// </summary>
        /// <param name="value">uint value.</param>
        /// <returns>The MonitorFirmwareControl instance.</returns>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("PeripheryRegistersToCsharp.xsl", "24974")]
        public static implicit operator MonitorFirmwareControl(uint value)
            => new MonitorFirmwareControl(value);
        /// <summary>
        /// Implicit conversion from MonitorFirmwareControl to uint.
        /// </summary>
        /// <param name="value">MonitorFirmwareControl instance.</param>
        /// <returns>The uint value.</returns>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("PeripheryRegistersToCsharp.xsl", "24974")]
        public static implicit operator uint(MonitorFirmwareControl value)
            => value.rawValue;
        /// <summary>
        /// Conversion from uint to MonitorFirmwareControl.
        /// </summary>
        /// <param name="value">uint value.</param>
        /// <returns>The MonitorFirmwareControl instance.</returns>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("PeripheryRegistersToCsharp.xsl", "24974")]
        public static MonitorFirmwareControl ToMonitorFirmwareControl(uint value)
            => new MonitorFirmwareControl(value);
        /// <summary>
        /// Conversion from MonitorFirmwareControl to uint.
        /// </summary>
        /// <param name="value">MonitorFirmwareControl instance.</param>
        /// <returns>The uint value.</returns>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("PeripheryRegistersToCsharp.xsl", "24974")]
        public static uint ToUint32(MonitorFirmwareControl value)
            => value.rawValue;
        /// <summary>
        /// Indicates whether this instance and a specified object are equal.
        /// </summary>
        /// <param name="other">MonitorFirmwareControl instance to compare with this instance.</param>
        /// <returns>
        /// true if other and this instance are the same type and represent the same value; otherwise, false.
        /// </returns>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("PeripheryRegistersToCsharp.xsl", "24974")]
        public bool Equals(MonitorFirmwareControl other)
            => rawValue.Equals(other.rawValue);
        /// <summary>
        /// Returns a value that indicates whether this instance is equal to a specified object.
        /// </summary>
        /// <param name="obj">The object to compare with this instance.</param>
        /// <returns>
        /// true if obj is MonitorFirmwareControl instance and equals the value of this instance; otherwise, false.
        /// </returns>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("PeripheryRegistersToCsharp.xsl", "24974")]
        public override bool Equals(object obj)
            => (obj is MonitorFirmwareControl) ? Equals((MonitorFirmwareControl) obj) : false;
        /// <summary>
        /// Returns the hash code for this instance.
        /// </summary>
        /// <returns>The hash code.</returns>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("PeripheryRegistersToCsharp.xsl", "24974")]
        public override int GetHashCode()
            => rawValue.GetHashCode();
    }
    [System.CodeDom.Compiler.GeneratedCodeAttribute("PeripheryRegistersToCsharp.xsl", "24974")]
    public class PeripheryReadonlyMonitorFirmwareControl : PeripheryUInt
    {
        /// <summary>
        /// Read MonitorFirmwareControl from periphery.
        /// </summary>
        /// <returns></returns>
        public MonitorFirmwareControl ReadValue() => MtsMarshal.Read<MonitorFirmwareControl>(baseAddress + 36);
    }
    [System.CodeDom.Compiler.GeneratedCodeAttribute("PeripheryRegistersToCsharp.xsl", "24974")]
    public class PeripheryMonitorFirmwareControl : PeripheryReadonlyMonitorFirmwareControl
    {
        /// <summary>
        /// Write MonitorFirmwareControl to periphery.
        /// </summary>
        /// <param name="value">value to write.</param>
        public void WriteValue(MonitorFirmwareControl value)
        {
            MtsMarshal.Write(baseAddress + 36, ( uint ) value);
        }
    }
    /// Settings for a packet feeder general.
    /// General control packet feeding.
    [StructLayout(LayoutKind.Sequential)]
    public struct PacketFeederGeneralControl
    {
        [System.CodeDom.Compiler.GeneratedCodeAttribute("PeripheryRegistersToCsharp.xsl", "24974")]
        private uint rawValue;
        [System.CodeDom.Compiler.GeneratedCodeAttribute("PeripheryRegistersToCsharp.xsl", "24974")]
        internal PacketFeederGeneralControl(uint rawValue)
        {
            this.rawValue = rawValue;
        }
        /// <summary>
        /// Initializes PacketFeederGeneralControl.
        /// </summary>
        /// <param name="activity">Activity.</param>
        /// <param name="clearFifoError">ClearFifoError.</param>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("PeripheryRegistersToCsharp.xsl", "24974")]
        public PacketFeederGeneralControl(PacketFeederActivities activity, bool clearFifoError) : this()
        {
            Activity = activity;
            ClearFifoError = clearFifoError;
        }
        /// <summary>
        /// Gets or sets the Activity.
        /// Activity.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("PeripheryRegistersToCsharp.xsl", "24974")]
        public PacketFeederActivities Activity {
            get { return (PacketFeederActivities)(rawValue & 0xFu); }
            set { rawValue = (rawValue & ~0xFu) | (((uint)value) & 0xFu); }
        }
        /// <summary>
        /// Gets or sets the ClearFifoError.
        /// Clear the FIFO buffer error.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("PeripheryRegistersToCsharp.xsl", "24974")]
        public bool ClearFifoError {
            get { return (rawValue & 0x20u) != 0; }
            set {
                if (value)
                    rawValue |= 0x20u;
                else
                    rawValue &= ~0x20u;
            }
        }
        /// <summary>
        /// The '==' operator.
        /// </summary>
        /// <param name="v1">The first value.</param>
        /// <param name="v2">The second value.</param>
        /// <returns>True if the values are equal; false otherwise.</returns>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("PeripheryRegistersToCsharp.xsl", "24974")]
        public static bool operator==(PacketFeederGeneralControl v1, PacketFeederGeneralControl v2)
            => v1.rawValue == v2.rawValue;
        /// <summary>
        /// The '!=' operator.
        /// </summary>
        /// <param name="v1">The first value.</param>
        /// <param name="v2">The second value.</param>
        /// <returns>True if the values are not equal; false otherwise.</returns>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("PeripheryRegistersToCsharp.xsl", "24974")]
        public static bool operator!=(PacketFeederGeneralControl v1, PacketFeederGeneralControl v2)
            => v1.rawValue != v2.rawValue;
        /// <summary>
        /// Converts value to PacketFeederGeneralControl.
        /// </summary>
        /// <param name="value">The value.</param>
        /// <returns>The PacketFeederGeneralControl.</returns>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("PeripheryRegistersToCsharp.xsl", "24974")]
        public static implicit operator PacketFeederGeneralControl(uint value)
            => new PacketFeederGeneralControl(value);
        /// <summary>
        /// Converts value to uint.
        /// </summary>
        /// <param name="value">The value.</param>
        /// <returns>The UInt32.</returns>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("PeripheryRegistersToCsharp.xsl", "24974")]
        public static implicit operator uint(PacketFeederGeneralControl value)
            => value.rawValue;
        /// <summary>
        /// Converts value to PacketFeederGeneralControl.
        /// </summary>
        /// <param name="value">The value.</param>
        /// <returns>The PacketFeederGeneralControl.</returns>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("PeripheryRegistersToCsharp.xsl", "24974")]
        public static PacketFeederGeneralControl ToPacketFeederGeneralControl(uint value)
            => new PacketFeederGeneralControl(value);
        /// <summary>
        /// Converts value to uint.
        /// </summary>
        /// <param name="value">The value.</param>
        /// <returns>The UInt32.</returns>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("PeripheryRegistersToCsharp.xsl", "24974")]
        public static uint ToUint32(PacketFeederGeneralControl value)
            => value.rawValue;
        /// <summary>
        /// Indicates whether this instance and a specified object are equal.
        /// </summary>
        /// <param name="other">PacketFeederGeneralControl instance to compare with this instance.</param>
        /// <returns>
        /// true if other and this instance are the same type and represent the same value; otherwise, false.
        /// </returns>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("PeripheryRegistersToCsharp.xsl", "24974")]
        public bool Equals(PacketFeederGeneralControl other)
            => rawValue.Equals(other.rawValue);
        /// <summary>
        /// Returns a value that indicates whether this instance is equal to a specified object.
        /// </summary>
        /// <param name="obj">The object to compare with this instance.</param>
        /// <returns>
        /// true if obj is PacketFeederGeneralControl instance and equals the value of this instance; otherwise, false.
        /// </returns>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("PeripheryRegistersToCsharp.xsl", "24974")]
        public override bool Equals(object obj)
            => (obj is PacketFeederGeneralControl) ? Equals((PacketFeederGeneralControl) obj) : false;
        /// <summary>
        /// Returns the hash code for this instance.
        /// </summary>
        /// <returns>The hash code.</returns>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("PeripheryRegistersToCsharp.xsl", "24974")]
        public override int GetHashCode()
            => rawValue.GetHashCode();
    }
    [System.CodeDom.Compiler.GeneratedCodeAttribute("PeripheryRegistersToCsharp.xsl", "24974")]
    public class PeripheryReadonlyPacketFeederGeneralControl : PeripheryUInt
    {
        /// <summary>
        /// Read PacketFeederGeneralControl from periphery.
        /// </summary>
        /// <returns></returns>
        public PacketFeederGeneralControl ReadValue() => MtsMarshal.Read<PacketFeederGeneralControl>(baseAddress + 140);
    }
    [System.CodeDom.Compiler.GeneratedCodeAttribute("PeripheryRegistersToCsharp.xsl", "24974")]
    public class PeripheryPacketFeederGeneralControl : PeripheryReadonlyPacketFeederGeneralControl
    {
        /// <summary>
        /// Write PacketFeederGeneralControl to periphery.
        /// </summary>
        /// <param name="value">value to write.</param>
        public void WriteValue(PacketFeederGeneralControl value)
        {
            MtsMarshal.Write(baseAddress + 140, ( uint ) value);
        }
    }
    /// GeneralStatus packet feeding.
    [StructLayout(LayoutKind.Sequential)]
    public struct PacketFeederGeneralStatus
    {
        [System.CodeDom.Compiler.GeneratedCodeAttribute("PeripheryRegistersToCsharp.xsl", "24974")]
        private uint rawValue;
        [System.CodeDom.Compiler.GeneratedCodeAttribute("PeripheryRegistersToCsharp.xsl", "24974")]
        internal PacketFeederGeneralStatus(uint rawValue)
        {
            this.rawValue = rawValue;
        }
        /// <summary>
        /// Initializes PacketFeederGeneralStatus.
        /// </summary>
        /// <param name="activity">Activity.</param>
        /// <param name="isDone">IsDone.</param>
        /// <param name="clearFifoError">ClearFifoError.</param>
        /// <param name="hasFifoError">HasFifoError.</param>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("PeripheryRegistersToCsharp.xsl", "24974")]
        public PacketFeederGeneralStatus(PacketFeederActivities activity, bool isDone, bool clearFifoError, bool hasFifoError) : this()
        {
            Activity = activity;
            IsDone = isDone;
            ClearFifoError = clearFifoError;
            HasFifoError = hasFifoError;
        }
        /// <summary>
        /// Gets or sets the Activity.
        /// Activity.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("PeripheryRegistersToCsharp.xsl", "24974")]
        public PacketFeederActivities Activity {
            get { return (PacketFeederActivities)(rawValue & 0xFu); }
            set { rawValue = (rawValue & ~0xFu) | (((uint)value) & 0xFu); }
        }
        /// <summary>
        /// Gets or sets the IsDone.
        /// Packet feeder activity is done.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("PeripheryRegistersToCsharp.xsl", "24974")]
        public bool IsDone {
            get { return (rawValue & 0x10u) != 0; }
            set {
                if (value)
                    rawValue |= 0x10u;
                else
                    rawValue &= ~0x10u;
            }
        }
        /// <summary>
        /// Gets or sets the ClearFifoError.
        /// Clear the FIFO buffer error.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("PeripheryRegistersToCsharp.xsl", "24974")]
        public bool ClearFifoError {
            get { return (rawValue & 0x20u) != 0; }
            set {
                if (value)
                    rawValue |= 0x20u;
                else
                    rawValue &= ~0x20u;
            }
        }
        /// <summary>
        /// Gets or sets the HasFifoError.
        /// FIFO buffer error occurred.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("PeripheryRegistersToCsharp.xsl", "24974")]
        public bool HasFifoError {
            get { return (rawValue & 0x40u) != 0; }
            set {
                if (value)
                    rawValue |= 0x40u;
                else
                    rawValue &= ~0x40u;
            }
        }
        /// <summary>
        /// The '==' operator.
        /// </summary>
        /// <param name="v1">The first value.</param>
        /// <param name="v2">The second value.</param>
        /// <returns>True if the values are equal; false otherwise.</returns>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("PeripheryRegistersToCsharp.xsl", "24974")]
        public static bool operator==(PacketFeederGeneralStatus v1, PacketFeederGeneralStatus v2)
            => v1.rawValue == v2.rawValue;
        /// <summary>
        /// The '!=' operator.
        /// </summary>
        /// <param name="v1">The first value.</param>
        /// <param name="v2">The second value.</param>
        /// <returns>True if the values are not equal; false otherwise.</returns>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("PeripheryRegistersToCsharp.xsl", "24974")]
        public static bool operator!=(PacketFeederGeneralStatus v1, PacketFeederGeneralStatus v2)
            => v1.rawValue != v2.rawValue;
        /// <summary>
        /// Converts value to PacketFeederGeneralStatus.
        /// </summary>
        /// <param name="value">The value.</param>
        /// <returns>The PacketFeederGeneralStatus.</returns>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("PeripheryRegistersToCsharp.xsl", "24974")]
        public static implicit operator PacketFeederGeneralStatus(uint value)
            => new PacketFeederGeneralStatus(value);
        /// <summary>
        /// Converts value to uint.
        /// </summary>
        /// <param name="value">The value.</param>
        /// <returns>The UInt32.</returns>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("PeripheryRegistersToCsharp.xsl", "24974")]
        public static implicit operator uint(PacketFeederGeneralStatus value)
            => value.rawValue;
        /// <summary>
        /// Converts value to PacketFeederGeneralStatus.
        /// </summary>
        /// <param name="value">The value.</param>
        /// <returns>The PacketFeederGeneralStatus.</returns>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("PeripheryRegistersToCsharp.xsl", "24974")]
        public static PacketFeederGeneralStatus ToPacketFeederGeneralStatus(uint value)
            => new PacketFeederGeneralStatus(value);
        /// <summary>
        /// Converts value to uint.
        /// </summary>
        /// <param name="value">The value.</param>
        /// <returns>The UInt32.</returns>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("PeripheryRegistersToCsharp.xsl", "24974")]
        public static uint ToUint32(PacketFeederGeneralStatus value)
            => value.rawValue;
        /// <summary>
        /// Indicates whether this instance and a specified object are equal.
        /// </summary>
        /// <param name="other">PacketFeederGeneralStatus instance to compare with this instance.</param>
        /// <returns>
        /// true if other and this instance are the same type and represent the same value; otherwise, false.
        /// </returns>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("PeripheryRegistersToCsharp.xsl", "24974")]
        public bool Equals(PacketFeederGeneralStatus other)
            => rawValue.Equals(other.rawValue);
        /// <summary>
        /// Returns a value that indicates whether this instance is equal to a specified object.
        /// </summary>
        /// <param name="obj">The object to compare with this instance.</param>
        /// <returns>
        /// true if obj is PacketFeederGeneralStatus instance and equals the value of this instance; otherwise, false.
        /// </returns>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("PeripheryRegistersToCsharp.xsl", "24974")]
        public override bool Equals(object obj)
            => (obj is PacketFeederGeneralStatus) ? Equals((PacketFeederGeneralStatus) obj) : false;
        /// <summary>
        /// Returns the hash code for this instance.
        /// </summary>
        /// <returns>The hash code.</returns>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("PeripheryRegistersToCsharp.xsl", "24974")]
        public override int GetHashCode()
            => rawValue.GetHashCode();
    }
    [System.CodeDom.Compiler.GeneratedCodeAttribute("PeripheryRegistersToCsharp.xsl", "24974")]
    public class PeripheryReadonlyPacketFeederGeneralStatus : PeripheryUInt
    {
        /// <summary>
        /// Read PacketFeederGeneralStatus from periphery.
        /// </summary>
        /// <returns></returns>
        public PacketFeederGeneralStatus ReadValue() => MtsMarshal.Read<PacketFeederGeneralStatus>(baseAddress + 152);
    }
    [System.CodeDom.Compiler.GeneratedCodeAttribute("PeripheryRegistersToCsharp.xsl", "24974")]
    public class PeripheryPacketFeederGeneralStatus : PeripheryReadonlyPacketFeederGeneralStatus
    {
        /// <summary>
        /// Write PacketFeederGeneralStatus to periphery.
        /// </summary>
        /// <param name="value">value to write.</param>
        public void WriteValue(PacketFeederGeneralStatus value)
        {
            MtsMarshal.Write(baseAddress + 152, ( uint ) value);
        }
    }
    /// GeneralStatus pll phase pair.
    [System.CodeDom.Compiler.GeneratedCodeAttribute("PeripheryRegistersToCsharp.xsl", "24974")]
    public class PeripheryReadonlyPllPhasePair : PeripheryUInt
    {
        /// <summary>
        /// Read PllPhasePair from periphery.
        /// </summary>
        /// <returns></returns>
        public PllPhasePair ReadValue() => MtsMarshal.Read<PllPhasePair>(baseAddress + 132);
    }
    /// Settings for a pulse train base.
    [StructLayout(LayoutKind.Sequential)]
    public struct PulseTrainBaseConfiguration
    {
        [System.CodeDom.Compiler.GeneratedCodeAttribute("PeripheryRegistersToCsharp.xsl", "24974")]
        private ushort rawValue;
        [System.CodeDom.Compiler.GeneratedCodeAttribute("PeripheryRegistersToCsharp.xsl", "24974")]
        internal PulseTrainBaseConfiguration(ushort rawValue)
        {
            this.rawValue = rawValue;
        }
        /// <summary>
        /// Initializes PulseTrainBaseConfiguration.
        /// </summary>
        /// <param name="mode">Mode.</param>
        /// <param name="source">Source.</param>
        /// <param name="activeLowSignal">ActiveLowSignal.</param>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("PeripheryRegistersToCsharp.xsl", "24974")]
        public PulseTrainBaseConfiguration(PulseTrainMode mode, PulseTrainSource source, PulseTrainActiveLowSignal activeLowSignal) : this()
        {
            Mode = mode;
            Source = source;
            ActiveLowSignal = activeLowSignal;
        }
        /// <summary>
        /// Gets or sets the Mode.
        /// Pulse train mode.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("PeripheryRegistersToCsharp.xsl", "24974")]
        public PulseTrainMode Mode {
            get { return (PulseTrainMode)((rawValue >> 8) & 0xFu); }
            set { rawValue = (ushort)((rawValue & ~(0xFu << 8)) | (((ushort)(value) << 8) & (0xFu << 8))); }
        }
        /// <summary>
        /// Gets or sets the Source.
        /// Pulse train source.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("PeripheryRegistersToCsharp.xsl", "24974")]
        public PulseTrainSource Source {
            get { return (PulseTrainSource)((rawValue >> 2) & 0xFu); }
            set { rawValue = (ushort)((rawValue & ~(0xFu << 2)) | (((ushort)(value) << 2) & (0xFu << 2))); }
        }
        /// <summary>
        /// Gets or sets the ActiveLowSignal.
        /// Pulse train active low signal.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("PeripheryRegistersToCsharp.xsl", "24974")]
        public PulseTrainActiveLowSignal ActiveLowSignal {
            get { return (PulseTrainActiveLowSignal)(rawValue & 0x3u); }
            set { rawValue = (ushort)((rawValue & ~0x3u) | (((ushort)value) & 0x3u)); }
        }
        /// <summary>
        /// The '==' operator.
        /// </summary>
        /// <param name="v1">The first value.</param>
        /// <param name="v2">The second value.</param>
        /// <returns>True if the values are equal; false otherwise.</returns>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("PeripheryRegistersToCsharp.xsl", "24974")]
        public static bool operator==(PulseTrainBaseConfiguration v1, PulseTrainBaseConfiguration v2)
            => v1.rawValue == v2.rawValue;
        /// <summary>
        /// The '!=' operator.
        /// </summary>
        /// <param name="v1">The first value.</param>
        /// <param name="v2">The second value.</param>
        /// <returns>True if the values are not equal; false otherwise.</returns>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("PeripheryRegistersToCsharp.xsl", "24974")]
        public static bool operator!=(PulseTrainBaseConfiguration v1, PulseTrainBaseConfiguration v2)
            => v1.rawValue != v2.rawValue;
        /// <summary>
        /// Converts value to PulseTrainBaseConfiguration.
        /// </summary>
        /// <param name="value">The value.</param>
        /// <returns>The PulseTrainBaseConfiguration.</returns>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("PeripheryRegistersToCsharp.xsl", "24974")]
        public static implicit operator PulseTrainBaseConfiguration(uint value)
        {
            if (value > UInt16.MaxValue)
                throw new InvalidCastException();
            return new PulseTrainBaseConfiguration((ushort) value);
        }
        /// <summary>
        /// Converts value to uint.
        /// </summary>
        /// <param name="value">The value.</param>
        /// <returns>The UInt32.</returns>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("PeripheryRegistersToCsharp.xsl", "24974")]
        public static implicit operator uint(PulseTrainBaseConfiguration value)
            => value.rawValue;
        /// <summary>
        /// Converts value to PulseTrainBaseConfiguration.
        /// </summary>
        /// <param name="value">The value.</param>
        /// <returns>The PulseTrainBaseConfiguration.</returns>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("PeripheryRegistersToCsharp.xsl", "24974")]
        public static PulseTrainBaseConfiguration ToPulseTrainBaseConfiguration(uint value)
        {
            if (value > UInt16.MaxValue)
                throw new InvalidCastException();
            return new PulseTrainBaseConfiguration((ushort) value);
        }
        /// <summary>
        /// Converts value to uint.
        /// </summary>
        /// <param name="value">The value.</param>
        /// <returns>The UInt32.</returns>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("PeripheryRegistersToCsharp.xsl", "24974")]
        public static uint ToUint32(PulseTrainBaseConfiguration value)
            => value.rawValue;
        /// <summary>
        /// Indicates whether this instance and a specified object are equal.
        /// </summary>
        /// <param name="other">PulseTrainBaseConfiguration instance to compare with this instance.</param>
        /// <returns>
        /// true if other and this instance are the same type and represent the same value; otherwise, false.
        /// </returns>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("PeripheryRegistersToCsharp.xsl", "24974")]
        public bool Equals(PulseTrainBaseConfiguration other)
            => rawValue.Equals(other.rawValue);
        /// <summary>
        /// Returns a value that indicates whether this instance is equal to a specified object.
        /// </summary>
        /// <param name="obj">The object to compare with this instance.</param>
        /// <returns>
        /// true if obj is PulseTrainBaseConfiguration instance and equals the value of this instance; otherwise, false.
        /// </returns>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("PeripheryRegistersToCsharp.xsl", "24974")]
        public override bool Equals(object obj)
            => (obj is PulseTrainBaseConfiguration) ? Equals((PulseTrainBaseConfiguration) obj) : false;
        /// <summary>
        /// Returns the hash code for this instance.
        /// </summary>
        /// <returns>The hash code.</returns>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("PeripheryRegistersToCsharp.xsl", "24974")]
        public override int GetHashCode()
            => rawValue.GetHashCode();
    }
    [System.CodeDom.Compiler.GeneratedCodeAttribute("PeripheryRegistersToCsharp.xsl", "24974")]
    public class PeripheryReadonlyPulseTrainBaseConfiguration : PeripheryUInt
    {
        /// <summary>
        /// Read PulseTrainBaseConfiguration from periphery.
        /// </summary>
        /// <returns></returns>
        public PulseTrainBaseConfiguration ReadValue() => MtsMarshal.Read<PulseTrainBaseConfiguration>(baseAddress + 74);
    }
    [System.CodeDom.Compiler.GeneratedCodeAttribute("PeripheryRegistersToCsharp.xsl", "24974")]
    public class PeripheryPulseTrainBaseConfiguration : PeripheryReadonlyPulseTrainBaseConfiguration
    {
        /// <summary>
        /// Write PulseTrainBaseConfiguration to periphery.
        /// </summary>
        /// <param name="value">value to write.</param>
        public void WriteValue(PulseTrainBaseConfiguration value)
        {
            MtsMarshal.Write(baseAddress + 74, ( uint ) value);
        }
    }
    /// Settings for a pulse train.
    [StructLayout(LayoutKind.Sequential)]
    public struct PulseTrainConfiguration
    {
        [System.CodeDom.Compiler.GeneratedCodeAttribute("PeripheryRegistersToCsharp.xsl", "24974")]
        private uint rawValue;
        [System.CodeDom.Compiler.GeneratedCodeAttribute("PeripheryRegistersToCsharp.xsl", "24974")]
        internal PulseTrainConfiguration(uint rawValue)
        {
            this.rawValue = rawValue;
        }
        /// <summary>
        /// Initializes PulseTrainConfiguration.
        /// </summary>
        /// <param name="enable">Enable.</param>
        /// <param name="source">Source.</param>
        /// <param name="activeLowSignal">ActiveLowSignal.</param>
        /// <param name="mode">Mode.</param>
        /// <param name="downsampling">Downsampling.</param>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("PeripheryRegistersToCsharp.xsl", "24974")]
        public PulseTrainConfiguration(bool enable, PulseTrainSource source, PulseTrainActiveLowSignal activeLowSignal, PulseTrainMode mode, ushort downsampling) : this()
        {
            Enable = enable;
            Source = source;
            ActiveLowSignal = activeLowSignal;
            Mode = mode;
            Downsampling = downsampling;
        }
        /// <summary>
        /// Gets or sets the Enable.
        /// Output pulses.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("PeripheryRegistersToCsharp.xsl", "24974")]
        public bool Enable {
            get { return (rawValue & 0x8000u) != 0; }
            set {
                if (value)
                    rawValue |= 0x8000u;
                else
                    rawValue &= ~0x8000u;
            }
        }
        /// <summary>
        /// Gets or sets the Source.
        /// Pulse train source.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("PeripheryRegistersToCsharp.xsl", "24974")]
        public PulseTrainSource Source {
            get { return (PulseTrainSource)((rawValue >> 27) & 0xFu); }
            set { rawValue = (rawValue & ~(0xFu << 27)) | (((uint)(value) << 27) & (0xFu << 27)); }
        }
        /// <summary>
        /// Gets or sets the ActiveLowSignal.
        /// Pulse train active low signal.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("PeripheryRegistersToCsharp.xsl", "24974")]
        public PulseTrainActiveLowSignal ActiveLowSignal {
            get { return (PulseTrainActiveLowSignal)((rawValue >> 25) & 0x3u); }
            set { rawValue = (rawValue & ~(0x3u << 25)) | (((uint)(value) << 25) & (0x3u << 25)); }
        }
        /// <summary>
        /// Gets or sets the Mode.
        /// Pulse train mode.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("PeripheryRegistersToCsharp.xsl", "24974")]
        public PulseTrainMode Mode {
            get { return (PulseTrainMode)((rawValue >> 17) & 0xFFu); }
            set { rawValue = (rawValue & ~(0xFFu << 17)) | (((uint)(value) << 17) & (0xFFu << 17)); }
        }
        /// <summary>
        /// Gets or sets the Downsampling.
        /// Downsampling.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("PeripheryRegistersToCsharp.xsl", "24974")]
        public ushort Downsampling {
            get { return (ushort)(rawValue & 0xFFFFu); }
            set { rawValue = (rawValue & ~0xFFFFu) | (((uint)value) & 0xFFFFu); }
        }
        /// <summary>
        /// The '==' operator.
        /// </summary>
        /// <param name="v1">The first value.</param>
        /// <param name="v2">The second value.</param>
        /// <returns>True if the values are equal; false otherwise.</returns>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("PeripheryRegistersToCsharp.xsl", "24974")]
        public static bool operator==(PulseTrainConfiguration v1, PulseTrainConfiguration v2)
            => v1.rawValue == v2.rawValue;
        /// <summary>
        /// The '!=' operator.
        /// </summary>
        /// <param name="v1">The first value.</param>
        /// <param name="v2">The second value.</param>
        /// <returns>True if the values are not equal; false otherwise.</returns>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("PeripheryRegistersToCsharp.xsl", "24974")]
        public static bool operator!=(PulseTrainConfiguration v1, PulseTrainConfiguration v2)
            => v1.rawValue != v2.rawValue;
        /// <summary>
        /// Converts value to PulseTrainConfiguration.
        /// </summary>
        /// <param name="value">The value.</param>
        /// <returns>The PulseTrainConfiguration.</returns>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("PeripheryRegistersToCsharp.xsl", "24974")]
        public static implicit operator PulseTrainConfiguration(uint value)
            => new PulseTrainConfiguration(value);
        /// <summary>
        /// Converts value to uint.
        /// </summary>
        /// <param name="value">The value.</param>
        /// <returns>The UInt32.</returns>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("PeripheryRegistersToCsharp.xsl", "24974")]
        public static implicit operator uint(PulseTrainConfiguration value)
            => value.rawValue;
        /// <summary>
        /// Converts value to PulseTrainConfiguration.
        /// </summary>
        /// <param name="value">The value.</param>
        /// <returns>The PulseTrainConfiguration.</returns>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("PeripheryRegistersToCsharp.xsl", "24974")]
        public static PulseTrainConfiguration ToPulseTrainConfiguration(uint value)
            => new PulseTrainConfiguration(value);
        /// <summary>
        /// Converts value to uint.
        /// </summary>
        /// <param name="value">The value.</param>
        /// <returns>The UInt32.</returns>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("PeripheryRegistersToCsharp.xsl", "24974")]
        public static uint ToUint32(PulseTrainConfiguration value)
            => value.rawValue;
        /// <summary>
        /// Indicates whether this instance and a specified object are equal.
        /// </summary>
        /// <param name="other">PulseTrainConfiguration instance to compare with this instance.</param>
        /// <returns>
        /// true if other and this instance are the same type and represent the same value; otherwise, false.
        /// </returns>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("PeripheryRegistersToCsharp.xsl", "24974")]
        public bool Equals(PulseTrainConfiguration other)
            => rawValue.Equals(other.rawValue);
        /// <summary>
        /// Returns a value that indicates whether this instance is equal to a specified object.
        /// </summary>
        /// <param name="obj">The object to compare with this instance.</param>
        /// <returns>
        /// true if obj is PulseTrainConfiguration instance and equals the value of this instance; otherwise, false.
        /// </returns>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("PeripheryRegistersToCsharp.xsl", "24974")]
        public override bool Equals(object obj)
            => (obj is PulseTrainConfiguration) ? Equals((PulseTrainConfiguration) obj) : false;
        /// <summary>
        /// Returns the hash code for this instance.
        /// </summary>
        /// <returns>The hash code.</returns>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("PeripheryRegistersToCsharp.xsl", "24974")]
        public override int GetHashCode()
            => rawValue.GetHashCode();
    }
    [System.CodeDom.Compiler.GeneratedCodeAttribute("PeripheryRegistersToCsharp.xsl", "24974")]
    public class PeripheryReadonlyPulseTrainConfiguration : PeripheryUInt
    {
        /// <summary>
        /// Read PulseTrainConfiguration from periphery.
        /// </summary>
        /// <returns></returns>
        public PulseTrainConfiguration ReadValue() => MtsMarshal.Read<PulseTrainConfiguration>(baseAddress + 76);
    }
    [System.CodeDom.Compiler.GeneratedCodeAttribute("PeripheryRegistersToCsharp.xsl", "24974")]
    public class PeripheryPulseTrainConfiguration : PeripheryReadonlyPulseTrainConfiguration
    {
        /// <summary>
        /// Write PulseTrainConfiguration to periphery.
        /// </summary>
        /// <param name="value">value to write.</param>
        public void WriteValue(PulseTrainConfiguration value)
        {
            MtsMarshal.Write(baseAddress + 76, ( uint ) value);
        }
    }
    /// Change the settings of a logic input.
    /// Write Once words
    [StructLayout(LayoutKind.Sequential)]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    public struct LogicInputConfig
    {
        [System.CodeDom.Compiler.GeneratedCodeAttribute("PeripheryRegistersToCsharp.xsl", "24974")]
        private uint rawValue;
        [System.CodeDom.Compiler.GeneratedCodeAttribute("PeripheryRegistersToCsharp.xsl", "24974")]
        internal LogicInputConfig(uint rawValue)
        {
            this.rawValue = rawValue;
        }
        /// <summary>
        /// Initializes LogicInputConfig.
        /// </summary>
        /// <param name="digInpSelect">DigInpSelect.</param>
        /// <param name="axis">Axis.</param>
        /// <param name="digInpLogic">DigInpLogic.</param>
        /// <param name="inconsistencyTime">InconsistencyTime.</param>
        /// <param name="testMode">TestMode.</param>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("PeripheryRegistersToCsharp.xsl", "24974")]
        public LogicInputConfig(DigInputChannelSelection digInpSelect, AxisIndex axis, DigInputLogic digInpLogic, uint inconsistencyTime, LogInputTestMode testMode) : this()
        {
            DigInpSelect = digInpSelect;
            Axis = axis;
            DigInpLogic = digInpLogic;
            InconsistencyTime = inconsistencyTime;
            TestMode = testMode;
        }
        /// <summary>
        /// Gets or sets the DigInpSelect.
        /// Selection of the input channel.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("PeripheryRegistersToCsharp.xsl", "24974")]
        public DigInputChannelSelection DigInpSelect {
            get { return (DigInputChannelSelection)((rawValue >> 3) & 0xFu); }
            set { rawValue = (rawValue & ~(0xFu << 3)) | (((uint)(value) << 3) & (0xFu << 3)); }
        }
        /// <summary>
        /// Gets or sets the Axis.
        /// Select for which axis is the error activated.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("PeripheryRegistersToCsharp.xsl", "24974")]
        public AxisIndex Axis {
            get { return (AxisIndex)((rawValue >> 1) & 0x3u); }
            set { rawValue = (rawValue & ~(0x3u << 1)) | (((uint)(value) << 1) & (0x3u << 1)); }
        }
        /// <summary>
        /// Gets or sets the DigInpLogic.
        /// Selection of the input logic.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("PeripheryRegistersToCsharp.xsl", "24974")]
        public DigInputLogic DigInpLogic {
            get { return (DigInputLogic)(rawValue & 0x1u); }
            set { rawValue = (rawValue & ~0x1u) | (((uint)value) & 0x1u); }
        }
        /// <summary>
        /// Gets or sets the InconsistencyTime.
        /// Inconsistency Time.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("PeripheryRegistersToCsharp.xsl", "24974")]
        public uint InconsistencyTime {
            get { return (rawValue >> 8) & 0x1FFFFu; }
            set { rawValue = (rawValue & ~(0x1FFFFu << 8)) | ((value << 8) & (0x1FFFFu << 8)); }
        }
        /// <summary>
        /// Gets or sets the TestMode.
        /// Select safety input test mode.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("PeripheryRegistersToCsharp.xsl", "24974")]
        public LogInputTestMode TestMode {
            get { return (LogInputTestMode)((rawValue >> 6) & 0x3u); }
            set { rawValue = (rawValue & ~(0x3u << 6)) | (((uint)(value) << 6) & (0x3u << 6)); }
        }
        /// <summary>
        /// The '==' operator.
        /// </summary>
        /// <param name="v1">The first value.</param>
        /// <param name="v2">The second value.</param>
        /// <returns>True if the values are equal; false otherwise.</returns>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("PeripheryRegistersToCsharp.xsl", "24974")]
        public static bool operator==(LogicInputConfig v1, LogicInputConfig v2)
            => v1.rawValue == v2.rawValue;
        /// <summary>
        /// The '!=' operator.
        /// </summary>
        /// <param name="v1">The first value.</param>
        /// <param name="v2">The second value.</param>
        /// <returns>True if the values are not equal; false otherwise.</returns>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("PeripheryRegistersToCsharp.xsl", "24974")]
        public static bool operator!=(LogicInputConfig v1, LogicInputConfig v2)
            => v1.rawValue != v2.rawValue;
        /// <summary>
        /// Converts value to LogicInputConfig.
        /// </summary>
        /// <param name="value">The value.</param>
        /// <returns>The LogicInputConfig.</returns>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("PeripheryRegistersToCsharp.xsl", "24974")]
        public static implicit operator LogicInputConfig(uint value)
            => new LogicInputConfig(value);
        /// <summary>
        /// Converts value to uint.
        /// </summary>
        /// <param name="value">The value.</param>
        /// <returns>The UInt32.</returns>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("PeripheryRegistersToCsharp.xsl", "24974")]
        public static implicit operator uint(LogicInputConfig value)
            => value.rawValue;
        /// <summary>
        /// Converts value to LogicInputConfig.
        /// </summary>
        /// <param name="value">The value.</param>
        /// <returns>The LogicInputConfig.</returns>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("PeripheryRegistersToCsharp.xsl", "24974")]
        public static LogicInputConfig ToLogicInputConfig(uint value)
            => new LogicInputConfig(value);
        /// <summary>
        /// Converts value to uint.
        /// </summary>
        /// <param name="value">The value.</param>
        /// <returns>The UInt32.</returns>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("PeripheryRegistersToCsharp.xsl", "24974")]
        public static uint ToUint32(LogicInputConfig value)
            => value.rawValue;
        /// <summary>
        /// Indicates whether this instance and a specified object are equal.
        /// </summary>
        /// <param name="other">LogicInputConfig instance to compare with this instance.</param>
        /// <returns>
        /// true if other and this instance are the same type and represent the same value; otherwise, false.
        /// </returns>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("PeripheryRegistersToCsharp.xsl", "24974")]
        public bool Equals(LogicInputConfig other)
            => rawValue.Equals(other.rawValue);
        /// <summary>
        /// Returns a value that indicates whether this instance is equal to a specified object.
        /// </summary>
        /// <param name="obj">The object to compare with this instance.</param>
        /// <returns>
        /// true if obj is LogicInputConfig instance and equals the value of this instance; otherwise, false.
        /// </returns>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("PeripheryRegistersToCsharp.xsl", "24974")]
        public override bool Equals(object obj)
            => (obj is LogicInputConfig) ? Equals((LogicInputConfig) obj) : false;
        /// <summary>
        /// Returns the hash code for this instance.
        /// </summary>
        /// <returns>The hash code.</returns>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("PeripheryRegistersToCsharp.xsl", "24974")]
        public override int GetHashCode()
            => rawValue.GetHashCode();
    }
    /// Change the settings of a STO input.
    /// Write Once words
    [StructLayout(LayoutKind.Sequential)]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    public struct StoInputConfig
    {
        [System.CodeDom.Compiler.GeneratedCodeAttribute("PeripheryRegistersToCsharp.xsl", "24974")]
        private uint rawValue;
        [System.CodeDom.Compiler.GeneratedCodeAttribute("PeripheryRegistersToCsharp.xsl", "24974")]
        internal StoInputConfig(uint rawValue)
        {
            this.rawValue = rawValue;
        }
        /// <summary>
        /// Initializes StoInputConfig.
        /// </summary>
        /// <param name="inconsistencyTime">InconsistencyTime.</param>
        /// <param name="testMode">TestMode.</param>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("PeripheryRegistersToCsharp.xsl", "24974")]
        public StoInputConfig(uint inconsistencyTime, StoInputTestMode testMode) : this()
        {
            InconsistencyTime = inconsistencyTime;
            TestMode = testMode;
        }
        /// <summary>
        /// Gets or sets the InconsistencyTime.
        /// Inconsistency Time.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("PeripheryRegistersToCsharp.xsl", "24974")]
        public uint InconsistencyTime {
            get { return (rawValue >> 8) & 0x1FFFFu; }
            set { rawValue = (rawValue & ~(0x1FFFFu << 8)) | ((value << 8) & (0x1FFFFu << 8)); }
        }
        /// <summary>
        /// Gets or sets the TestMode.
        /// Select safety input test mode.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("PeripheryRegistersToCsharp.xsl", "24974")]
        public StoInputTestMode TestMode {
            get { return (StoInputTestMode)((rawValue >> 6) & 0x3u); }
            set { rawValue = (rawValue & ~(0x3u << 6)) | (((uint)(value) << 6) & (0x3u << 6)); }
        }
        /// <summary>
        /// The '==' operator.
        /// </summary>
        /// <param name="v1">The first value.</param>
        /// <param name="v2">The second value.</param>
        /// <returns>True if the values are equal; false otherwise.</returns>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("PeripheryRegistersToCsharp.xsl", "24974")]
        public static bool operator==(StoInputConfig v1, StoInputConfig v2)
            => v1.rawValue == v2.rawValue;
        /// <summary>
        /// The '!=' operator.
        /// </summary>
        /// <param name="v1">The first value.</param>
        /// <param name="v2">The second value.</param>
        /// <returns>True if the values are not equal; false otherwise.</returns>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("PeripheryRegistersToCsharp.xsl", "24974")]
        public static bool operator!=(StoInputConfig v1, StoInputConfig v2)
            => v1.rawValue != v2.rawValue;
        /// <summary>
        /// Converts value to StoInputConfig.
        /// </summary>
        /// <param name="value">The value.</param>
        /// <returns>The StoInputConfig.</returns>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("PeripheryRegistersToCsharp.xsl", "24974")]
        public static implicit operator StoInputConfig(uint value)
            => new StoInputConfig(value);
        /// <summary>
        /// Converts value to uint.
        /// </summary>
        /// <param name="value">The value.</param>
        /// <returns>The UInt32.</returns>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("PeripheryRegistersToCsharp.xsl", "24974")]
        public static implicit operator uint(StoInputConfig value)
            => value.rawValue;
        /// <summary>
        /// Converts value to StoInputConfig.
        /// </summary>
        /// <param name="value">The value.</param>
        /// <returns>The StoInputConfig.</returns>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("PeripheryRegistersToCsharp.xsl", "24974")]
        public static StoInputConfig ToStoInputConfig(uint value)
            => new StoInputConfig(value);
        /// <summary>
        /// Converts value to uint.
        /// </summary>
        /// <param name="value">The value.</param>
        /// <returns>The UInt32.</returns>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("PeripheryRegistersToCsharp.xsl", "24974")]
        public static uint ToUint32(StoInputConfig value)
            => value.rawValue;
        /// <summary>
        /// Indicates whether this instance and a specified object are equal.
        /// </summary>
        /// <param name="other">StoInputConfig instance to compare with this instance.</param>
        /// <returns>
        /// true if other and this instance are the same type and represent the same value; otherwise, false.
        /// </returns>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("PeripheryRegistersToCsharp.xsl", "24974")]
        public bool Equals(StoInputConfig other)
            => rawValue.Equals(other.rawValue);
        /// <summary>
        /// Returns a value that indicates whether this instance is equal to a specified object.
        /// </summary>
        /// <param name="obj">The object to compare with this instance.</param>
        /// <returns>
        /// true if obj is StoInputConfig instance and equals the value of this instance; otherwise, false.
        /// </returns>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("PeripheryRegistersToCsharp.xsl", "24974")]
        public override bool Equals(object obj)
            => (obj is StoInputConfig) ? Equals((StoInputConfig) obj) : false;
        /// <summary>
        /// Returns the hash code for this instance.
        /// </summary>
        /// <returns>The hash code.</returns>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("PeripheryRegistersToCsharp.xsl", "24974")]
        public override int GetHashCode()
            => rawValue.GetHashCode();
    }
    /// Change the settings of safety and standard outputs.
    /// Write Once words
    [StructLayout(LayoutKind.Sequential)]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    public struct OutputsConfig
    {
        [System.CodeDom.Compiler.GeneratedCodeAttribute("PeripheryRegistersToCsharp.xsl", "24974")]
        private uint rawValue;
        [System.CodeDom.Compiler.GeneratedCodeAttribute("PeripheryRegistersToCsharp.xsl", "24974")]
        internal OutputsConfig(uint rawValue)
        {
            this.rawValue = rawValue;
        }
        /// <summary>
        /// Initializes OutputsConfig.
        /// </summary>
        /// <param name="configStateOutput1">ConfigStateOutput1.</param>
        /// <param name="configStateOutput2">ConfigStateOutput2.</param>
        /// <param name="configStateOutput3">ConfigStateOutput3.</param>
        /// <param name="configStateOutput4">ConfigStateOutput4.</param>
        /// <param name="configStateOutput5">ConfigStateOutput5.</param>
        /// <param name="configStateOutput6">ConfigStateOutput6.</param>
        /// <param name="configAx0SafeOutput1">ConfigAx0SafeOutput1.</param>
        /// <param name="configAx0SafeOutput2">ConfigAx0SafeOutput2.</param>
        /// <param name="configAx1SafeOutput1">ConfigAx1SafeOutput1.</param>
        /// <param name="configAx1SafeOutput2">ConfigAx1SafeOutput2.</param>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("PeripheryRegistersToCsharp.xsl", "24974")]
        public OutputsConfig(OutputOperationMode configStateOutput1, OutputOperationMode configStateOutput2, OutputOperationMode configStateOutput3, OutputOperationMode configStateOutput4, OutputOperationMode configStateOutput5, OutputOperationMode configStateOutput6, OutputOperationMode configAx0SafeOutput1, OutputOperationMode configAx0SafeOutput2, OutputOperationMode configAx1SafeOutput1, OutputOperationMode configAx1SafeOutput2) : this()
        {
            ConfigStateOutput1 = configStateOutput1;
            ConfigStateOutput2 = configStateOutput2;
            ConfigStateOutput3 = configStateOutput3;
            ConfigStateOutput4 = configStateOutput4;
            ConfigStateOutput5 = configStateOutput5;
            ConfigStateOutput6 = configStateOutput6;
            ConfigAx0SafeOutput1 = configAx0SafeOutput1;
            ConfigAx0SafeOutput2 = configAx0SafeOutput2;
            ConfigAx1SafeOutput1 = configAx1SafeOutput1;
            ConfigAx1SafeOutput2 = configAx1SafeOutput2;
        }
        /// <summary>
        /// Gets or sets the ConfigStateOutput1.
        /// Configuration of Standard Output 1.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("PeripheryRegistersToCsharp.xsl", "24974")]
        public OutputOperationMode ConfigStateOutput1 {
            get { return (OutputOperationMode)((rawValue >> 10) & 0x3u); }
            set { rawValue = (rawValue & ~(0x3u << 10)) | (((uint)(value) << 10) & (0x3u << 10)); }
        }
        /// <summary>
        /// Gets or sets the ConfigStateOutput2.
        /// Configuration of Standard Output 2.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("PeripheryRegistersToCsharp.xsl", "24974")]
        public OutputOperationMode ConfigStateOutput2 {
            get { return (OutputOperationMode)((rawValue >> 8) & 0x3u); }
            set { rawValue = (rawValue & ~(0x3u << 8)) | (((uint)(value) << 8) & (0x3u << 8)); }
        }
        /// <summary>
        /// Gets or sets the ConfigStateOutput3.
        /// Configuration of Standard Output 3.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("PeripheryRegistersToCsharp.xsl", "24974")]
        public OutputOperationMode ConfigStateOutput3 {
            get { return (OutputOperationMode)(rawValue & 0x3u); }
            set { rawValue = (rawValue & ~0x3u) | (((uint)value) & 0x3u); }
        }
        /// <summary>
        /// Gets or sets the ConfigStateOutput4.
        /// Configuration of Standard Output 4.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("PeripheryRegistersToCsharp.xsl", "24974")]
        public OutputOperationMode ConfigStateOutput4 {
            get { return (OutputOperationMode)((rawValue >> 22) & 0x3u); }
            set { rawValue = (rawValue & ~(0x3u << 22)) | (((uint)(value) << 22) & (0x3u << 22)); }
        }
        /// <summary>
        /// Gets or sets the ConfigStateOutput5.
        /// Configuration of Standard Output 5.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("PeripheryRegistersToCsharp.xsl", "24974")]
        public OutputOperationMode ConfigStateOutput5 {
            get { return (OutputOperationMode)((rawValue >> 20) & 0x3u); }
            set { rawValue = (rawValue & ~(0x3u << 20)) | (((uint)(value) << 20) & (0x3u << 20)); }
        }
        /// <summary>
        /// Gets or sets the ConfigStateOutput6.
        /// Configuration of Standard Output 6.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("PeripheryRegistersToCsharp.xsl", "24974")]
        public OutputOperationMode ConfigStateOutput6 {
            get { return (OutputOperationMode)((rawValue >> 18) & 0x3u); }
            set { rawValue = (rawValue & ~(0x3u << 18)) | (((uint)(value) << 18) & (0x3u << 18)); }
        }
        /// <summary>
        /// Gets or sets the ConfigAx0SafeOutput1.
        /// Configuration of Safe Output 1 of axis 0.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("PeripheryRegistersToCsharp.xsl", "24974")]
        public OutputOperationMode ConfigAx0SafeOutput1 {
            get { return (OutputOperationMode)((rawValue >> 14) & 0x3u); }
            set { rawValue = (rawValue & ~(0x3u << 14)) | (((uint)(value) << 14) & (0x3u << 14)); }
        }
        /// <summary>
        /// Gets or sets the ConfigAx0SafeOutput2.
        /// Configuration of Safe Output 2 of axis 0.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("PeripheryRegistersToCsharp.xsl", "24974")]
        public OutputOperationMode ConfigAx0SafeOutput2 {
            get { return (OutputOperationMode)((rawValue >> 6) & 0x3u); }
            set { rawValue = (rawValue & ~(0x3u << 6)) | (((uint)(value) << 6) & (0x3u << 6)); }
        }
        /// <summary>
        /// Gets or sets the ConfigAx1SafeOutput1.
        /// Configuration of Safe Output 1 of axis 1.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("PeripheryRegistersToCsharp.xsl", "24974")]
        public OutputOperationMode ConfigAx1SafeOutput1 {
            get { return (OutputOperationMode)((rawValue >> 16) & 0x3u); }
            set { rawValue = (rawValue & ~(0x3u << 16)) | (((uint)(value) << 16) & (0x3u << 16)); }
        }
        /// <summary>
        /// Gets or sets the ConfigAx1SafeOutput2.
        /// Configuration of Safe Output 2 of axis 1.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("PeripheryRegistersToCsharp.xsl", "24974")]
        public OutputOperationMode ConfigAx1SafeOutput2 {
            get { return (OutputOperationMode)((rawValue >> 4) & 0x3u); }
            set { rawValue = (rawValue & ~(0x3u << 4)) | (((uint)(value) << 4) & (0x3u << 4)); }
        }
        /// <summary>
        /// The '==' operator.
        /// </summary>
        /// <param name="v1">The first value.</param>
        /// <param name="v2">The second value.</param>
        /// <returns>True if the values are equal; false otherwise.</returns>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("PeripheryRegistersToCsharp.xsl", "24974")]
        public static bool operator==(OutputsConfig v1, OutputsConfig v2)
            => v1.rawValue == v2.rawValue;
        /// <summary>
        /// The '!=' operator.
        /// </summary>
        /// <param name="v1">The first value.</param>
        /// <param name="v2">The second value.</param>
        /// <returns>True if the values are not equal; false otherwise.</returns>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("PeripheryRegistersToCsharp.xsl", "24974")]
        public static bool operator!=(OutputsConfig v1, OutputsConfig v2)
            => v1.rawValue != v2.rawValue;
        /// <summary>
        /// Converts value to OutputsConfig.
        /// </summary>
        /// <param name="value">The value.</param>
        /// <returns>The OutputsConfig.</returns>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("PeripheryRegistersToCsharp.xsl", "24974")]
        public static implicit operator OutputsConfig(uint value)
            => new OutputsConfig(value);
        /// <summary>
        /// Converts value to uint.
        /// </summary>
        /// <param name="value">The value.</param>
        /// <returns>The UInt32.</returns>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("PeripheryRegistersToCsharp.xsl", "24974")]
        public static implicit operator uint(OutputsConfig value)
            => value.rawValue;
        /// <summary>
        /// Converts value to OutputsConfig.
        /// </summary>
        /// <param name="value">The value.</param>
        /// <returns>The OutputsConfig.</returns>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("PeripheryRegistersToCsharp.xsl", "24974")]
        public static OutputsConfig ToOutputsConfig(uint value)
            => new OutputsConfig(value);
        /// <summary>
        /// Converts value to uint.
        /// </summary>
        /// <param name="value">The value.</param>
        /// <returns>The UInt32.</returns>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("PeripheryRegistersToCsharp.xsl", "24974")]
        public static uint ToUint32(OutputsConfig value)
            => value.rawValue;
        /// <summary>
        /// Indicates whether this instance and a specified object are equal.
        /// </summary>
        /// <param name="other">OutputsConfig instance to compare with this instance.</param>
        /// <returns>
        /// true if other and this instance are the same type and represent the same value; otherwise, false.
        /// </returns>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("PeripheryRegistersToCsharp.xsl", "24974")]
        public bool Equals(OutputsConfig other)
            => rawValue.Equals(other.rawValue);
        /// <summary>
        /// Returns a value that indicates whether this instance is equal to a specified object.
        /// </summary>
        /// <param name="obj">The object to compare with this instance.</param>
        /// <returns>
        /// true if obj is OutputsConfig instance and equals the value of this instance; otherwise, false.
        /// </returns>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("PeripheryRegistersToCsharp.xsl", "24974")]
        public override bool Equals(object obj)
            => (obj is OutputsConfig) ? Equals((OutputsConfig) obj) : false;
        /// <summary>
        /// Returns the hash code for this instance.
        /// </summary>
        /// <returns>The hash code.</returns>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("PeripheryRegistersToCsharp.xsl", "24974")]
        public override int GetHashCode()
            => rawValue.GetHashCode();
    }
}
