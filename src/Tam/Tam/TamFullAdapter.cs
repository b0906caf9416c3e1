/*
 * Wraps a Tria-Link adapter whose product runs its own firmware, and exposes its identity
 * (product, firmware, hardware revision, serial number), its periphery layout and its flash
 * downloaders. When the link reports the adapter as a station, a TamStation is created and most
 * identity reads go to it. Otherwise they are read from the group manager's adapter station
 * through LinkUnique, and any TriaLinkException is rethrown as TimeoutException. Product info,
 * firmware info, firmware name and serial number are cached in fields on first read, except when a
 * flash access asks for caching to be suppressed. The periphery used for flash reads is chosen
 * once, and ClearPeriphery, which also runs before each reset, rebuilds the lazy periphery layout.
 */
using Melbenex.Collections;
using Melbenex.Configuration;
using Melbenex.Diagnostics;
using Melbenex.Firmware;
using Melbenex.Tam.Firmware;
using IProduct = Melbenex.Tam.Firmware.IProduct;
using Melbenex.Tam.Periphery;
using Melbenex.Tam.Registers;
using Melbenex.TriaLink;
using Melbenex.TriaLink.Adapter;
using Melbenex.TriaLink.Adapter.Serial;
using Melbenex.TriaLink.Groups;
using System;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Runtime.CompilerServices;
using Math = System.Math;

namespace Melbenex.Tam {
    /// <summary>Represents adapters for products which have their own firmware.</summary>
    [System.ComponentModel.TypeConverter("Melbenex.Tam.ProductConverter, Tam.UI")]
    public sealed class TamFullAdapter : TamAdapter, IPeripheryLayoutOwner, IPeripheryLayoutFlash, ITamNode, IFlashArea, ITamFlashArea, IProduct {

        /// <summary>
        /// Resolved in the constructor only when there is no adapter station; otherwise it stays
        /// null and is passed as-is into a ProductInfo built on demand.
        /// </summary>
        readonly string _productName;
        /// <summary>
        /// Both downloaders are created only on first use, and Dispose only disposes those whose
        /// values were created.
        /// </summary>
        readonly Lazy<FirmwareDownloader> _firmwareDownloader;
        readonly Lazy<FirmwareDownloader> _packageDownloader;

        /// <summary>
        /// The next five fields are caches filled on first read. A null _serialNumberCache means
        /// the serial number is not read yet, or that the last read asked for no caching.
        /// </summary>
        ProductInfo _productInfo;
        string _firmwareName;
        FirmwareInfo _firmwareInfo;
        Lazy<PeripheryLayout> _peripheryLayout;
        UniqueDeviceId? _serialNumberCache;

