/*
 * Represents one station on a TriaLink-based link as a node in the Tam topology, bringing together
 * its controller device, periphery layout, product and firmware identification, naming and raw
 * register access. The constructor works in a fixed order: the controller device (only when the
 * hardware ID reports one), then the primary periphery layout, then product information and lazily
 * created firmware information and downloaders, then the station name, and last the secondary
 * periphery devices. Register and ESI object reads and writes are sent as link sessions, awaited,
 * deactivated and checked against the offsets the station echoes back. Most TriaLinkException
 * failures become TimeoutException, which naming and product setup catch to fall back to defaults.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Linq;
using System.Runtime.Caching;
using System.Threading;
using System.Timers;
using Melbenex.Configuration;
using Melbenex.Diagnostics;
using Melbenex.Firmware;
using Melbenex.Tam.Configuration;
using Melbenex.Tam.Firmware;
using IProduct = Melbenex.Tam.Firmware.IProduct;
using Melbenex.Tam.Periphery;
using Melbenex.Tam.Registers;
using Melbenex.Tam.Requests;
using Melbenex.Tam.Subscriptions;
using Melbenex.TriaLink;
using Melbenex.TriaLink.Groups;
using Melbenex.TriaLink.Packets;
using Melbenex.TriaLink.Sessions;

namespace Melbenex.Tam
{
    /// <summary>
    /// Allows access to a product based on a firmware running on an FPGA or another integrated CPU.
    /// </summary>
    [DebuggerDisplay("{CachedName}")]
    [TypeConverter("Melbenex.Tam.ProductConverter, Tam.UI")]
    public sealed partial class TamStation : TamNodeComposite<TamLink, ITamNode>, IPeripheryLayoutFlash, IFlashArea, ITamFlashArea, IProduct, ITamRequestSource
    {
        /// <summary>
        /// Prefixes for the names GetFpgaFirmwareName builds. InitializeFirmwareInfo also checks
        /// the Tiob prefix to decide whether the periphery layout ID is folded into the release
        /// number.
        /// </summary>
        private const string FpgaTsdFirmwareNamePrefix = "FpgaTsd";
        private const string FpgaTiobFirmwareNamePrefix = "FpgaTiob";
        private const string FpgaMciFirmwareName = "FpgaMci42";
        /// <summary>
        /// Created once in the constructor and exposed through Periphery. QuerySecondaryPeriphery
        /// creates the secondary layouts from it.
        /// </summary>
        private readonly PrimaryPeripheryLayout _peripheryLayout;
        /// <summary>
        /// Package downloader factory. On a TriaLinkRing link it uses ProductInfo.CreateDownloader;
        /// on any other link it yields null. Dispose touches it only if a value was already
        /// created.
        /// </summary>
        private readonly Lazy<FirmwareDownloader> _packageDownloader;
        /// <summary>
        /// Built on first access from the hardware ID captured in the constructor.
        /// InitializeFirmwareInfo hands ProductInfo to the release, so ProductInfo must be assigned
        /// before this value is read, as the constructor does.
        /// </summary>
        private readonly Lazy<FirmwareInfo> _firmwareInfo;
        /// <summary>
        /// Created by the periphery layout the first time IFlashArea.FirmwareDownloader is read.
        /// </summary>
        private readonly Lazy<FirmwareDownloader> _firmwareDownloader;
        /// <summary>
        /// True while the Name getter runs its duplicate check. A nested read of Name during that
        /// check skips both the check and any rename.
        /// </summary>
        private bool _isCheckingForNameDuplicates;
        /// <summary>
        /// Holds the serial number after the first completed read. A read that throws stores
        /// nothing, so the next access tries again.
        /// </summary>
        private UniqueDeviceId? _serialNumberCache;
        /// <summary>
        /// Largest number of 32-bit words in one register range packet. Both range methods split
        /// longer ranges into blocks of this size.
        /// </summary>
        private const byte MaxRegisterRangeLength = 5;
        /// <summary>
        /// Put in front of the serial number by ShortDescriptionNotName. The Name setter looks for
        /// it to tell whether the short description switched between name form and serial form.
        /// </summary>
        internal const string SerialNumberNamePostFixStart = " S/N ";
        /// <summary>
        /// Host part of machine-related addresses. AddressString builds it and IsMachineRelated
        /// recognizes it.
        /// </summary>
        public const string StationHostName = "mc";
        public static readonly UniqueDeviceId InvalidSerialNumber;

        [Obsolete("Use the InvalidSerialNumber field.", false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public static readonly UniqueDeviceId INVALID_SERIAL_NUMBER;

        internal event EventHandler Created;

        /// <summary>
        /// Collects the first non-fatal problem in warning instead of throwing. A register layout
        /// problem or a failed device creation comes before a periphery layout problem. Only a null
        /// parent or a null station throws ArgumentNullException.
        /// </summary>
        internal TamStation(TamLink parent, TriaLinkStation triaLinkStation, out TamException warning)
            : base(parent, null, EditorBrowsableState.Always)
        {
            if (parent == null)
            {
                throw new ArgumentNullException("parent");
            }
            TriaLinkStation = triaLinkStation ?? throw new ArgumentNullException("triaLinkStation");
            // Compared by reference identity with the adapter station that the link's group
            // manager holds.
            IsAdapterStation = ReferenceEquals(triaLinkStation, triaLinkStation.Link.GroupManager.AdapterStation);
            warning = null;
            // Read once here. Only stations whose hardware ID reports a controller get a TamDevice
            // child.
            var hwid = HardwareIdDetails;
            if (hwid.HasController)
            {
                try
                {
                    RegisterLayoutException registerLayoutException;
                    // A TamException from creation is wrapped, with the legacy type name, and kept
                    // as the warning. _device stays null, so the station is still built, just
                    // without a controller device.
                    _device = TamDevice.Create(this, out registerLayoutException);
                    if (registerLayoutException != null)
                    {
                        warning = registerLayoutException;
                    }
                }
                catch (TamException exception)
                {
                    warning = new TamException(string.Format(CultureInfo.InvariantCulture, "Unable to add device for station of type {0}.", hwid.LegacyName), exception);
                }
            }
            if (_device != null)
            {
                AddChild(_device);
            }
            // Its low 16 bits select the product spec below, while the full value goes to the FPGA
            // firmware name lookup.
            var hwIdPreferPeriphery = triaLinkStation.HardwareIdPreferPeriphery;
            // Create periphery and sub devices connected via ESI.
            TamException peripheryException;
            _peripheryLayout = PrimaryPeripheryLayout.Create(this, out peripheryException);
            // An earlier device warning is kept. The periphery warning is reported only when the
            // device part produced none.
            if (peripheryException != null && warning == null)
            {
                warning = peripheryException;
            }

            // Created eagerly so that it exists before the firmware info factory can run. The mask
            // keeps the low 16 bits, for example 0x00031234 becomes 0x1234.
            ProductInfo = InitializeProductInfo(hwIdPreferPeriphery & 0xFFFF);
            _firmwareInfo = new Lazy<FirmwareInfo>(() => InitializeFirmwareInfo(hwIdPreferPeriphery));
            _firmwareDownloader = new Lazy<FirmwareDownloader>(() =>
                PeripheryLayout.CreateFirmwareDownloader(this));
            // On links that are not a TriaLinkRing, the factory returns null, so
            // IProduct.PackageDownloader is null there.
            _packageDownloader = new Lazy<FirmwareDownloader>(
                parent.Realization == DataLinkRealization.TriaLinkRing ? (Func<FirmwareDownloader>)ProductInfo.CreateDownloader
                : () => null);

            // Naming tries two sources in order. First comes the device function register,
            // prefixed with the module identification when present; for example, identification
            // "A" and function "B" give "A B" before escaping. Second come the stand-alone startup
            // settings. A TimeoutException from either falls back to the default product name.
            var isNamed = false;
            if (_device != null)
            {
                try
                {
                    var reg = _device.Reg;
                    var moduleFunction = reg.GetDeviceFunction();
                    if (moduleFunction != null)
                    {
                        var moduleName = moduleFunction.Converter.Read().ToString();
                        var moduleId = reg.GetModuleIdentification();
                        if (moduleId != null)
                        {
                            moduleName = moduleId.Converter.Read() + " " + moduleName;
                        }
                        var stationName = TamTopology.EscapeName(moduleName);
                        SetName(stationName, true);
                        isNamed = true;
                    }
                    else
                    {
                        // Used only when the device function register is absent. The stored name
                        // counts only when stand-alone mode is active and the name is valid.
                        var response = _device.ReadStartupSettings();
                        if (response.StandAloneActive && response.IsStationNameValid())
                        {
                            var stationName = TamTopology.EscapeName(response.StationName);
                            SetName(stationName, true);
                            isNamed = true;
                        }
                    }
                }
                catch (TimeoutException)
                {
                    isNamed = false;
                }
            }

            if (!isNamed)
            {
                SetName(DefaultName, true);

                // Reserve for duplicate check.
                SetName(Name, true);
            }

            if (warning != null)
            {
                warning.Source = Address.ToString();
            }

            // Fills the secondary devices of the primary periphery without acknowledging faults.
            // Because search is false, AddMonitorControllerDevices is not called here.
            QueryMonitors(false, false);

            // Now the periphery device list is updated with the secondary devices.
            QuerySecondaryPeriphery();

            // Raised last, after the device, periphery, name and secondary devices are in place.
            Created?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// QueryMonitors holds this lock while it updates the periphery and the secondary device
        /// children, so code that takes the same lock cannot overlap such an update.
        /// </summary>
        internal object FirmwareDownloadLock { get; } = new object();

        internal bool IsAdapterStation { get; }

        /// <summary>
        /// Only the controller device is disposed here. Dispose(bool) handles the downloaders
        /// first.
        /// </summary>
        private void DisposeCore()
        {
            _device?.Dispose();
        }

        /// <summary>
        /// Indicates if the hardware has a controller.
        /// </summary>
        [Category("Behavior")]
        [Description("Indicates if the hardware has a controller.")]
        [DisplayName("Has a CPU")]
        public bool HasController => HardwareIdDetails.HasController;

        /// <inheritdoc cref="ITriaLinkStation.Address"/>
        [Category("Identification")]
        [DisplayName("Station address")]
        [Description("Gets the unique address of this station within the link.")]
        public byte StationAddress => TriaLinkStation.Address;


        /// <summary>
        /// Read through from the TriaLink station on each access; not cached here.
        /// </summary>
        [Category("Monitoring")]
        [NonAdvanced]
        [DisplayName("Checksum error counter")]
        [Description("The number of cyclic redundancy check transmission errors. The counter is reset to zero on initialize.")]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public ushort ChecksumErrorCount => TriaLinkStation.ChecksumErrorCount;


        [Category("Monitoring")]
        [NonAdvanced]
        [DisplayName("Receive overflow counter")]
        [Description("The number of times an incoming packet was ignored because the receive buffer was full. The counter is reset to zero on initialize.")]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public ushort ReceiveOverflowCount => TriaLinkStation.ReceiveOverflowCount;

        /// <summary>
        /// Builds the node name and category for a secondary device. If the hardware ID cannot be
        /// read, or the database yields no product name, it returns the device's own name with an
        /// empty category. With a product name, a device in a secondary layout gets a location
        /// postfix for its index minus one. Any other device keeps the bracketed suffix of its old
        /// name, including the character before it: "Drive (X1)" has "(" at 6, so productName + "
        /// (X1)".
        /// </summary>
        private static string CreateChildName(IUpdatablePeripheryDevice updatableDevice, out string category)
        {
            var name = updatableDevice.Name;
            uint? hwid;
            try
            {
                hwid = updatableDevice.HardwareId.ReadValue();
            }
            catch (TamException exception)
            {
                // The failure is logged and not rethrown, so one unreadable device does not stop
                // naming the others in QuerySecondaryDevices.
                Log.Complain("Failed to read hardware ID of secondary FPGA device.", exception);
                hwid = null;
            }
            if (hwid != null)
            {
                QueryPropertyFromDb(hwid.Value, "FPGA-", out string productName,
                    out string productDescription, out category);
                if (productName != null)
                {
                    name = productName;
                    if (updatableDevice.Layout is SecondaryPeripheryLayout)
                    {
                        name += MonitorInfo.GetOptionModuleLocationPostfix(updatableDevice.SecondaryPeripheryIndex - 1);
                    }
                    else
                    {
                        var bracketIndex = updatableDevice.Name.IndexOf("(", StringComparison.Ordinal);
                        if (bracketIndex > 0)
                        {
                            name += updatableDevice.Name.Substring(bracketIndex - 1);
                        }
                    }
                    // Only a non-empty database description replaces the device's own description.
                    if (productDescription.Length > 0)
                    {
                        ((PeripheryDevice)updatableDevice).Description = productDescription;
                    }
                }
                else
                {
                    category = String.Empty;
                }
            }
            else
            {
                category = String.Empty;
            }
            return name;
        }

        /// <summary>
        /// Turns the database firmware name into an FPGA firmware name. The order of the tests
        /// matters: "TSD" and "TSP" names are handled before the general "TS" test, which would
        /// also match them. For example, a TSD name containing "350" and ending in 'E' becomes
        /// "FpgaTsdHVE", one without "350" becomes "FpgaTsdLV", and "TIOB" plus a rest becomes
        /// "FpgaTiob" plus that rest. Names that match no rule are returned unchanged.
        /// </summary>
        private static string GetFpgaFirmwareName(uint firmwareId)
        {
            var name = GetFirmwareName(firmwareId);
            if (name.StartsWith("TSD", StringComparison.Ordinal))
            {
                var endsWithE = name.Last() == 'E';
                if (name.Contains("350"))
                {
                    name = FpgaTsdFirmwareNamePrefix + "HV";
                }
                else
                {
                    name = FpgaTsdFirmwareNamePrefix + "LV";
                }
                if (endsWithE)
                {
                    name += "E";
                }
            }
            else if (name == "MCI42")
            {
                name = FpgaMciFirmwareName;
            }
            else if (name.StartsWith("TSP", StringComparison.Ordinal))
            {
                name = "Fpga" + name;
            }
            else if (name.StartsWith("TS", StringComparison.Ordinal))
            {
                // Any remaining "TS" name ending in "_1" maps to FpgaTSPulseTrain. Every other
                // "TS" name maps to the single name FpgaTS.
                if (name.EndsWith("_1", StringComparison.Ordinal))
                {
                    name = "FpgaTSPulseTrain";
                }
                else
                {
                    name = "FpgaTS";
                }
            }
            else if (name.StartsWith("TIOB", StringComparison.Ordinal))
            {
                name = FpgaTiobFirmwareNamePrefix + name.Substring(4);
            }
            else if (name.StartsWith("TLC", StringComparison.Ordinal) || name == "TL100")
            {
                name = "Fpga" + name;
            }
            return name;
        }

        /// <summary>
        /// Describes the product of <paramref name="productType"/> from the firmware database, or
        /// from the ad-hoc products if the database does not know it. The FPGA release comes with
        /// <see cref="FirmwareInfo"/>, which needs this product information first.
        /// </summary>
        private ProductInfo InitializeProductInfo(uint productType)
        {
            // The database connection is used only for the spec lookup and is closed before the
            // revision is read.
            ProductSpec spec;
            using (var db = FirmwareDatabase.Connect())
            {
                spec = ProductSpec.Query(productType, db);
            }
            // A TimeoutException while reading the revision is logged and the revision becomes
            // "0", so product information is still built for a station that does not answer.
            string revision;
            try
            {
                revision = ProductInfo.DeserializeRevision(HardwareRevisionFromIds);
            }
            catch (TimeoutException exception)
            {
                Log.Complain(exception);
                revision = "0";
            }
            // When the database returns the default spec, the name comes from the product type
            // number itself. This station is the only flash area, and EnumeratePeripherals is
            // passed along as a callback.
            return new ProductInfo(productType, 0, new IFlashArea[] { this },
                spec == ProductSpec.Default ? ProductType.Deserialize(productType) : spec.Name,
                revision, 0, spec.Manufacturer, spec.AllowUpdateWhenOperational,
                null, null, EnumeratePeripherals);
        }

        /// <summary>
        /// The release number is the FPGA firmware ID. For Tiob firmware the periphery layout ID is
        /// shifted into the top byte: layout 2 and firmware ID 0x1234 give 0x02001234. Both IDs are
        /// read on the first access to FirmwareInfo, so that access can throw TimeoutException.
        /// </summary>
        private FirmwareInfo InitializeFirmwareInfo(uint hwid)
        {
            var firmwareName = GetFpgaFirmwareName(hwid);
            var release = (int)FirmwareId;
            if (firmwareName.StartsWith(FpgaTiobFirmwareNamePrefix, StringComparison.Ordinal))
            {
                release |= (int)PeripheryLayoutId << 24;
            }
            return new FirmwareInfo(firmwareName, ReadFpgaHardwareCompatibility(),
                new PostponedFirmwareRelease(release, ProductInfo));
        }

        /// <summary>
        /// Callback handed to ProductInfo. It runs the full query with search enabled and optional
        /// fault reset, and turns a TimeoutException into a FirmwareException for the firmware
        /// caller.
        /// </summary>
        private string EnumeratePeripherals(bool aggressively)
        {
            try
            {
                return QueryMonitors(aggressively);
            }
            catch (TimeoutException exception)
            {
                throw new FirmwareException("Failed to query flash areas.", exception);
            }
        }

        /// <summary>
        /// Chooses the clock. Without a device it uses the physical link periphery if present,
        /// otherwise the default timestamp. If the link prefers device timestamps, it uses the
        /// device clock. Otherwise, stations that synchronize when stand-alone, or whose startup
        /// settings do not use the local clock, read from the physical link device if present and
        /// from the device if not. Only the local-clock setting goes straight to the device.
        /// </summary>
        internal Timestamp CurrentTime
        {
            get
            {
                // Any TamException is logged and the default timestamp is returned instead of an
                // exception.
                try
                {
                    if (_device == null)
                    {
                        if (Periphery.Contains(PeripheryDeviceIdentification.PhysicalLink))
                        {
                            return GetCurrentTimeFromLocalBus();
                        }
                        else
                        {
                            return default(Timestamp);
                        }
                    }
                    else if (Link.TimestampSourcePriority == Melbenex.TriaLink.Adapter.TimestampSource.Device)
                    {
                        return _device.GetCurrentTime();
                    }
                    else
                    {
                        if (HardwareIdDetails.SynchronizedTimestampWhenStandalone)
                        {
                            if (Periphery.Contains(PeripheryDeviceIdentification.PhysicalLink))
                            {
                                return GetCurrentTimeFromLocalBus();
                            }
                            else
                            {
                                return _device.GetCurrentTime();
                            }
                        }
                        // Reads the startup settings from the device on every access of
                        // CurrentTime that reaches this branch.
                        if (!_device.ReadStartupSettings().UseLocalClock)
                        {
                            if (Periphery.Contains(PeripheryDeviceIdentification.PhysicalLink))
                            {
                                return GetCurrentTimeFromLocalBus();
                            }
                            else
                            {
                                return _device.GetCurrentTime();
                            }
                        }
                        else
                        {
                            return _device.GetCurrentTime();
                        }
                    }
                }
                catch (TamException exception)
                {
                    Log.Complain("Could not read current station time.", exception);
                    return default(Timestamp);
                }
            }
        }

        /// <summary>
        /// Casts the periphery device to PhysicalLinkDevice. Every caller checks Periphery.Contains
        /// for the physical link first.
        /// </summary>
        private Timestamp GetCurrentTimeFromLocalBus()
        {
            {
                var link = (PhysicalLinkDevice)Periphery.GetDevice(PeripheryDeviceIdentification.PhysicalLink);
                return link.ReadCurrentTime();
            }
        }

        /// <summary>
        /// Without a device, both the timestamp and the returned time are default values.
        /// </summary>
        internal DateTime GetGlobalTime(out Timestamp timestamp)
        {
            if (_device != null)
            {
                return _device.GetGlobalTime(out timestamp);
            }
            timestamp = default(Timestamp);
            return default(DateTime);
        }

        /// <summary>
        /// Option bits are stripped with GetTypeWithoutOptions before the lookup. An unknown type
        /// gets an ad hoc name built from the prefix and the full hardware ID.
        /// </summary>
        internal static string QueryFirmwareNameFromDb(uint hwid, string fallbackPrefix)
        {
            FirmwareType productName;
            using (var db = FirmwareDatabase.Connect())
            {
                productName = FirmwareType.Create(HardwareIdentification.GetTypeWithoutOptions(hwid), db);
            }
            if (!productName.IsFallback)
            {
                return productName.Name;
            }
            var fallback = ProductSpec.CreateAdhoc(fallbackPrefix, hwid);
            return fallback.Name;
        }

        /// <summary>
        /// Same lookup as QueryFirmwareNameFromDb, but a known type describes itself as an option
        /// module, giving name, description and category from the open database. The ad hoc
        /// fallback has an empty description and an empty category.
        /// </summary>
        private static void QueryPropertyFromDb(uint hwid, string fallbackPrefix, out string name, out string description, out string category)
        {
            using (var db = FirmwareDatabase.Connect())
            {
                var productName = FirmwareType.Create(HardwareIdentification.GetTypeWithoutOptions(hwid), db);
                if (!productName.IsFallback)
                {
                    productName.DescribeOptionModule(db, out name, out description, out category);
                }
                else
                {
                    var fallback = ProductSpec.CreateAdhoc(fallbackPrefix, hwid);
                    name = fallback.Name;
                    description = String.Empty;
                    category = String.Empty;
                }
            }
        }

        /// <summary>
        /// Address of the second word of a two-word value. For ESI addresses it is the next
        /// subindex, one higher, since the low byte is the subindex as ThrowUriRejection formats
        /// it. For register offsets it is the next 32-bit word, 4 bytes on: 0x40 gives 0x44.
        /// </summary>
        internal static uint GetSecondAddress(uint address)
        {
            return ServicePacket.IsEsiAddress(address) ? address + 1 : address + 4;
        }

        /// <summary>
        /// Adds one TamSecondaryDevice per updatable device unless a secondary child with the same
        /// name already exists. The check uses the children present before the loop, so calling
        /// this again does not duplicate earlier children.
        /// </summary>
        private void QuerySecondaryDevices(PeripheryLayout periphery)
        {
            var children = Nodes.OfType<TamSecondaryDevice>().ToArray();
            foreach (var updatableDevice in periphery.UpdatableDevices)
            {
                string category;
                var name = CreateChildName(updatableDevice, out category);
                if (!children.Any(device => device.Name == name))
                {
                    AddChild(TamSecondaryDevice.Create(name, category, updatableDevice));
                }
            }
        }

        /// <summary>
        /// Returns an array with all station IDs which are common of the TIA-bus group addresses the station is configured with.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public byte[] GetGroupAddresses()
        {
            // One entry per group membership, in the order returned. The result is empty when the
            // station belongs to no group.
            var memberships = TriaLinkStation.GetGroupMemberships();
            var result = new byte[memberships.Length];
            var index = 0;
            foreach (var membership in memberships)
            {
                result[index++] = membership.Group.Address;
            }
            return result;
        }

        internal string QueryMonitors(bool resetFaults)
        {
            return QueryMonitors(resetFaults, true);
        }

        /// <summary>
        /// When search is true, monitor controller devices are added to the primary layout before
        /// its updatable devices are turned into children. The returned reset information is null
        /// when faults are not reset or when there is no device.
        /// </summary>
        private string QueryMonitors(bool resetFaults, bool search)
        {
            string resetInformation;
            // Lock this method as no request must be interrupted to guarantee a valid topology.
            lock (FirmwareDownloadLock)
            {
                // Reset faults in particular flash any detectable peripheral devices.
                if (resetFaults)
                {
                    resetInformation = _device?.AcknowledgeFaults(true);
                }
                else
                {
                    resetInformation = null;
                }

                var primaryLayout = Periphery;
                if (search)
                {
                    primaryLayout.AddMonitorControllerDevices();
                }

                QuerySecondaryDevices(primaryLayout);
            }
            return resetInformation;
        }

        /// <summary>
        /// Secondary layouts are examined only when the periphery layout ID is nonzero.
        /// QueryMonitors later looks only at the primary layout's updatable devices.
        /// </summary>
        private void QuerySecondaryPeriphery()
        {
            if (PeripheryLayoutId != 0)
            {
                foreach (var secondaryLayout in _peripheryLayout.CreateSecondaryLayouts())
                {
                    QuerySecondaryDevices(secondaryLayout);
                }
            }
        }

        /// <summary>
        /// The periphery layout ID distinguishes different sets of available functionality within one product revision.
        /// </summary>
        [Description(
            "Information about parts of the station which are peripheral to the main controllers. The periphery layout ID distinguishes different sets of available functionality within one product revision.")]
        [Category("Behavior")]
        public PeripheryLayout Periphery => _peripheryLayout;

        TriaLinkStation IPeripheryLayoutFlash.Station => TriaLinkStation;

        /// <summary>
        /// Built from the type without options, the hardware revision and the FPGA compatibility
        /// byte. HardwareSerialNumber also uses these parameters for its flash read.
        /// </summary>
        IFlashValidationParameters IPeripheryLayoutFlash.CreateValidationParameters()
        {
            return new StandardFlashValidationParameters(HardwareIdDetails.TypeWithoutOptions, HardwareRevisionFromIds,
                ReadFpgaHardwareCompatibility());
        }

        FirmwareDownloader IFlashArea.FirmwareDownloader => _firmwareDownloader.Value;

        /// <summary>
        /// Unlike the other ID readers, which throw TimeoutException, this one wraps a link failure
        /// in a TamException.
        /// </summary>
        private byte ReadFpgaHardwareCompatibility()
        {
            try
            {
                return TriaLinkStation.FpgaHardwareCompatibility;
            }
            catch (TriaLinkException exception)
            {
                throw new TamException(
                    "Failed to determine the FPGA hardware compatibility identifier.", exception);
            }
        }

        /// <summary>
        /// The main flash area has no flash name, and its position is reported as "Main".
        /// </summary>
        string IFlashArea.FlashName => null;

        string IFlashArea.Position => "Main";

        /// <summary>
        /// Derived from the hardware revision word on every access. HardwareRevisionInternal reads
        /// it through this interface member.
        /// </summary>
        ushort IFlashArea.MajorRevision => ProductInfo.DeserializeMajorRevision(HardwareRevisionFromIds);

        /// <summary>
        /// A link failure becomes TimeoutException, the type InitializeProductInfo catches to fall
        /// back to revision "0".
        /// </summary>
        ushort HardwareRevisionFromIds
        {
            get
            {
                try
                {
                    return TriaLinkStation.HardwareRevision;
                }
                catch (TriaLinkException exception)
                {
                    throw new TimeoutException("The hardware revision could not be read out.", exception);
                }
            }
        }

        internal ushort HardwareRevisionInternal => ((IFlashArea)this).MajorRevision;

        /// <summary>
        /// The identification about the product.
        /// </summary>
        [Category("Identification")]
        [DisplayName("Product information")]
        [NonAdvanced]
        [Description("The identification about the product.")]
        public ProductInfo ProductInfo { get; }

        /// <summary>
        /// The serial number is used to number each produced device of a hardware device type.
        /// The combination of hardware ID and hardware serial number is unique.
        /// </summary>
        [Category("Identification")]
        [Description(
                "The serial number is used to number each produced device of a hardware device type. The combination of hardware ID and hardware serial number is unique.")]
        [DisplayName("Device serial number")]
        [NonAdvanced]
        public string SerialNumber => TamFullAdapter.FormatSerialNumber(ProductInfo, HardwareSerialNumber);

        /// <summary>
        /// The firmware identification.
        /// </summary>
        [Category("Behavior")]
        [Description("The firmware identification.")]
        [DisplayName("FPGA firmware")]
        public FirmwareInfo FirmwareInfo => _firmwareInfo.Value;

        FirmwareDownloader IProduct.PackageDownloader => _packageDownloader.Value;

        internal override string AddressString
        {
            get
            {
                if (TamTopology.DisableMachineRelatedAddressing)
                {
                    return Link.ChildrenBaseAddress + CachedName + "/";
                }
                else
                {
                    return "tam" + Uri.SchemeDelimiter + StationHostName + "/" + CachedName + "/";
                }
            }
        }

        [Browsable(false)]
        public override TamNodeImage PredefinedImage => TamNodeImage.TamStation;

        /// <summary>
        /// Localaddress of the station.
        /// </summary>
        /// <remarks>
        /// For a Tria-Link ring this is the value of the local node selector of a station.
        /// For a TD-Bus this is the address of a station.
        /// </remarks>
        [Obsolete("Use the new HardwareSite property and cast to byte.")]
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public byte LocalNodeNumber => HardwareIdDetails.LocalNodeNumber;

        /// <summary>
        /// For a Tria-Link ring: the local node number; for a TD bus: the sub-bus.
        /// </summary>
        [Category("Identification")]
        [Description("For a Tria-Link ring: the local node number; for a TD bus: the sub-bus.")]
        [DisplayName("Hardware site")]
        public object HardwareSite => Link.Realization == DataLinkRealization.TdBus
            ? (object)TriaLinkStation.SubordinateBus
            : HardwareIdDetails.LocalNodeNumber;

        /// <summary>
        /// Shows the short description or name from the base class instead of Name, so displaying
        /// the node does not go through the Name getter.
        /// </summary>
        public override string DisplayName => ShortDescriptionOrName;

        /// <summary>
        /// Reads up to two offsets in one request; address1 is 0 for a single word. Offsets are
        /// cast to ushort, so only their low 16 bits are sent. The session is deactivated before
        /// the result is checked. Both echoed offsets must match the requested ones, otherwise
        /// CommandRejectedException is thrown.
        /// </summary>
        private TamValue32[] ReadRegister(uint address0, uint address1)
        {
            IRegisterSession activity;
            try
            {
                activity = Link.Protocol.ReadRegisters(null, null, TriaLinkStation, (ushort)address0,
                    (ushort)address1, 0, 0);
            }
            catch (TriaLinkException exception)
            {
                throw new TimeoutException("Could not read the register.", exception);
            }
            var succeeded = activity.WaitResponse();
            activity.Deactivate();
            if (!succeeded)
            {
                throw new TimeoutException("Could not read the register.", activity, TriaLinkStation);
            }
            var response = activity.RegisterResponse;
            var offsets = response.GetRegisterOffsets();
            if (offsets[0] != address0 || offsets[1] != address1)
            {
                throw new CommandRejectedException("Illegal register offset reported.");
            }
            return response.GetRegisterValues();
        }

        /// <summary>
        /// Writes up to two words in one request through the link's WriteRegisters, with the two
        /// unused word slots set to zero. The echoed offsets are checked the same way as in the
        /// read.
        /// </summary>
        private void WriteRegister(uint address0, uint address1, TamValue32 word0, TamValue32 word1)
        {
            IRegisterSession session;
            try
            {
                session = TriaLinkStation.Link.WriteRegisters(null, null, TriaLinkStation, (ushort)address0, (ushort)address1, 0, 0,
                    word0, word1, TamValue32.Zero, TamValue32.Zero);
            }
            catch (TriaLinkException exception)
            {
                throw new TimeoutException("Could not write the register.", exception);
            }
            var succeeded = session.WaitResponse();
            session.Deactivate();
            if (!succeeded)
            {
                throw new TimeoutException("Could not write the register.", session, TriaLinkStation);
            }
            var response = session.RegisterResponse;
            var offsets = response.GetRegisterOffsets();
            if (offsets[0] != address0 || offsets[1] != address1)
            {
                throw new CommandRejectedException("Illegal register offsets reported.");
            }
        }

        /// <summary>
        /// A missing value at the index leads to ThrowUriRejection for that address. That method
        /// always throws, so result is returned only when TryGetValue succeeded.
        /// </summary>
        private static TamValue32 GetUriReadResult(IUriReadResponse response, int index, uint address)
        {

            TamValue32 result;
            if (!response.TryGetValue(index, out result))
            {
                ThrowUriRejection(address);
            }
            return result;
        }

        /// <summary>
        /// Sends both indices in one URI read, but reads the second value from the response only
        /// when address1 is above zero. The result therefore has one or two words.
        /// </summary>
        private TamValue32[] ReadUri(uint address0, uint address1)
        {
            IUriReadSession session;
            try
            {
                session = TriaLinkStation.Link.ReadUris(TriaLinkStation, address0, address1, 0, 0, 0, 0);
            }
            catch (TriaLinkException exception)
            {
                throw new TimeoutException("Could not read the register.", exception);
            }
            var succeeded = session.WaitResponse();
            session.Deactivate();
            if (!succeeded)
            {
                throw new TimeoutException("Could not read the register.", session, TriaLinkStation);
            }
            var response = session.Response;
            var word0 = GetUriReadResult(response, 0, address0);
            if (address1 > 0)
            {
                var word1 = GetUriReadResult(response, 1, address1);
                return new[] { word0, word1 };
            }
            return new[] { word0 };
        }

        /// <summary>
        /// The response is taken from the session before Deactivate. A wrong first index raises the
        /// write rejection. The second index is checked only when address1 is above zero.
        /// </summary>
        private void WriteUri(uint address0, uint address1, TamValue32 word0, TamValue32 word1)
        {
            IUriWriteSession session;
            try
            {
                session = TriaLinkStation.Link.WriteUris(TriaLinkStation, address0, address1, 0, word0, word1,
                    TamValue32.Zero);
            }
            catch (TriaLinkException exception)
            {
                throw new TimeoutException("Could not write the register.", exception);
            }
            var succeeded = session.WaitResponse();
            var response = session.Response;
            session.Deactivate();
            if (!succeeded)
            {
                throw new TimeoutException("Could not write the register.", session, TriaLinkStation);
            }
            if (response.Index0 != address0)
            {
                ThrowUriWriteRejection(address0);
            }
            else if (address1 > 0 && response.Index1 != address1)
            {
                ThrowUriRejection(address1);
            }
        }

        /// <summary>
        /// True for the exact default name or the default name followed by " (", for example "X
        /// (2)" when the default is "X". It reads CachedName, so no device access happens.
        /// </summary>
        private bool HasDefaultName(string defaultName)
        {
            var name = CachedName;
            return name == defaultName || name.StartsWith(defaultName + " (", StringComparison.Ordinal);
        }

        internal static bool IsMachineRelated(Uri address)
        {
            return address.Host == StationHostName;
        }

        /// <summary>
        /// Only the low 16 bits select the firmware type, so 0xAB0012 is looked up as 0x0012.
        /// </summary>
        internal static string GetFirmwareName(uint firmwareId)
        {
            using (var db = FirmwareDatabase.Connect())
            {
                return FirmwareType.Create(firmwareId & 0xFFFF, db).Name;
            }
        }

        /// <summary>
        /// Resolves the origin of a request in this order: the isochronous VM, the asynchronous VM,
        /// then this station when it is not the adapter station and the source ID is its own
        /// address, and otherwise the link's own lookup.
        /// </summary>
        internal ITamRequestSource GetCaller(byte sourceId, bool isochronousTamaVMIsCaller, bool asynchronousTamaVMIsCaller)
        {
            if (isochronousTamaVMIsCaller)
            {
                return _device.TamaManager.IsochronousVM;
            }
            else if (asynchronousTamaVMIsCaller)
            {
                return _device.TamaManager.AsynchronousVM;
            }
            else if (!ReferenceEquals(TriaLinkStation, TriaLinkStation.GroupManager.AdapterStation) &&
                     sourceId == TriaLinkStation.Address)
            {
                return this;
            }
            else
            {
                return Link.GetCaller(sourceId);
            }
        }

        /// <summary>
        /// Formats the bits above the low byte as the object index and the low byte as the
        /// subindex, so 0x600001 reports index #x6000, subindex 1.
        /// </summary>
        internal static void ThrowUriRejection(uint address)
        {
            throw new CommandRejectedException(string.Format(CultureInfo.InvariantCulture,
                "EtherCAT Object index #x{0:X} or subindex {1} is not supported.", address >> 8, address & 0xFF));
        }

        internal static void ThrowUriWriteRejection(uint address)
        {
            throw new CommandRejectedException(string.Format(CultureInfo.InvariantCulture,
                "EtherCAT Object index #x{0:X} or subindex {1} is not supported or read-only.", address >> 8, address & 0xFF));
        }

        /// <summary>
        /// Reads a specific register value from the FPGA or another integrated CPU.
        /// </summary>
        /// <param name="register">
        /// <see cref="TamRegister{T}.Offset"/> to read from.
        /// </param>
        /// <returns>
        /// The <see cref="ISubscribable"/> specific value read from the FPGA.
        /// </returns>
        internal TamValue32[] ReadRegister(ISubscribable register)
        {
            var offset = register.Offset;
            uint offset2;
            // Size is in bytes. Size 4 is one word with second address 0, size 8 is two words with
            // the second at GetSecondAddress, and any other size throws NotSupportedException.
            switch (register.Size)
            {
                case 4:
                    offset2 = 0;
                    break;
                case 8:
                    offset2 = GetSecondAddress(offset);
                    break;
                default:
                    throw new NotSupportedException("Register size must be 1 or 2 words.");
            }
            TamValue32[] content;
            // ESI addresses go through URI services, all other offsets through register services.
            if (ServicePacket.IsEsiAddress(offset))
            {
                content = ReadUri(offset, offset2);
            }
            else
            {
                content = ReadRegister(offset, offset2);
            }
            return content;
        }

        /// <summary>
        /// Writes a specific register value to the FPGA or another integrated CPU.
        /// </summary>
        /// <param name="register">
        /// <see cref="TamRegister{T}.Offset"/> to write to.
        /// </param>
        /// <param name="value">
        /// The <see cref="ISubscribable"/> specific value to write to the FPGA.
        /// </param>
        /// <typeparam name="T">
        /// Specific value being written.
        /// </typeparam>
        /// <returns>
        /// None
        /// </returns>
        internal void WriteRegister<T>(ISubscribable register,
            T value) where T : struct, IConvertible
        {
            var offset = register.Offset;
            TamValue32 word0;
            TamValue32 word1;
            uint offset2;
            // Same size rule as the read. A one-word value is converted directly, and the unused
            // second word is zero.
            switch (register.Size)
            {
                case 4:
                    {
                        word0 = new TamValue32(value);
                        word1 = TamValue32.Zero;
                        offset2 = 0;
                        break;
                    }
                case 8:
                    {
                        offset2 = GetSecondAddress(offset);

                        TamValue32Pair words;
                        // Two-word values are split into a low word and a high word. Float40 and
                        // Double use their own converters, and UInt64 is split by bits.
                        if (value is Float40)
                        {
                            words = Float40.ConvertToTamValue32Pair(value);
                        }
                        else if (value is Double)
                        {
                            words = Float64.ConvertToTamValue32Pair(value);
                        }
                        else if (value is UInt64)
                        {
                            var bits = value.ToUInt64(CultureInfo.InvariantCulture);
                            words = new TamValue32Pair(
                                (TamValue32)(uint)(bits & 0xFFFFFFFF), (TamValue32)(uint)(bits >> 32));
                        }
                        else
                        {
                            // Every other type goes through ToInt64, so negative values are
                            // sign-extended: int -1 gives 0xFFFFFFFFFFFFFFFF, and both words
                            // become 0xFFFFFFFF.
                            var bits = (ulong)value.ToInt64(CultureInfo.InvariantCulture);
                            words = new TamValue32Pair(
                                (TamValue32)(uint)(bits & 0xFFFFFFFF), (TamValue32)(uint)(bits >> 32));
                        }

                        word0 = words.Value0;
                        word1 = words.Value1;

                        break;
                    }
                default:
                    throw new NotSupportedException("Register size must be 1 or 2 words.");
            }

            if (ServicePacket.IsEsiAddress(offset))
            {
                WriteUri(offset, offset2, word0, word1);
            }
            else
            {
                WriteRegister(offset, offset2, word0, word1);
            }
        }

        /// <summary>
        /// Reads one block starting at the offset of the element at startIndex. The echoed offset
        /// and length must both match, otherwise CommandRejectedException is thrown.
        /// </summary>
        internal TamValue32[] ReadRegisterRange<T>(
            TamRegisterArrayBase<T> registerArray, int startIndex, RegisterRangeLength rangeLength)
            where T : struct, IConvertible
        {
            var offset = registerArray[startIndex].Offset;
            IRegisterRangeSession activity;
            try
            {
                activity = Link.Protocol.ReadRegisterRange(null, null, TriaLinkStation, offset, rangeLength);
            }
            catch (TriaLinkException exception)
            {
                throw new TimeoutException("Could not read the register array.", exception);
            }
            var succeeded = activity.WaitResponse();
            activity.Deactivate();
            if (!succeeded)
            {
                throw new TimeoutException("Could not read the register array.", activity, TriaLinkStation);
            }
            var response = activity.RegisterRangeResponse;
            if (response.RegisterRangeOffset != offset || response.RangeLength != rangeLength)
            {
                throw new CommandRejectedException("Illegal register offset reported.");
            }
            return response.GetRegisterRange();
        }

        /// <summary>
        /// Chunks are handed to rangeConsumer as soon as each is read. If a later chunk fails, the
        /// earlier chunks have already been delivered.
        /// </summary>
        internal void ReadRegisterRange<T>(
            TamRegisterArrayBase<T> registerArray,
            int startIndex,
            int rangeLength,
            Action<object, int, RegisterRangeLength, TamValue32[]> rangeConsumer,
            object clientData)
            where T : struct, IConvertible
        {
            var rangeLength5 = RegisterRangeLength.Length5;
            // The range is split into full blocks of five followed by one shorter block. Example:
            // a length of 12 reads at start, start+5, and then two registers at start+10.
            // The consumer gets each chunk's index within the range.
            var maximalStartIndex = (rangeLength / MaxRegisterRangeLength) * MaxRegisterRangeLength;
            for (var index = 0; index < maximalStartIndex; index += MaxRegisterRangeLength)
            {
                rangeConsumer(clientData, index, rangeLength5, ReadRegisterRange(registerArray, startIndex + index, rangeLength5));
            }
            // A remainder of zero skips the final read; a length of 10 does two full reads and
            // nothing else.
            var remaining = (RegisterRangeLength)(rangeLength % MaxRegisterRangeLength);
            if (remaining > 0)
            {
                rangeConsumer(clientData, maximalStartIndex, remaining, ReadRegisterRange(registerArray, startIndex + maximalStartIndex, remaining));
            }
        }

        /// <summary>
        /// Checks that startIndex is below Count, that values is not null and not empty, and that
        /// the range stays inside the array. It converts the values to words, splits them into
        /// packets of at most five words, and writes them.
        /// </summary>
        internal void WriteRegisterRange<T>(TamArray<T> registerArray, int startIndex, T[] values) where T : struct, IConvertible
        {
            if (startIndex >= registerArray.Count)
            {
                throw new ArgumentOutOfRangeException("startIndex", "The range start index must be smaller than the array length.");
            }
            if (values == null)
            {
                throw new ArgumentNullException("values");
            }
            if (values.Length == 0)
            {
                throw new ArgumentException("The values must not be empty.", "values");
            }
            if (startIndex + values.Length > registerArray.Count)
            {
                throw new ArgumentException("The range length must not exceed the end of the array.", "values");
            }
            TamValue32[] convertedValues;
            var type = typeof(T);
            // Float40 and Double take two words per value, low word first. Every other type takes
            // one word.
            if (type.Equals(typeof(Float40)))
            {
                convertedValues = new TamValue32[values.Length * 2];
                var i = 0;
                var j = 0;
                for (; i < values.Length; i++)
                {
                    var pair = Float40.ConvertToTamValue32Pair(values[i]);
                    convertedValues[j++] = pair.Value0;
                    convertedValues[j++] = pair.Value1;
                }
            }
            else if (type.Equals(typeof(Double)))
            {
                convertedValues = new TamValue32[values.Length * 2];
                var i = 0;
                var j = 0;
                for (; i < values.Length; i++)
                {
                    var pair = Float64.ConvertToTamValue32Pair(values[i]);
                    convertedValues[j++] = pair.Value0;
                    convertedValues[j++] = pair.Value1;
                }
            }
            else
            {
                convertedValues = new TamValue32[values.Length];
                for (var i = 0; i < values.Length; i++)
                {
                    convertedValues[i] = new TamValue32(values[i]);
                }
            }
            // Rounds up, so 6 words give 2 packets, one of 5 words and one of 1.
            var packetCount = (int)Math.Ceiling(convertedValues.Length / 5.0);
            var subRanges = new TamValue32[packetCount][];
            var offsets = new uint[packetCount];
            for (var packetIndex = 0; packetIndex < packetCount; packetIndex++)
            {
                var subRange = new ArraySegment<TamValue32>(convertedValues, packetIndex * MaxRegisterRangeLength, Math.Min(MaxRegisterRangeLength, convertedValues.Length - packetIndex * MaxRegisterRangeLength));
                subRanges[packetIndex] = new TamValue32[subRange.Count];
                Array.Copy(subRange.Array, subRange.Offset, subRanges[packetIndex], 0, subRange.Count);
                // The packet starts at the element holding its first word; for two-word types a
                // packet may start at the high word of a value, one word past the element offset.
                var wordsPerValue = convertedValues.Length / values.Length;
                // Example: three Double values at startIndex 0 give 6 words. Packet 1 starts at
                // word 5, so the element is 5 / 2 = 2 and the offset is that element's offset plus
                // (5 % 2) * 4 = 4, which is the high word of the third value.
                var element = registerArray[startIndex + subRange.Offset / wordsPerValue];
                offsets[packetIndex] = ((Registers.IRegisterComponent)element).Offset + (uint)(subRange.Offset % wordsPerValue) * 4;
            }
            // Every packet is sent before any response is awaited. The responses are then checked
            // in order, and the first failed or mismatched one throws.
            var sessions = new IRegisterRangeSession[packetCount];
            try
            {
                for (var packetIndex = 0; packetIndex < packetCount; packetIndex++)
                {
                    try
                    {
                        sessions[packetIndex] = Link.Protocol.WriteRegisterRange(null, null, TriaLinkStation,
                            offsets[packetIndex], subRanges[packetIndex]);
                    }
                    catch (TriaLinkException exception)
                    {
                        throw new TimeoutException("Could not write the register range.", exception);
                    }
                }
                for (var packetIndex = 0; packetIndex < packetCount; packetIndex++)
                {
                    var session = sessions[packetIndex];
                    var succeeded = session.WaitResponse();
                    session.Deactivate();
                    if (!succeeded)
                    {
                        throw new TimeoutException("Could not write the register range.", session, TriaLinkStation);
                    }
                    var response = session.RegisterRangeResponse;
                    if ((int)response.RangeLength != subRanges[packetIndex].Length ||
                        response.RegisterRangeOffset != offsets[packetIndex])
                    {
                        throw new CommandRejectedException("Illegal register offsets reported.");
                    }
                }
            }
            finally
            {
                // Deactivates every session already created, also when a send or a wait throws
                // partway through.
                for (var packetIndex = 0; packetIndex < packetCount; packetIndex++)
                {
                    if (sessions[packetIndex] != null)
                    {
                        sessions[packetIndex].Deactivate();
                    }
                }
            }
        }

        /// <summary>
        /// This method checks whether the target is alive.
        /// </summary>
        public bool Ping()
        {
            // Link errors and a disposed station both report false instead of throwing.
            try
            {
                return TriaLinkStation.Ping();
            }
            catch (TriaLinkException)
            {
                return false;
            }
            catch (ObjectDisposedException)
            {
                return false;
            }
        }

        /// <summary>
        /// Gets or sets as this station is named.
        /// </summary>
        public override string Name
        {
            get
            {
                string newName;
                string deviceName;
                try
                {
                    // With no device, deviceName is null and the cached base name is returned
                    // without device access. A timeout or a disposed device is treated the same
                    // way.
                    deviceName = _device?.Reg.StationName;
                }
                catch (Exception ex) when (ex is TimeoutException || ex is ObjectDisposedException)
                {
                    deviceName = null;
                }
                if (deviceName != null)
                {
                    bool needWriteToDevice;
                    bool needRename;
                    if (!string.IsNullOrWhiteSpace(deviceName))
                    {
                        newName = TamTopology.EscapeName(deviceName);
                        if (!_isCheckingForNameDuplicates)
                        {
                            var oldName = base.Name;
                            var isNameDifferent = newName != oldName;
                            bool isDuplicateName;
                            // The duplicate check runs only when the escaped device name differs
                            // from the cached name, with _isCheckingForNameDuplicates set around
                            // it. When the names are equal, isDuplicateName is taken as true.
                            if (isNameDifferent)
                            {
                                _isCheckingForNameDuplicates = true;
                                try
                                {
                                    isDuplicateName = TamEnumerable.CheckForDuplicates(this, true, newName);
                                }
                                finally
                                {
                                    _isCheckingForNameDuplicates = false;
                                }
                            }
                            else
                            {
                                isDuplicateName = true;
                            }
                            // The device is rewritten when escaping changed the name and the check
                            // returned true. The base name changes only when it differed and the
                            // check returned true.
                            needWriteToDevice = newName != deviceName && isDuplicateName;
                            needRename = isNameDifferent && isDuplicateName;
                        }
                        else
                        {
                            needWriteToDevice = needRename = false;
                        }
                    }
                    else
                    {
                        // For a blank device name, the cached name is written back to the device
                        // and no rename happens.
                        newName = base.Name;
                        needWriteToDevice = true;
                        needRename = false;
                    }
                    if (needWriteToDevice)
                    {
                        try
                        {
                            _device.Reg.StationName = newName;
                        }
                        catch (Exception ex) when (ex is TimeoutException || ex is ObjectDisposedException)
                        {
                        }
                        catch (ArgumentOutOfRangeException ex)
                        {
                            Log.Complain(ex);
                            _device.Reg.StationName = "TamStation";
                        }
                    }
                    if (needRename)
                    {
                        base.Name = newName;
                    }
                }
                else
                {
                    newName = base.Name;
                }
                return newName;
            }
            set
            {
                // The device name is written first and the base name second. If the base rejects
                // the value with ArgumentException, the device gets base.Name back and the
                // exception is rethrown, so both keep the same name. Timeouts and disposal on
                // device writes are ignored.
                var oldShortDescriptionOrName = ShortDescriptionOrName;
                var oldShortDescriptionOrNameHasSN = oldShortDescriptionOrName.Contains(SerialNumberNamePostFixStart);
                if (_device?.Reg.SupportStationName == true)
                {
                    try
                    {
                        _device.Reg.StationName = value;
                    }
                    catch (Exception ex) when (ex is TimeoutException || ex is ObjectDisposedException)
                    {
                    }
                    try
                    {
                        base.Name = value;
                    }
                    catch (ArgumentException)
                    {
                        try
                        {
                            _device.Reg.StationName = base.Name;
                        }
                        catch (Exception ex) when (ex is TimeoutException || ex is ObjectDisposedException)
                        {
                        }
                        throw;
                    }
                }
                else
                {
                    base.Name = value;
                }
                var shortDescriptionOrName = ShortDescriptionOrName;
                var shortDescriptionOrNameHasSN = shortDescriptionOrName.Contains(SerialNumberNamePostFixStart);
                // ShortDescription of a default-named station depends on how many stations have
                // the default name. When this change moves this station's short description into
                // or out of serial form, the other default-named stations raise NameChanged.
                if (oldShortDescriptionOrNameHasSN && !shortDescriptionOrNameHasSN || !oldShortDescriptionOrNameHasSN &&
                    shortDescriptionOrNameHasSN)
                {
                    foreach (var station in Link.Stations.ToArray()
                        .Where(station => !ReferenceEquals(station, this) && station.HasDefaultName(DefaultName)))
                    {
                        station.OnNameChanged(EventArgs.Empty);
                    }
                }
            }
        }

        /// <summary>
        /// For default name "X" and local node 3 this is "X S/N " plus the serial number plus ", LN
        /// 3". The LN part is left out when the local node number is 0.
        /// </summary>
        internal string ShortDescriptionNotName => DefaultName + SerialNumberNamePostFixStart +
                                                   HardwareSerialNumber + (HardwareIdDetails.LocalNodeNumber != 0
                                                       ? ", LN " + HardwareIdDetails.LocalNodeNumber
                                                       : String.Empty);

        /// <inheritdoc />
        public override string ShortDescription => HasDefaultName(DefaultName) && Link.Stations.Count(station => station.HasDefaultName(DefaultName)) > 1
                        ? ShortDescriptionNotName
                        : CachedName;

        internal TriaLinkStation TriaLinkStation { get; }

        /// <summary>
        /// The base name, with no device access. It is used for addresses, default-name checks and
        /// the debugger display.
        /// </summary>
        internal string CachedName => base.Name;

        /// <summary>
        /// The default name is the product name, so HasDefaultName and ShortDescription compare
        /// against ProductInfo.Name.
        /// </summary>
        private string DefaultName => ProductInfo.Name;

        internal string ProductName => ProductInfo.Name;

        [Browsable(false)]
        public TamLink Link => ParentNode;

        [Browsable(false)]
        public ITamDevice Device => _device;

        /// <summary>
        /// Null when the hardware has no controller or device creation failed. CurrentTime,
        /// GetGlobalTime and Name handle that case.
        /// </summary>
        private readonly TamDevice _device;

        /// <summary>
        /// Read from the station on every access. A link failure becomes TimeoutException.
        /// </summary>
        [Browsable(false)]
        public uint HardwareId
        {
            get
            {
                try
                {
                    return TriaLinkStation.HardwareId;
                }
                catch (TriaLinkException exception)
                {
                    throw new TimeoutException("The hardware ID could not be read out.", exception);
                }
            }
        }

        [Browsable(false)]
        public HardwareIdentification HardwareIdDetails
        {
            get
            {
                try
                {
                    return TriaLinkStation.HardwareIdDetails;
                }
                catch (TriaLinkException exception)
                {
                    throw new TimeoutException("The hardware ID details could not be read out.", exception);
                }
            }
        }

        private const string IsochronousBasePeriodDeprecation = "Use the ITamDevice.IsochronousBasePeriod property.";

        [Obsolete(IsochronousBasePeriodDeprecation, true)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Browsable(false)]
        public uint IsochronousBasePeriod => throw new NotSupportedException("This function is now obsolete. Use the ITamDevice.IsochronousBasePeriod property.");

        /// <summary>
        /// The product serial number.
        /// </summary>
        [Browsable(false)]
        public UniqueDeviceId HardwareSerialNumber
        {
            get
            {
                // Once a read completes, the value is cached. If the link reports the default
                // serial number, it is read from flash through the periphery layout with this
                // station's validation parameters, and that result is cached as well.
                if (!_serialNumberCache.HasValue)
                {
                    UniqueDeviceId serialNumber;
                    try
                    {
                        serialNumber = TriaLinkStation.HardwareSerialNumber;
                    }
                    catch (TriaLinkException exception)
                    {
                        throw new TimeoutException("The hardware serial number could not be read out.", exception);
                    }

                    if (serialNumber == default(UniqueDeviceId))
                    {
                        var layout = (IPeripheryLayoutFlash)this;
                        serialNumber = Periphery.ReadSerialNumberFromFlash(layout.CreateValidationParameters());
                    }

                    _serialNumberCache = serialNumber;
                    return serialNumber;
                }
                return _serialNumberCache.Value;
            }
        }

        [Obsolete("Use the ProductInfo.Revision property.")]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Browsable(false)]
        public ushort HardwareRevision => HardwareRevisionFromIds;

        /// <summary>
        /// Read on every access. Its low 16 bits are not used separately here; GetFpgaFirmwareName
        /// masks them itself.
        /// </summary>
        [Browsable(false)]
        public uint FirmwareId
        {
            get
            {
                try
                {
                    return TriaLinkStation.FpgaFirmwareId;
                }
                catch (TriaLinkException exception)
                {
                    throw new TimeoutException("The FPGA firmware ID could not be read out.", exception);
                }
            }
        }

        private const string HighspeedSamplesPerPacketDeprecation = "Use the ITamDevice.FastTaskPeriod property.";

        [Obsolete(HighspeedSamplesPerPacketDeprecation, true)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Browsable(false)]
        public int HighspeedSamplesPerPacket => throw new NotSupportedException("This function is now obsolete. Use the ITamDevice.FastTaskPeriod property.");

        /// <summary>
        /// Read on every access. InitializeFirmwareInfo and QuerySecondaryPeriphery depend on it,
        /// and a link failure becomes TimeoutException.
        /// </summary>
        [Browsable(false)]
        public uint PeripheryLayoutId
        {
            get
            {
                try
                {
                    return TriaLinkStation.PeripheryLayoutId;
                }
                catch (TriaLinkException exception)
                {
                    throw new TimeoutException("The periphery layout ID could not be read out.", exception);
                }
            }
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        [Obsolete("Use the Device property.")]
        [Browsable(false)]
        public IList<ITamDevice> Devices
        {
            // Returns an empty list without a device, otherwise a one-element list.
            get
            {
                if (_device == null)
                {
                    return Array.Empty<ITamDevice>();
                }
                return new ITamDevice[] { _device };
            }
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public override object CreateConfiguration(TamSerializer serializer)
        {
            return new TamStationConfiguration(null, this, serializer);
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        public override string ChildrenBaseAddress => Link.ChildrenBaseAddress + CachedName + "/";

        protected override void Dispose(bool disposing)
        {
            // The downloaders are disposed only if their lazy values were already created, so
            // disposal never creates one. The device is disposed after them, then the base.
            if (disposing)
            {
                if (_packageDownloader.IsValueCreated)
                {
                    _packageDownloader.Value?.Dispose();
                }
                if (_firmwareDownloader.IsValueCreated)
                {
                    _firmwareDownloader.Value?.Dispose();
                }
                DisposeCore();
            }
            base.Dispose(disposing);
        }
        [Obsolete("Use the new HardwareSite property and cast to byte.")]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Browsable(false)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public FirmwareDownloader FirmwareDownloader => ((IFlashArea)this).FirmwareDownloader;

        /// <summary>
        /// Holds a release number and product info, and creates the FirmwareRelease for that number
        /// and the product family only when a feature set, comparison, equality test or text is
        /// needed. Serialize returns the stored number without creating it.
        /// </summary>
        [TypeConverter(typeof(PostponedFirmwareRelease.PostponedFirmwareReleaseConverter))]
        private sealed class PostponedFirmwareRelease : IFirmwareRelease, IEquatable<IFirmwareRelease>, IComparable<IFirmwareRelease>, IFormattable
        {
            /// <summary>
            /// In property grids it expands a postponed release into the properties of the created
            /// release, which creates that release.
            /// </summary>
            private sealed class PostponedFirmwareReleaseConverter : ExpandableObjectConverter
            {
                public override bool GetPropertiesSupported(ITypeDescriptorContext context)
                {
                    if (context.Instance is PostponedFirmwareRelease)
                    {
                        return true;
                    }
                    return base.GetPropertiesSupported(context);
                }

                public override PropertyDescriptorCollection GetProperties(ITypeDescriptorContext context, object value, Attribute[] attributes)
                {
                    var firmwareRelease = value as PostponedFirmwareRelease;
                    if (firmwareRelease != null)
                    {
                        return TypeDescriptor.GetProperties(firmwareRelease._factory.Value);
                    }
                    else
                    {
                        return base.GetProperties(context, value, attributes);
                    }
                }
            }

            public PostponedFirmwareRelease(int release, ProductInfo productInfo)
            {
                _release = release;
                _productInfo = productInfo;
                // The default Lazy mode creates the release once, even when the first accesses
                // happen at the same time.
                _factory = new Lazy<IFirmwareRelease>(() => FirmwareRelease.Create(_release, _productInfo.Family));
            }

            private readonly int _release;

            private readonly ProductInfo _productInfo;

            private readonly Lazy<IFirmwareRelease> _factory;

            IFeatureSet IFirmwareRelease.FeatureSet => _factory.Value.FeatureSet;

            int IFirmwareRelease.Serialize() => _release;

            int IComparable<IFirmwareRelease>.CompareTo(IFirmwareRelease other) => ((IComparable<IFirmwareRelease>)_factory.Value).CompareTo(other);

            bool IEquatable<IFirmwareRelease>.Equals(IFirmwareRelease other) => ((IEquatable<IFirmwareRelease>)_factory.Value).Equals(other);

            public string ToString(string format, IFormatProvider formatProvider)
              => ((IFormattable)_factory.Value).ToString(format, formatProvider);

            /// <summary>
            /// Formats with no format string and the current culture, through the created release.
            /// </summary>
            public override string ToString()
              => ToString(null, CultureInfo.CurrentCulture);
        }
    }
}
