namespace Melbenex.Tam
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.ComponentModel.Design;
    using System.Diagnostics;
    using System.Globalization;
    using Melbenex.Configuration;
    using static System.Convert;
    using Melbenex.Firmware;
    using Melbenex.Tam.Configuration;
    using Melbenex.Tam.Firmware;
    using Melbenex.Tam.Registers;
    using Melbenex.Tam.Requests;
    using Melbenex.Tam.Periphery;
    using Melbenex.TriaLink;
    using static System.Math;
    using Melbenex.TriaLink.Groups;
    using System.Linq;
    using Melbenex.Tam.Modules;
    using Melbenex.Threading;

    /// <summary>
    /// Represents a station within the Tam link.
    /// </summary>
    [DebuggerDisplay("{CachedName}")]
    [TypeConverter("Melbenex.Tam.ProductConverter, Tam.UI")]
    public sealed partial class TamStation : TamNodeComposite<TamLink, ITamNode>, ITamRequestSource, IPeripheryLayoutFlash, IPeripheryLayoutOwner, ITamFlashArea, IProduct
    {
        #region internal members

        /// <summary>
        /// The null-forgiving operator assumes station is set whenever this is used.
        /// </summary>
        internal TriaLinkStation TriaLinkStation => station!;

        internal string ShortDescriptionNotName => this.ProductName + " @ " + AddressString;
        internal string CachedName => Name;
        internal string ProductName => ProductInfo.Name;
        #endregion

        #region public members

        /// <summary>
        /// Gets the root node of this node.
        /// </summary>
        [Browsable(false)]
        public TamLink Link => Parent;

        /// <summary>
        /// Gets the main device of this station.
        /// </summary>
        [Browsable(false)]
        public ITamDevice? Device => DeviceVariable;

        /// <summary>
        /// Firmware identification.
        /// </summary>
        [Browsable(false)]
        public uint HardwareId => ProductInfo.ProductId;

        /// <summary>
        /// Hardware identification, for Firmware version checking.
        /// </summary>
        [Browsable(false)]
        public HardwareIdentification HardwareIdDetails => station!.HardwareIdDetails;

        /// <summary>
        ///  Revision is used to detect compatibility issues between Firmware and software.
        /// </summary>        
        internal ushort HardwareRevisionInternal => ProductInfo.Revision;

        /// <summary>
        /// Gets a value identifying the firmware present on a station.
        /// </summary>
        [Browsable(false)]
        public uint FirmwareId => ProductInfo.FirmwareId;

        /// <summary>
        /// Gets the unique hardware serial number of a device.
        /// </summary>
        /// <remarks>
        /// The serial number is used to number each produced device of a hardware device type. The combination of hardware ID and hardware serial number is unique.
        /// </remarks>
        [Browsable(false)]
        public UniqueDeviceId HardwareSerialNumber => station!.UniqueDeviceId;

        /// <summary>
        /// For a Tria-Link ring: the local node number; for a TD bus: the sub-bus.
        /// </summary>
        [Category("Identification")]
        [Description("For a Tria-Link ring: the local node number; for a TD bus: the sub-bus.")]
        [DisplayName("Hardware site")]
        public object HardwareSite => station!.HardwareSite;

        #endregion

        #region internal methods
        /// <summary>
        /// Whether the address belongs to the machine node.
        /// </summary>
        /// <param name="address">The address to check.</param>
        internal static bool IsMachineRelated(Uri address) => address.AbsolutePath.StartsWith(AddressNames.MachineNodeName);

        /// <summary>
        /// Returns a product name for the given firmware id.
        /// </summary>
        /// <param name="firmwareId">The firmware ID.</param>
        internal static string GetFirmwareName(uint firmwareId) => FirmwareMap.GetName(firmwareId);

        /// <summary>
        /// Maps the origin ID of an incoming request to the object that issued it. Every unknown
        /// origin, and every case without a device, resolves to NullSource, never null.
        /// </summary>
        internal ITamRequestSource GetCaller(byte sourceId, bool isochronousTamaVMIsCaller, bool asynchronousTamaVMIsCaller) {
            switch (sourceId) {
                case TamRegister.AnalogIoTamaVirtualMachineOrigin:
                    var device = DeviceVariable;
                    // The device may be null, or it may have no isochronous VM. Both cases fall
                    // back to NullSource.
                    return (ITamRequestSource?)device?.TamaManager.IsochronousTamaVirtualMachine ?? NullSource;
                case TamRegister.TamaVirtualMachineOrigin:
                    device = DeviceVariable;
                    if (device != null)
                        return isochronousTamaVMIsCaller && device.TamaManager.IsochronousTamaVirtualMachine != null ? (ITamRequestSource)device.TamaManager.IsochronousTamaVirtualMachine : device.TamaManager;
                    return NullSource;
                case TamRegister.NvmTamRequestOrigin:
                    device = DeviceVariable;
                    if (device != null)
                        return device.StateObserver;
                    return NullSource;
                case TamRegister.TaskSchedulerOrigin:
                    device = DeviceVariable;
                    if (device != null)
                            return device.Schedules.Count >= 1 ? device.Schedules[0]?.TamaVirtualMachine ?? NullSource : NullSource;
                    return NullSource;
                case TamRegister.FieldbusTamRequestOrigin:
                    device = DeviceVariable;
                    // It is technically possible that there is no device yet at tama VM load time.
                    if (device != null)
                        return device.Station;
                    return NullSource;
                case TamRegister.AoTamaVirtualMachine:
                    device = DeviceVariable;
                    if (device != null)
                    {
                        // The asynchronous VM takes precedence over the isochronous one when both
                        // flags are set.
                        if (asynchronousTamaVMIsCaller && device.TamaManager.AsynchronousTamaVirtualMachine != null)
                            return device.TamaManager.AsynchronousTamaVirtualMachine;
                        return isochronousTamaVMIsCaller && device.TamaManager.IsochronousTamaVirtualMachine != null ? (ITamRequestSource)device.TamaManager.IsochronousTamaVirtualMachine : device.TamaManager;
                    }
                    return NullSource;
                default:                    
                    return NullSource;
            }
        }

        /// <summary>
        /// The rejected address is formatted into the NV-RAM access message, and the method always
        /// throws.
        /// </summary>
        internal static void ThrowUriRejection(uint address) => throw new NotSupportedException(string.Format(NvRamAccess.Instance.UriRejectionDetailFormat, address));

        /// <summary>
        /// The address is written as eight lower-case hex digits, for example 255 gives 0x000000ff.
        /// </summary>
        internal static void ThrowUriWriteRejection(uint address) => throw new NotSupportedException(string.Format("URI address is not writable: 0x{0:x8}", address));

        /// <summary>
        /// Reads register values from the device.
        /// </summary>
        /// <param name="register">A register referencing a value on the target device.</param>
        /// <returns>The values retrieved.</returns>
        internal TamValue32[] ReadRegister(Melbenex.Tam.Subscriptions.ISubscribable register)
        {
            // The request is built before sending and the answer is read after Send, so Send has
            // to complete synchronously for Answer to be filled.
            var Request = register.RequestRead();
            LowLevelRequestByteUnion llrequest = new LowLevelRequestByteUnion(Request);
            station!.Send(llrequest.LowLevelRequest);
            return (TamValue32[])Request.Answer;
        }

        /// <summary>
        /// Writes register values to the device.
        /// </summary>
        /// <typeparam name="T">The value type.</typeparam>
        /// <param name="register">A register referencing a value on the target device.</param>
        /// <param name="value">The values to be written.</param>
        internal void WriteRegister<T>(Melbenex.Tam.Subscriptions.ISubscribable register, T value) where T : struct, IConvertible
        {
            // Fire-and-forget: no answer is read back after sending.
            var Request = register.RequestWrite(value);
            LowLevelRequestByteUnion llrequest = new LowLevelRequestByteUnion(Request);
            station!.Send(llrequest.LowLevelRequest);
        }

        /// <summary>
        /// Reads register values from the device.
        /// </summary>
        /// <typeparam name="T">The array type.</typeparam>
        /// <param name="registerArray">A collection of registers.</param>
        /// <param name="startIndex">Start index.</param>
        /// <param name="rangeLength">Length of returned range.</param>
        /// <returns>The values retrieved.</returns>
        /// <exception cref="ArgumentOutOfRangeException">The register is not within the address space of the device.</exception>
        internal TamValue32[] ReadRegisterRange<T>(TamRegisterArrayBase<T> registerArray, int startIndex, RegisterRangeLength rangeLength)
            where T : struct, IConvertible => station!.ReadRegisterRange(registerArray, startIndex, rangeLength);

        /// <summary>
        /// Callback variant: the results are delivered to rangeConsumer together with clientData
        /// instead of being returned.
        /// </summary>
        internal void ReadRegisterRange<T>(
            TamRegisterArrayBase<T> registerArray,
            int startIndex,
            int rangeLength,
            Action<object?, int, RegisterRangeLength, TamValue32[]> rangeConsumer,
            object? clientData)
            where T : struct, IConvertible
        {
            // Delegated to the link station, which delivers the results to rangeConsumer.
            station!.ReadRegisterRange(registerArray, startIndex, rangeLength, rangeConsumer, clientData);
        }

        /// <summary>
        /// Writes register values to the device.
        /// </summary>
        /// <typeparam name="T">The array type.</typeparam>
        /// <param name="registerArray">A collection of registers.</param>
        /// <param name="startIndex">Start index.</param>
        /// <param name="values">The values to write, typically short and not too many.</param>
        /// <exception cref="ArgumentOutOfRangeException">The register is not within the address space of the device.</exception>
        internal void WriteRegisterRange<T>(TamArray<T> registerArray, int startIndex, T[] values)
            where T : struct, IConvertible
        {
            // Delegated to the link station, which writes the values starting at startIndex.
            station!.WriteRegisterRange(registerArray, startIndex, values);
        }
        #endregion

        #region IPeripheryLayoutOwner members

        /// <summary>
        /// Gets the ID of the current periphery layout, or zero, if none is configured.
        /// </summary>
        /// <remarks>
        /// The ID has no special meaning on application level besides being unique and constant during the life of an application. 
        /// </remarks>
        [Browsable(false)]
        public uint PeripheryLayoutId => Periphery.Module?.Identification.Id ?? 0;

        #endregion

        #region overrides
        /// <summary>
        /// Determines whether the station is responsive.
        /// </summary>
        /// <returns>A value indicating whether the station is online.</returns>
        public bool Ping() => RegisterLayoutIsStable;

        /// <summary>
        /// Gets or sets the name of this station.
        /// </summary>
        public override string Name
        {
            // The station name lives on the link station, not on this node.
            get => station!.DisplayName;
            set
            {
                // A blank or whitespace-only name is ignored, leaving the current name. A
                // non-blank name is stored untrimmed.
                var text = value.Trim();
                if (text.Length != 0)
                {
                    station!.DisplayName = value;
                }
            }
        }

        /// <summary>
        /// The short description of this object.
        /// </summary>
        /// <remarks>
        /// The short description identifies the node by name, product name if not part of the name, and address.
        /// </remarks>
        public override string ShortDescription => Name + " - " + ProductName + " @ " + AddressString;

        /// <summary>
        /// Creates a configuration object for this node.
        /// </summary>
        /// <param name="serializer">The serializer to use.</param>
        /// <returns>The newly created configuration.</returns>        
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public override object? CreateConfiguration(TamSerializer serializer) => serializer(this);

        /// <summary>
        /// Gets the starting address of children addresses.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public override string ChildrenBaseAddress => Address + "/station";

        /// <summary>
        /// Gets the address of this station as text.
        /// </summary>
        internal override string AddressString => StationAddress.ToString(CultureInfo.InvariantCulture);

        /// <summary>
        /// Gets the predefined image of this station.
        /// </summary>
        [Browsable(false)]
        public override TamNodeImage PredefinedImage => DeviceImage.GetPredefinedImage(I.Image64, ProductName);

        /// <summary>
        /// Gets the display name of this station.
        /// </summary>
        public override string DisplayName => Name;

        /// <summary>
        /// Releases the resources of this station.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Subscribers to Created are dropped only on explicit disposal.
            if (disposing)
            {
                Created = null;
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Gets the device active on the bus having a given sub-address.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Obsolete("Use the new HardwareSite property and cast to byte.", false)]
        [Browsable(false)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public byte LocalNodeNumber => (byte)HardwareSite;

        #endregion

        #region station members

        /// <summary>
        /// Raised after the station has been created.
        /// </summary>
        internal event EventHandler? Created;

        /// <summary>
        /// Gets the lock synchronizing firmware downloads to this station.
        /// </summary>
        internal object FirmwareDownloadLock { get; } = new object();

        /// <summary>
        /// Gets a value indicating whether this station is an adapter station.
        /// </summary>
        internal bool IsAdapterStation => station!.IsAdapterStation;

        /// <summary>
        /// Gets a value indicating whether the hardware has a controller.
        /// </summary>
        [Category("Behavior")]
        [Description("Indicates if the hardware has a controller.")]
        [DisplayName("Has a CPU")]
        public bool HasController => Device != null;

        /// <summary>
        /// Gets the unique address of this station within the link.
        /// </summary>
        [Category("Identification")]
        [DisplayName("Station address")]
        [Description("Gets the unique address of this station within the link.")]
        public byte StationAddress => station!.StationAddress;

        /// <summary>
        /// Gets the number of checksum transmission errors.
        /// </summary>
        [Category("Monitoring")]
        [NonAdvanced]
        [DisplayName("Checksum error counter")]
        [Description("The number of cyclic redundancy check transmission errors. The counter is reset to zero on initialize.")]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public ushort ChecksumErrorCount => station!.ChecksumErrorCount;

        /// <summary>
        /// Gets the number of ignored incoming packets.
        /// </summary>
        [Category("Monitoring")]
        [NonAdvanced]
        [DisplayName("Receive overflow counter")]
        [Description("The number of times an incoming packet was ignored because the receive buffer was full. The counter is reset to zero on initialize.")]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public ushort ReceiveOverflowCount => station!.ReceiveOverflowCount;

        /// <summary>
        /// Returns the firmware name of a hardware ID, or a name built from a prefix if none is known.
        /// </summary>
        /// <param name="hwid">The hardware ID.</param>
        /// <param name="fallbackPrefix">The prefix used if no name is known.</param>
        /// <returns>The firmware name.</returns>
        internal static string QueryFirmwareNameFromDb(uint hwid, string fallbackPrefix)
        {
            // An empty or null result from the map is treated as unknown.
            var name = GetFirmwareName(hwid);
            // Example: prefix "HW" with ID 0x1A gives "HW0000001a".
            return string.IsNullOrEmpty(name) ? fallbackPrefix + hwid.ToString("x8", CultureInfo.InvariantCulture) : name;
        }

        /// <summary>
        /// Gets the current time of the station.
        /// </summary>
        internal Timestamp CurrentTime => station!.CurrentTime;

        /// <summary>
        /// Gets the global time together with the matching station time.
        /// </summary>
        /// <param name="timestamp">The current time of the station.</param>
        /// <returns>The global time.</returns>
        internal DateTime GetGlobalTime(out Timestamp timestamp)
        {
            // The station time and the host time are read one after the other, not atomically, so
            // they may be slightly apart.
            timestamp = CurrentTime;
            return DateTime.Now;
        }

        /// <summary>
        /// Returns the address following a given address.
        /// </summary>
        /// <param name="address">The first address.</param>
        /// <returns>The second address.</returns>
        internal static uint GetSecondAddress(uint address) => address + 1;

        /// <summary>
        /// Returns a description of the errors of the main device.
        /// </summary>
        /// <param name="resetFaults">Whether to reset the faults found.</param>
        /// <returns>A description of the errors, or an empty string.</returns>
        internal string QueryMonitors(bool resetFaults)
        {
            // The device reference is read once into a local, so both null checks and the reads
            // below act on the same object.
            var device = DeviceVariable;
            if (device == null)
            {
                // A station without a controller never reports a fault.
                return string.Empty;
            }
            var error = device.ReadDeviceError();
            if (error == DeviceErrorIdentification.Ok)
            {
                return string.Empty;
            }
            // The fault is read before any reset, so the text names the fault that was found.
            if (resetFaults)
            {
                device.ResetFault();
            }
            // Example: a station with short description "S" gives "S: " followed by the error
            // name.
            return ShortDescription + ": " + error;
        }

        /// <summary>
        /// Gets the group addresses of this station.
        /// </summary>
        /// <returns>The group addresses.</returns>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public byte[] GetGroupAddresses() => station!.GetGroupAddresses();

        #endregion

        #region obsolete members

        /// <summary>
        /// Revision is used to detect compatibility issues between Firmware and software.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Obsolete("Use the ProductInfo.Revision property.", false)]
        [Browsable(false)]
        public ushort HardwareRevision => ProductInfo.Revision;

        /// <summary>
        /// Obsolete, use the property in the interface.
        /// </summary>
        [Obsolete("Use the ITamDevice.IsochronousBasePeriod property.", true)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Browsable(false)]
        public uint IsochronousBasePeriod => 0;

        /// <summary>
        /// Obsolete, use the property in the interface.
        /// </summary>
        [Obsolete("Use the ITamDevice.FastTaskPeriod property.", true)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Browsable(false)]
        public int HighspeedSamplesPerPacket => 0;



        /// <summary>
        /// The controller devices controlled on the station. There is usually one controller per station.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Obsolete("Use the Device property.",false)]
        [Browsable(false)]
        public IList<ITamDevice> Devices => Device != null ? new[] { Device } : (IList<ITamDevice>)(new List<ITamDevice>());
        #endregion
    }
}