        /// <summary>
        /// The warning comes from building the adapter station, or is null when the adapter is not
        /// a station.
        /// </summary>
        internal TamFullAdapter(TamSystem parent, ITriaLinkAdapter triaLinkAdapter, TriaLinkRole role, out TamException warning)
            : base(parent, triaLinkAdapter, role) {
            // Runs before AdapterStation is set, so this read goes through LinkUnique. It sits
            // outside any try block here, so a TimeoutException from it reaches the caller.
            AccessPeriphery();
            var link = triaLinkAdapter.Link;
            if (link.AdapterIsStation) {
                var tamLink = Link;
                // Only here is AdapterStation assigned; it stays null for adapters that are not
                // stations.
                AdapterStation = new TamStation(tamLink, tamLink.Protocol.GroupManager.AdapterStation, out warning);
            } else {
                warning = null;
            }

            // With a station, firmware and product info are cached at once, so the FirmwareInfo
            // and ProductInfo getters never rebuild them.
            if (AdapterStation != null) {
                _firmwareInfo = AdapterStation.FirmwareInfo;
                _productInfo = AdapterStation.ProductInfo;
                SetName(_productInfo.Name, true);
            } else {
                // Without a station, Periphery falls back to the lazy layout, so it has to be set
                // before anything reads Periphery.
                ClearPeriphery();
                try {
                    var type = HardwareIdDetails.TypeWithoutOptions;
                    var unversionedType = type;
                    using (var db = FirmwareDatabase.Connect()) {
                        // The name is looked up in order: legacy name from the firmware database,
                        // then an ad-hoc product spec, then the deserialized type text.
                        _productName = ProductConfiguration.GetLegacyProductName(unversionedType, db);
                        if (_productName == null) {
                            // As for stations, a product known only by its name (a simulated one) is an ad-hoc product.
                            var adhoc = ProductSpec.QueryAdhoc(unversionedType);
                            _productName = adhoc != ProductSpec.Default ? adhoc.Name : ProductType.Deserialize(unversionedType);
                        }
                    }
                    SetName(_productName, true);
                } catch (TimeoutException exception) {
                    Log.Complain(exception);
                    _firmwareInfo = new FirmwareInfo("Unknown", 0, null);
                    _productInfo = new ProductInfo(0, 0, new TamFullAdapter[] { this }, ProductSpec.Default.Name, "0", 0, null, false, null, null, null);
                    SetName(GetType().Name, true);
                }
            }

            // Calls PeripheryLayout.CreateFirmwareDownloader with this adapter, but only on first
            // access of IFlashArea.FirmwareDownloader.
            _firmwareDownloader = new Lazy<FirmwareDownloader>(() => PeripheryLayout.CreateFirmwareDownloader(this));
            // Reads ProductInfo only on first use, which can trigger a flash read if product info
            // was not cached yet.
            _packageDownloader = new Lazy<FirmwareDownloader>(() => ProductInfo.CreateDownloader());
        }

        internal string ProductName => ProductInfo.Name;

        /// <summary>
        /// Reads from the station when there is one, else from the link. No unique link gives a
        /// HardwareIdentification of 0, and a TriaLinkException becomes a TimeoutException that
        /// keeps it as the inner exception.
        /// </summary>
        internal HardwareIdentification HardwareIdDetails {
            get {
                if (AdapterStation is not null)
                    return AdapterStation.HardwareIdDetails;
                try {
                    return LinkUnique?.Protocol.GroupManager.AdapterStation.HardwareIdDetails
                        ?? new HardwareIdentification(0);
                } catch (TriaLinkException exception) {
                    throw new TimeoutException("The hardware ID details could not be read out.", exception);
                }
            }
        }

        /// <summary>
        /// Same lookup order and error wrapping as HardwareIdDetails; no unique link yields 0.
        /// </summary>
        internal ushort HardwareRevision {
            get {
                if (AdapterStation != null)
                    return AdapterStation.HardwareRevisionInternal;
                try {
                    return LinkUnique?.Protocol.GroupManager.AdapterStation.HardwareRevision ?? 0;
                } catch (TriaLinkException exception) {
                    throw new TimeoutException("The hardware revision could not be read out.", exception);
                }
            }
        }

        /// <summary>
        /// Same pattern; without a station the FPGA firmware ID is read from the link, and no
        /// unique link yields 0.
        /// </summary>
        internal uint FirmwareId {
            get {
                if (AdapterStation != null)
                    return AdapterStation.FirmwareId;
                try {
                    return LinkUnique?.Protocol.GroupManager.AdapterStation.FpgaFirmwareId ?? 0;
                } catch (TriaLinkException exception) {
                    throw new TimeoutException("The FPGA firmware ID could not be read out.", exception);
                }
            }
        }

        /// <summary>Serial number of the current device.</summary>
        /// <value>An instance of <see cref="UniqueDeviceId"/>.</value>
        [System.ComponentModel.Browsable(false)]
        public UniqueDeviceId HardwareSerialNumber {
            // The first successful read is cached. A default id from the station or link falls
            // back to flash. If flash selection is postponed because the link has no master yet,
            // caching is suppressed so the next call tries again.
            get {
                UniqueDeviceId id;
                if (_serialNumberCache == null) {
                    if (AdapterStation != null) {
                        id = AdapterStation.HardwareSerialNumber;
                    } else {
                        try {
                            id = LinkUnique?.Protocol.GroupManager.AdapterStation.HardwareSerialNumber ?? default;
                        } catch (TriaLinkException exception) {
                            throw new TimeoutException("The hardware serial number could not be read out.", exception);
                        }
                    }
                    // Set by the flash read; it is false whenever the id came directly from
                    // station or link.
                    bool suppressCaching;
                    if (id == default) {
                        id = ReadSerialNumberFromFlash(out suppressCaching);
                    } else {
                        suppressCaching = false;
                    }
                    if (!suppressCaching) {
                        _serialNumberCache = id;
                    }
                } else {
                    id = _serialNumberCache.Value;
                }
                return id;
            }
        }

        /// <summary>Indicates the role of the adapter.</summary>
        [System.ComponentModel.Category("Behavior")]
        [System.ComponentModel.Description("Indicates the role of the adapter within Tria-Link.")]
        [System.ComponentModel.DisplayName("Tria-Link Role")]
        [NonAdvancedAttribute]
        public override TriaLinkRole Role => LinkUnique?.Protocol.AdapterRole ?? TriaLinkAdapter.Role;

        /// <summary>Whether this adapter supports changing its role.</summary>
        [System.ComponentModel.Category("Behavior")]
        [System.ComponentModel.Description("Whether this adapter supports changing its role.")]
        [System.ComponentModel.DisplayName("Tria-Link Role can be changed")]
        public bool CanChangeRole => TriaLinkAdapter.CanChangeRole;

        /// <summary>
        /// The discard assignment below exists only to run the PeripheryLayoutId getter.
        /// </summary>
        [SuppressMessage("Style", "IDE0059:Unnecessary assignment of a value", Justification = "To assure that the property is accessed.")]
        private void AccessPeriphery() {
            // Forces the hardware read in PeripheryLayoutId to happen during construction.
            _ = PeripheryLayoutId;
        }

        /// <summary>A short description of the current item.</summary>
        /// <value>A name for use in a compact display.</value>
        public override string ShortDescription => base.ShortDescription ?? FormattableString.Invariant($"{ProductInfo.Name}{" S/N "}{HardwareSerialNumber} @{Site}");

        #region TamAdapter Members

        /// <summary>
        /// Locks the tree's root node, so this lookup is serialized with other code that locks the
        /// root. Yields null when UniqueOrDefault finds no link.
        /// </summary>
        private TamLink LinkUnique {
            get {
                lock (TamEnumerable.NavigateToRoot(this))
                    return this.UniqueOrDefault();
            }
        }

        /// <summary>
        /// Used only while _firmwareInfo is null. Names from the hardware type that start with TLC
        /// or equal TL100 get an Fpga prefix, so TL100 becomes FpgaTL100. The result is cached once
        /// computed.
        /// </summary>
        private string FirmwareName {
            get {
                if (_firmwareName == null) {
                    if (_firmwareInfo is null) {
                        var type = HardwareIdDetails.TypeWithoutOptions;
                        var name = TamStation.GetFirmwareName(type);
                        if (name.StartsWith("TLC", StringComparison.Ordinal) || name == "TL100") {
                            name = "Fpga" + name;
                        }
                        _firmwareName = name;
                    } else {
                        _firmwareName = _firmwareInfo.Name;
                    }
                }
                return _firmwareName;
            }
        }

        /// <summary>
        /// Set once in the constructor and disposed, together with its removal from the link, in
        /// Dispose.
        /// </summary>
        internal TamStation AdapterStation {
            get;
            private set;
        }

        /// <summary>This adapter has SDRAM FIFO capabilities.</summary>
        [System.ComponentModel.Browsable(false)]
        public bool HasSdramFifo => TriaLinkAdapter.HasSdramFifo;

        /// <summary>This is the Tx SDRAM FIFO of this adapter.</summary>
        [System.ComponentModel.Browsable(false)]
        public ISdramTxFifo SdramFifo => TriaLinkAdapter.SdramFifo;

        /// <summary>Whether another application may observe this link.</summary>
        /// <value>Defaults to <em>false</em>.</value>
        [System.ComponentModel.Category("Behavior")]
        [System.ComponentModel.DisplayName("Software observer enabled (advanced)")]
        [System.ComponentModel.Description("Whether another application may observe this link.")]
        [System.ComponentModel.DefaultValue(false)]
        public bool IsSoftwareObserverEnabled {
            // Both accessors go straight to the link's protocol, so Link must be non-null when
            // this is read or written.
            get { return Link.Protocol.IsPipeServer; }
            set { Link.Protocol.IsPipeServer = value; }
        }

        /// <summary>
        /// A partial-access warning from creating the layout is only logged; the layout is still
        /// returned.
        /// </summary>
        private PeripheryLayout CreatePeriphery() {
            var result = PrimaryPeripheryLayout.Create(this, out var warning);
            Log.WarnIf(warning != null, "Adapter periphery only partially accessible.", warning);
            return result;
        }

        /// <summary>
        /// Chooses the periphery used for flash reads. It returns true only when the link has no
        /// master yet, and then leaves _flashPeripheryInitialized false so the next call decides
        /// again. Every other path marks the choice as made, even when no flash periphery is found.
        /// </summary>
        private bool InitializeFlashPeriphery() {
            var periphery = Periphery;
            var tamLink = Link;
            // The adapter's own periphery is used when it has an SPI device.
            if (periphery.Contains(PeripheryDeviceIdentification.Spi)) {
                _flashPeriphery = periphery;
                _flashPeripheryInitialized = true;
                return false;
            }
            // With no link, or with an adapter station address other than 252, _flashPeriphery
            // stays null and callers get their fallback value.
            if (tamLink == null) {
                _flashPeripheryInitialized = true;
                return false;
            }
            var groupManager = tamLink.Protocol.GroupManager;
            if (groupManager.AdapterStation.Address != 252) {
                _flashPeripheryInitialized = true;
                return false;
            }
            var master = tamLink.Master;
            if (master == null) {
                return true;
            }
            var observer = tamLink.Observer;
            IPeripheryLayoutOwner newPeripheryOwner;
            // Without an observer the master's periphery is used directly.
            if (observer == null) {
                newPeripheryOwner = master;
            } else {
                // Picks the owner whose PLL phase is closest to the adapter's, and ties go to the
                // master. For example, with adapter 10, master 14 and observer 7, the distances
                // are 4 and 3, so the observer is chosen.
                var adapterPll = Periphery.ReadPllPhase();
                var masterPll = master.Periphery.ReadPllPhase();
                var observerPll = observer.Periphery.ReadPllPhase();
                // ReSharper disable once SimplifyConditionalTernaryExpression
                newPeripheryOwner = Math.Abs(masterPll - adapterPll) <= Math.Abs(observerPll - adapterPll)
                    ? master
                    : observer;
            }
            _flashPeriphery = newPeripheryOwner.Periphery;
            _flashPeripheryInitialized = true;
            return false;
        }

        /// <summary>
        /// Runs the periphery choice the first time, then applies accessor to the chosen periphery,
        /// or returns fallback when none was found. suppressCaching is true only on calls where the
        /// choice was postponed.
        /// </summary>
        private TResult AccessFlash<TResult>(
            TResult fallback,
            Func<PeripheryLayout, IFlashValidationParameters, TResult> accessor,
            IFlashValidationParameters parameters,
            out bool suppressCaching) {
            if (_flashPeripheryInitialized) {
                suppressCaching = false;
            } else {
                suppressCaching = InitializeFlashPeriphery();
            }
            if (_flashPeriphery != null) {
                return accessor(_flashPeriphery, parameters);
            } else {
                return fallback;
            }
        }

        /// <summary>
        /// Flash read of the serial number using validation parameters built from the hardware ID
        /// and revision; the result is default when no flash periphery was chosen.
        /// </summary>
        private UniqueDeviceId ReadSerialNumberFromFlash(out bool suppressCaching) {
            var that = (IPeripheryLayoutFlash)this;
            return AccessFlash(default, PeripheryLayout.ReadSerialNumberFromFlash, that.CreateValidationParameters(), out suppressCaching);
        }

        /// <summary>
        /// Replaces the lazy layout so the next Periphery access without a station creates a fresh
        /// one. The flash periphery choice is left as it was.
        /// </summary>
        internal void ClearPeriphery() {
            _peripheryLayout = new Lazy<PeripheryLayout>(CreatePeriphery);
        }

        /// <summary>
        /// Formats by product name prefix. TSD must be tested before TS because TS also matches TSD
        /// names. If the revision text does not parse, revision stays 0 and a TL product counts as
        /// legacy. With Word1 = 42, a TL revision 2 gives TL00042 and a TL revision 1 gives B-0042.
        /// </summary>
        internal static string FormatSerialNumber(ProductInfo productInfo, UniqueDeviceId id) {
            string serialNumber;
            var name = productInfo.Name;
            int.TryParse(productInfo.ToString("r", CultureInfo.InvariantCulture), out var revision);
            if (name.StartsWith("TSD", StringComparison.Ordinal)) {
                serialNumber = string.Format(CultureInfo.InvariantCulture, "TMS{0:D5}", id.Word1);
            } else if (name.StartsWith("TS", StringComparison.Ordinal)) {
                serialNumber = string.Format(CultureInfo.InvariantCulture, "TMS{0:D6}", id.Word1);
            } else if (name.StartsWith("TL", StringComparison.Ordinal)) {
                if (revision <= 1) { // legacy serial number
                    serialNumber = string.Format(CultureInfo.InvariantCulture, "B-{0:D4}", id.Word1);
                } else {
                    serialNumber = string.Format(CultureInfo.InvariantCulture, "TL{0:D5}", id.Word1);
                }
            } else if (name == "TIOB01") {
                serialNumber = string.Format(CultureInfo.InvariantCulture, "TMB01{0:D4}", id.Word1);
            } else if (name == "TIOB02") {
                serialNumber = string.Format(CultureInfo.InvariantCulture, "TMB02{0:D4}", id.Word1);
            } else {
                // Any other product falls back to the id's own string form.
                serialNumber = id.ToString();
            }
            return serialNumber;
        }

        /// <summary>Resets this device by rebooting it.</summary>
        public new void Reset(TriaLinkRole role) => base.Reset(role);

        /// <seealso cref="Reset"/>
        public new IAsyncResult BeginReset(TriaLinkRole role, AsyncCallback requestCallback, object state)
            => base.BeginReset(role, requestCallback, state);

        /// <summary>Gets the image to be used in a tree control.</summary>
        /// <value>An instance of <see cref="TamNodeImage"/>.</value>
        [System.ComponentModel.Browsable(false)]
        public override TamNodeImage PredefinedImage {
            // The image is picked from the site: an IP address, or site text starting with USB,
            // PCI or COM. Anything else gets the generic adapter image.
            get {
                if (Site is IPAddress) {
                    return TamNodeImage.TamNetworkAdapter;
                }
                var siteText = Site.ToString();
                if (siteText.StartsWith("USB ", StringComparison.Ordinal)) {
                    return TamNodeImage.TamUsbAdapter;
                } else if (siteText.StartsWith("PCI ", StringComparison.Ordinal)) {
                    return TamNodeImage.TamAdapter;
                } else if (siteText.StartsWith("COM", StringComparison.Ordinal)) {
                    // A virtual COM port is shown as a USB adapter.
                    return TriaLinkSerialPortAdapter.IsVirtual(siteText)
                        ? TamNodeImage.TamUsbAdapter
                        : TamNodeImage.TamSerialAdapter;
                } else {
                    return TamNodeImage.TamAdapter;
                }
            }
        }

        /// <summary>
        /// The adapter station is removed from the link's stations before it is disposed.
        /// Downloaders are disposed only if they were created, so Dispose never builds one just to
        /// dispose it.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing) {
                if (AdapterStation != null) {
                    var link = Link;
                    if (link?.Stations.Contains(AdapterStation) == true) {
                        link.RemoveChildren(AdapterStation);
                    }
                    AdapterStation.Dispose();
                }
                if (_firmwareDownloader.IsValueCreated) {
                    _firmwareDownloader.Value?.Dispose();
                }
                if (_packageDownloader.IsValueCreated) {
                    _packageDownloader.Value?.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #endregion TamAdapter Members

        #region IPeripheryLayoutOwner Members

        /// <summary>The ID of the product layout.</summary>
        [System.ComponentModel.Browsable(false)]
        public uint PeripheryLayoutId {
            // Prefers the station. Without one, it reads the link's value and uses 0 when there is
            // no unique link, wrapping TriaLinkException like the other hardware reads.
            get {
                if (AdapterStation != null)
                    return AdapterStation.PeripheryLayoutId;
                try {
                    return LinkUnique?.Protocol.GroupManager.AdapterStation.PeripheryLayoutId ?? 0;
                } catch (TriaLinkException exception) {
                    throw new TimeoutException("The periphery layout ID could not be read out.", exception);
                }
            }
        }

        /// <summary>Represents all optional sub-products or parts of this device.</summary>
        /// <value>An instance of <see cref="PeripheryLayout"/>.</value>
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Always)]
        [System.ComponentModel.Description("Information about parts of the adapter which are peripheral to the main controllers. The periphery layout ID distinguishes different sets of available functionality within one product revision.")]
        [System.ComponentModel.Category("Behavior")]
        public PeripheryLayout Periphery => AdapterStation?.Periphery ?? _peripheryLayout.Value;

        #endregion

        #region IPeripheryLayoutFlash Members

        /// <summary>
        /// Goes through Link without a null check, so it needs a live link.
        /// </summary>
        TriaLinkStation IPeripheryLayoutFlash.Station => Link.Protocol.GroupManager.AdapterStation;

        /// <summary>
        /// The last argument keeps only the low byte of the hardware revision; for example 0x0203
        /// becomes 0x03.
        /// </summary>
        IFlashValidationParameters IPeripheryLayoutFlash.CreateValidationParameters() {
            return new StandardFlashValidationParameters(
                HardwareIdDetails.TypeWithoutOptions,
                HardwareRevision,
                unchecked((byte)HardwareRevision));
        }

        #endregion

        #region IProduct members

        /// <summary>Identifies the firmware of a device.</summary>
        /// <value>
        /// A <see cref="Melbenex.Firmware.FirmwareInfo"/>.
        /// </value>
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Always)]
        [System.ComponentModel.Category("Behavior")]
        [System.ComponentModel.DisplayName("Firmware")]
        [System.ComponentModel.Description("The firmware identification.")]
        public FirmwareInfo FirmwareInfo {
            // Cached info is returned as-is. Otherwise it is built from the FPGA firmware ID,
            // FirmwareName and the low byte of the hardware revision.
            get {
                if (_firmwareInfo != null) {
                    return _firmwareInfo;
                } else {
                    var productInfo = _productInfo;
                    // Product info may be null here, and its family is then passed as null.
                    var firmwareRelease = FirmwareRelease.Create((int)FirmwareId, productInfo?.Family);
                    var name = FirmwareName;
                    var result = new FirmwareInfo(name, unchecked((byte)HardwareRevision), firmwareRelease);
                    // Cached only once product info exists; before that the value is rebuilt on
                    // every call.
                    if (productInfo != null) {
                        _firmwareInfo = result;
                    }
                    return result;
                }
            }
        }

        /// <summary>
        /// Gets a <see cref="FirmwareDownloader"/> to flash this <see cref="TamFullAdapter"/>.
        /// </summary>
        /// <value>
        /// An instance of <see cref="FirmwareDownloader"/>.
        /// </value>
        FirmwareDownloader IFlashArea.FirmwareDownloader => _firmwareDownloader.Value;

        /// <summary>Null. Hardware identification via TriaLink.</summary>
        /// <value>Null, always.</value>
        string IFlashArea.FlashName => null;

        /// <summary>This adapter.</summary>
        /// <value><em>Main</em>.</value>
        string IFlashArea.Position => "Main";

        /// <summary>The major and minor revision of the hardware.</summary>
        ushort IFlashArea.MajorRevision {
            get {
                // A station answers for itself. Without one, the major revision is decoded from
                // the hardware revision read over the link.
                IFlashArea adapterStation = AdapterStation;
                if (adapterStation is null) {
                    return ProductInfo.DeserializeMajorRevision(HardwareRevision);
                } else {
                    return adapterStation.MajorRevision;
                }
            }
        }

        /// <summary>This operation is always <em>true</em>.</summary>
        bool IFlashArea.Ping() => true;

        /// <summary>
        /// Identifies the product made of one or more
        /// adapters and optional peripheral devices.
        /// </summary>
        /// <value>
        /// A <see cref="Firmware.ProductInfo"/>.
        /// </value>
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Always)]
        [System.ComponentModel.Category("Identification")]
        [System.ComponentModel.DisplayName("Product information")]
        [NonAdvanced]
        [System.ComponentModel.Description("The identification about the product.")]
        public ProductInfo ProductInfo {
            // When not cached, the product revision is read from flash, falling back to the
            // hardware revision when no flash periphery exists. The result is cached unless the
            // flash access asked for no caching.
            get {
                if (_productInfo != null) {
                    return _productInfo;
                } else {
                    var type = HardwareIdDetails.TypeWithoutOptions;
                    // The type is passed twice to the validation parameters, and HardwareRevision
                    // is read again inside the accessor.
                    var productRevision = AccessFlash(HardwareRevision, (periphery, prodInfo) => periphery.ReadProductRevisionFromFlash(HardwareRevision, prodInfo), new FlashDependentValidationParameters(type, type), out var suppressCaching);
                    var revision = ProductInfo.DeserializeRevision(productRevision);
                    var result = new ProductInfo(type, 0, new TamFullAdapter[] { this }, _productName, revision, FirmwareInfo.Release, "Contoso Drives Ltd", false, null, null, null);
                    if (!suppressCaching) {
                        _productInfo = result;
                    }
                    return result;
                }
            }
        }

        /// <summary>Gets a <see cref="FirmwareDownloader"/> to flash this product.</summary>
        /// <value>
        /// An instance of <see cref="FirmwareDownloader"/>.
        /// </value>
        FirmwareDownloader IProduct.PackageDownloader => _packageDownloader.Value;

        #endregion

        /// <summary>
        /// Set by InitializeFlashPeriphery; it stays null when no suitable periphery exists, and is
        /// shared by every AccessFlash call.
        /// </summary>
        private PeripheryLayout _flashPeriphery;
        /// <summary>
        /// Once true, the flash periphery choice is final for this adapter's lifetime, because
        /// ClearPeriphery does not reset it.
        /// </summary>
        private bool _flashPeripheryInitialized;

        /// <inheritdoc/>
        [System.ComponentModel.Category("Identification")]
        [System.ComponentModel.Description("The serial number is used to number each produced device of a specific product. The combination of product name and serial number is unique.")]
        [System.ComponentModel.DisplayName("Device serial number")]
        [NonAdvanced]
        public string SerialNumber => FormatSerialNumber(ProductInfo, HardwareSerialNumber);

        /// <summary>
        /// Builds the periphery layout again before the reboot so stale layout data is not reused
        /// afterwards.
        /// </summary>
        protected override void OnBeforeReset() {
            ClearPeriphery();
        }
    }
}
