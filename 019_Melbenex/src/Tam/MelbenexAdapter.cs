/*
 * Represents a Tria-Link adapter as a TAM node and product, and exposes its identity, periphery
 * and flash. The constructor takes one of two paths. If the link reports the adapter as a station,
 * it wraps that station and copies its firmware and product info. Otherwise it builds the product
 * spec and firmware info from the hardware ID, using the firmware database. The identity
 * properties ask the station first, then the link's group manager, and turn TriaLinkException into
 * TimeoutException. Serial number and product revision fall back to flash through AccessFlash.
 * That method chooses a flash periphery once and lets callers cache only results obtained once the
 * choice is settled.
 */
using System;
using System.Net;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using System.Globalization;

using Melbenex.Tam.Periphery;
using Melbenex.Tam.Firmware;

using Melbenex.Collections;
using Melbenex.Configuration;
using Melbenex.Diagnostics;
using Melbenex.Firmware;
using IProduct = Melbenex.Firmware.IProduct;
using Melbenex.TriaLink;
using Melbenex.TriaLink.Adapter;
using Melbenex.TriaLink.Groups;
using CnCSerial = Melbenex.TriaLink.Adapter.Serial.TriaLinkSerialPortAdapter;

namespace Melbenex.Tam
{
	/// <summary>
	/// Represents the hardware of a Tria-Link adapter.
	/// </summary>
	[TypeConverter("Melbenex.Tam.ProductConverter, Tam.UI")]
	internal sealed class MelbenexAdapter : TamAdapter, IPeripheryLayoutOwner, ITamNode, IFlashArea, IProduct
	{
		#region Fields

		/// <summary>
		/// Assigned only in the constructor's non-station branch. It stays null when a station
		/// exists or when an early timeout occurs. In both of those cases _productInfo is already
		/// set, so ProductInfo never reaches its lazy branch.
		/// </summary>
		private readonly ProductSpec _productSpec;
		/// <summary>
		/// Set by the constructor for the station and timeout paths. Otherwise ProductInfo fills it
		/// on first read, unless flash access asks to suppress caching.
		/// </summary>
		private ProductInfo _productInfo;

		/// <summary>
		/// Built lazily by Periphery under _peripheryLayoutCreationSyncLock. InitializePeriphery
		/// clears it so the next access rebuilds it.
		/// </summary>
		PeripheryLayout _peripheryLayout;
		FirmwareDownloader _firmwareDownloader;
		PackageDownloader _packageDownloader;
		/// <summary>
		/// A separate flag is needed because null is a legitimate cached value for
		/// _packageDownloader.
		/// </summary>
		bool _packageDownloaderAssigned;
		/// <summary>
		/// Stays null until HardwareSerialNumber obtains a value it is allowed to cache.
		/// </summary>
		UniqueDeviceId? _serialNumberCache;
		readonly object _peripheryLayoutCreationSyncLock = new object();

		#endregion

		/// <summary>
		/// Creates an instance of an adapter.
		/// </summary>
		internal MelbenexAdapter(
			TamSystem parent,
			ITriaLinkAdapter triaLinkAdapter,
			TriaLinkRole role,
			out TamException warning)
			: base(parent, triaLinkAdapter, role)
		{
			// The adapter counts as simulated when its runtime type name begins with this prefix.
			// The ordinal comparison keeps culture out of the match.
			IsSimulated = TriaLinkAdapter.GetType().Name.StartsWith(
				"Simulated", StringComparison.Ordinal);

			// AdapterStation is still unset here, so this read goes through the link's group
			// manager. It sits outside the try below, so a TimeoutException from it ends
			// construction.
			AccessPeriphery();
			var link = triaLinkAdapter.Link;
			// When the adapter itself acts as a station, a TamStation wraps it, and the warning
			// from creating it is passed back to the caller.
			if (link.AdapterIsStation)
			{
				var tamLink = Link;
				AdapterStation = new TamStation(
					tamLink, tamLink.Protocol.GroupManager.AdapterStation, out warning);
			}
			else
				warning = null;

			if (AdapterStation != null)
			{
				FirmwareInfo = AdapterStation.FirmwareInfo;
				_productInfo = AdapterStation.ProductInfo;

				SetName(_productInfo.Name, true);
			}
			else
			{
				// With no station, identity comes from the hardware ID. Any timeout while reading
				// it lands in the catch, which installs "Unknown" firmware and the default product
				// info.
				try
				{
					var hardwareType = HardwareIdDetails.Type;

					// Retrieve firmware name
					var firmwareName = TamStation.GetFirmwareName(hardwareType);
					// Example: "TL100" becomes "FpgaTL100", and any name starting with "TLC" gets
					// the same prefix.
					if (firmwareName.StartsWith("TLC") || firmwareName == "TL100")
						firmwareName = "Fpga" + firmwareName;

					var nodeType = hardwareType;

					IFirmwareRelease firmwareRelease;
					string name;
					// The database connection is needed only for the spec lookup and is disposed
					// before the firmware release is built.
					using (var firmwareDatabase = FirmwareDatabase.Connect())
					{
						_productSpec = ProductSpec.Create(nodeType, firmwareDatabase);
						// When the database has no spec for this hardware type, one is assembled
						// from the static product type data.
						if (_productSpec == ProductSpec.Default)
						{
							var dataType = ProductType.GetProductType(nodeType);
							name = dataType.Name;
							_productSpec = new ProductSpec(
									name,
									dataType.StationType.ToString(),
									dataType.Manufacturer,
									dataType.Description,
									dataType.AllowUpdateWhenOperational);
						}
						else
							name = _productSpec.Name;
					}

					firmwareRelease = FirmwareRelease.Create((int)FirmwareId, name);
					// The cast keeps only the low eight bits of the revision, for example 0x0102
					// becomes 0x02.
					FirmwareInfo = new FirmwareInfo(firmwareName, (byte)HardwareRevision, firmwareRelease);

					SetName(name, true);
				}
				catch (TimeoutException x)
				{
					Log.Complain(x);
					FirmwareInfo = new FirmwareInfo("Unknown", 0, null);
					_productInfo =
						new ProductInfo(
							ProductSpec.Default.Identity, 0, new IFlashArea[] { this },
							ProductSpec.Default.Name,
							"0",
							0);
					// With no product name known, the node is named after its runtime type.
					SetName(GetType().Name, true);
				}
			}
		}

		#region Properties

		/// <summary>
		/// The unique identifier of the HardwareId.
		/// </summary>
		[Browsable(false)]
		public uint HardwareId
		{
			get
			{
				// HardwareId, HardwareIdDetails, HardwareRevision, FirmwareId and
				// PeripheryLayoutId all follow this pattern. They ask the station first, then the
				// link, and return zero when there is no link. TriaLinkException is rethrown as
				// TimeoutException so the constructor's catch handles it.
				if (AdapterStation != null)
					return AdapterStation.HardwareId;

				// When Links yields no link, link is null and the null-conditional chain produces
				// 0.
				var link = Links.UniqueOrDefault();
				try
				{
					return (uint?)link?.Protocol.GroupManager.AdapterStation.HardwareId ?? 0;
				}
				catch (TriaLinkException x)
				{
					throw new TimeoutException("The hardware identification could not be read out.", x);
				}
			}
		}

		/// <summary>
		/// The unique identifier of the <see cref="HardwareId"/>.
		/// </summary>
		[Browsable(false)]
		public HardwareIdentification HardwareIdDetails
		{
			get
			{
				if (AdapterStation != null)
					return AdapterStation.HardwareIdDetails;
				var link = Links.UniqueOrDefault();
				try
				{
					// Without a link, a HardwareIdentification built from zero is returned instead
					// of null.
					return link?.Protocol.GroupManager.AdapterStation.HardwareIdDetails ??
						new HardwareIdentification(0);
				}
				catch (TriaLinkException x)
				{
					throw new TimeoutException("The hardware ID details could not be read out.", x);
				}

			}
		}

		/// <summary>
		/// The unique identifier of the HardwareRevision.
		/// </summary>
		[Browsable(false)]
		public ushort HardwareRevision
		{
			get
			{
				if (AdapterStation != null)
					return AdapterStation.HardwareRevision;
				var link = Links.UniqueOrDefault();
				try
				{
					return link != null ? link.Protocol.GroupManager.AdapterStation.HardwareRevision : (ushort)0;
				}
				catch (TriaLinkException x)
				{
					throw new TimeoutException("The hardware revision could not be read out.", x);
				}
			}
		}

		/// <summary>
		/// The fpga firmware identification of the current operating firmware of this hardware device.
		/// </summary>
		[Browsable(false)]
		public uint FirmwareId
		{
			get
			{
				if (AdapterStation != null)
					return AdapterStation.FirmwareId;
				var link = Links.UniqueOrDefault();
				try
				{
					return (uint?)link?.Protocol.GroupManager.AdapterStation.FpgaFirmwareId ?? 0;
				}
				catch (TriaLinkException x)
				{
					throw new TimeoutException("The FPGA firmware ID could not be read out.", x);
				}
			}
		}

		/// <summary>
		/// The hardware serial number.
		/// </summary>
		[Category("Identification")]
		[Description("The hardware serial number is used to number each produced device " +
			"of a hardware device type. " +
			"The combination of hardware id and hardware serial number is unique.")]
		[DisplayName("Device serial number")]
		[TypeConverter(typeof(HardwareSerialNumberConverter))]
		[NonAdvanced]
		public UniqueDeviceId HardwareSerialNumber
		{
			get
			{
				UniqueDeviceId serialNumber;
				// The cache is consulted only after a value has been accepted. Uncached reads
				// repeat the station, link and flash lookups every time.
				if (_serialNumberCache == null)
				{
					bool suppressCaching;

					if (AdapterStation != null)
						serialNumber = AdapterStation.HardwareSerialNumber;
					else
					{
						var link = Links.UniqueOrDefault();
						try
						{
							serialNumber =
								link?.Protocol.GroupManager.AdapterStation.HardwareSerialNumber ??
								default(UniqueDeviceId);
						}
						catch (TriaLinkException x)
						{
							throw new TimeoutException("The hardware serial number could not be read out.", x);
						}
					}

					// A default serial number from the station or link counts as missing, so flash
					// is read instead.
					if (serialNumber == default(UniqueDeviceId))
						serialNumber = ReadSerialNumberFromFlash(out suppressCaching);
					else
						suppressCaching = false;

					// Flash reads made before the flash periphery is settled are not cached, so a
					// later call tries again.
					if (!suppressCaching)
						_serialNumberCache = serialNumber;
				}
				else
					serialNumber = _serialNumberCache.Value;

				return serialNumber;
			}
		}

		/// <summary>
		/// Indicates the role of the adapter within Tria-Link.
		/// </summary>
		/// <value>
		/// One of the values of the <see cref="TriaLinkRole"/> enumeration.
		/// The default value is <see cref="TriaLinkRole.Master"/>.
		/// </value>
		[Category("Behavior")]
		[Description("Indicates the role of the adapter within Tria-Link.")]
		[DisplayName("Tria-Link Role")]
		[NonAdvanced]
		public override TriaLinkRole Role => Links.UniqueOrDefault()?.Protocol.AdapterRole ?? TriaLinkAdapter.Role;

		/// <summary>
		/// Whether this adapter supports changing its role.
		/// </summary>
		[Category("Behavior")]
		[Description("Whether this adapter supports changing its role.")]
		[DisplayName("Tria-Link Role can be changed")]
		public bool CanChangeRole => TriaLinkAdapter.CanChangeRole;

		/// <summary>
		/// Whether this adapter communicates with a simulated instance rather
		/// than with hardware.
		/// </summary>
		[Description("Whether this adapter communicates with a simulated instance rather than with hardware.")]
		[DisplayName("Simulated")]
		[Category("Behavior")]
		public bool IsSimulated { get; }

		private void AccessPeriphery()
		{
			// Reading the property forces a periphery layout ID read through the station or link.
			// The value itself is discarded.
			var x = PeripheryLayoutId;
		}

		/// <summary>
		/// Gets a string that holds a brief description of the hardware in this node.
		/// </summary>
		/// <value>Each implementation should return a non-empty string.</value>
		public override string ShortDescription =>
			base.ShortDescription ??
			FormattableString.Invariant($"{ProductInfo.Name}{" S/N "}{HardwareSerialNumber} @{Site}");

		internal TamStation AdapterStation { get; private set; }

		/// <summary>
		/// Tells whether the adapter has an SDRAM-FIFO.
		/// </summary>
		[Browsable(false)]
		public bool HasSdramFifo => TriaLinkAdapter.HasSdramFifo;

		/// <summary>
		/// Gets the SDRAM-FIFO if any. Null otherwise.
		/// </summary>
		[Browsable(false)]
		public ISdramTxFifo SdramFifo => TriaLinkAdapter.SdramFifo;

		/// <summary>
		/// Whether another application may observe this link.
		/// </summary>
		[Category("Behavior")]
		[DisplayName("Software observer enabled (advanced)")]
		[Description("Whether another application may observe this link.")]
		[DefaultValue(false)]
		public bool IsSoftwareObserverEnabled
		{
			// This maps directly onto the protocol's pipe-server switch, so the setting lives on
			// the link, not on this object.
			get => Link.Protocol.IsPipeServer;
			set => Link.Protocol.IsPipeServer = value;
		}

		#endregion

		#region Methods

		bool _flashPeripheryInitialized;
		PeripheryLayout _flashPeriphery;

		/// <summary>
		/// Picks the periphery layout whose flash is used. The adapter's own layout is chosen if it
		/// has an SPI device. Otherwise, only when the adapter station address is 252, the layout
		/// of the link's master or observer is used. The method returns true only when the master
		/// is missing. In every other case it marks itself initialized, even if _flashPeriphery
		/// stays null.
		/// </summary>
		bool InitializeFlashPeriphery()
		{
			var suppressCaching = false;

			var periphery = Periphery;
			var link = Link;
			if (periphery.Contains(PeripheryDeviceIdentification.Spi))
				_flashPeriphery = periphery;
			else if (link != null)
			{
				var groupManager = link.Protocol.GroupManager;
				if (groupManager.AdapterStation.Address == 252)
				{
					var master = link.Master;
					if (master == null)
						suppressCaching = true;
					else
					{
						var observer = link.Observer;
						IPeripheryLayoutOwner candidate;
						if (observer == null)
							candidate = master;
						else
						{
							// Picks whichever of master and observer has a PLL phase closer to
							// this adapter's, and a tie goes to the master. Example: own 10,
							// master 12, observer 15 give differences 2 and 5, so the master is
							// chosen.
							var masterPhase = Periphery.ReadPllPhase();
							var masterBasePhase = master.Periphery.ReadPllPhase();
							var observerPhase = observer.Periphery.ReadPllPhase();
							var masterDiff = Math.Abs(masterBasePhase - masterPhase);
							var observerDiff = Math.Abs(observerPhase - masterPhase);
							candidate = masterDiff <= observerDiff ? master as IPeripheryLayoutOwner : observer;
						}
						_flashPeriphery = candidate.Periphery;
					}
				}
			}

			_flashPeripheryInitialized = !suppressCaching;

			return suppressCaching;
		}

		/// <summary>
		/// Runs the accessor on the chosen flash periphery, or returns fallback when none was
		/// found. suppressCaching tells the caller that the choice is still open.
		/// </summary>
		TResult AccessFlash<TResult>(
			TResult fallback,
			Func<PeripheryLayout, IFlashValidationParameters, TResult> accessor,
			IFlashValidationParameters parameters,
			out bool suppressCaching)
		{
			// After a successful initialization, later calls report no suppression and reuse
			// _flashPeriphery as it is, including a null.
			if (!_flashPeripheryInitialized)
				suppressCaching = InitializeFlashPeriphery();
			else
				suppressCaching = false;

			TResult result;
			if (_flashPeriphery != null)
				result = accessor(_flashPeriphery, parameters);
			else
				result = fallback;

			return result;
		}

		UniqueDeviceId ReadSerialNumberFromFlash(out bool suppressCaching)
		{
			// Without a flash periphery this yields the default serial number, which the getter
			// then returns.
			return AccessFlash(
				default(UniqueDeviceId),
				PeripheryLayout.ReadSerialNumberFromFlash,
				new StandardFlashValidationParameters(this),
				out suppressCaching);
		}

		/// <summary>
		/// Only the lazily built layout is dropped. The cached flash periphery and the
		/// _flashPeripheryInitialized flag are kept.
		/// </summary>
		internal void InitializePeriphery() => _peripheryLayout = null;

		/// <summary>
		/// Resets the Tria-Link adapter.
		/// </summary>
		/// <remarks>
		/// This method blocks the current thread (possibly for a long time) until
		/// the adapters finished resetting.
		/// </remarks>
		public void Reset(TriaLinkRole role) => base.Reset(role);

		/// <summary>
		/// Begins an asynchronous reset.
		/// </summary>
		public IAsyncResult BeginReset(TriaLinkRole role, AsyncCallback requestCallback, object state)
			=> base.BeginReset(role, requestCallback, state);

		/// <summary>
		/// Gets a predefined node image.
		/// </summary>
		/// <value>The default value is <see cref="TamNodeImage.TamAdapter"/>.</value>
		[Browsable(false)]
		public override TamNodeImage PredefinedImage
		{
			get
			{
				// Chooses the icon from the site. IP sites map to network, "USB " sites to USB and
				// "PCI " sites to the generic adapter. For "COM" sites, virtual ports count as
				// USB, so "COM3" shows as serial unless IsVirtual reports it virtual.
				var site = Site;

				if (site is IPAddress)
					return TamNodeImage.TamNetworkAdapter;
				
				var siteString = site.ToString();
				if (siteString.StartsWith("USB ", StringComparison.Ordinal))
					return TamNodeImage.TamUsbAdapter;
				
				if (siteString.StartsWith("PCI ", StringComparison.Ordinal))
					return TamNodeImage.TamAdapter;
				
				if (siteString.StartsWith("COM", StringComparison.Ordinal))
					return CnCSerial.IsVirtual(siteString)
						? TamNodeImage.TamUsbAdapter
						: TamNodeImage.TamSerialAdapter;
				
				return TamNodeImage.TamAdapter;
			}
		}

		/// <summary>
		/// Disposes this instance.
		/// </summary>
		/// <param name="disposing">Whether to release managed objects, too.</param>
		protected override void Dispose(bool disposing)
		{
			// The station is detached from the link before it is disposed, then the base class
			// releases the adapter.
			if (AdapterStation != null)
			{
				Link.RemoveChildren(AdapterStation);
				AdapterStation.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// The unique identifier of an adapter periphery.
		/// </summary>
		[Browsable(false)]
		public uint PeripheryLayoutId
		{
			get
			{
				if (AdapterStation != null)
					return AdapterStation.PeripheryLayoutId;
				var link = Links.UniqueOrDefault();
				try
				{
					return (uint?)link?.Protocol.GroupManager.AdapterStation.PeripheryLayoutId ?? 0;
				}
				catch (TriaLinkException x)
				{
					throw new TimeoutException("The periphery layout ID could not be read out.", x);
				}
			}
		}

		/// <summary>
		/// Provides access to the periphery of the adapter.
		/// </summary>
		[Description("Information about parts of the adapter which are peripheral " +
			"to the main controllers. " +
			"The periphery layout ID distinguishes different sets " +
			"of available functionality within one product revision.")]
		[Category("Behavior")]
		public PeripheryLayout Periphery
		{
			get
			{
				// Without a station the layout is created once per reset cycle. The lock stops
				// concurrent callers from each building one.
				if (AdapterStation == null)
				{
					lock (_peripheryLayoutCreationSyncLock)
					{
						if (_peripheryLayout == null)
						{
							_peripheryLayout =
								PrimaryPeripheryLayout.Create(this, FirmwareInfo.Name, out var warning);
							// A partially created layout is still kept and returned. Only a
							// warning is logged.
							Log.WarnIf(warning != null, "Adapter periphery only partially accessible.", warning);
						}
					}
					return _peripheryLayout;
				}
				// With a station present, the station's own periphery is used and _peripheryLayout
				// is ignored.
				return AdapterStation.Periphery;
			}
		}

		/// <summary>
		/// The firmware identification.
		/// </summary>
		[Category("Behavior")]
		[DisplayName("Firmware")]
		[Description("The firmware identification.")]
		public FirmwareInfo FirmwareInfo { get; }

		/// <summary>
		/// The downloader is created on first access. The assignment inside the expression stores
		/// it for later calls.
		/// </summary>
		FirmwareDownloader IFlashArea.FirmwareDownloader =>
			_firmwareDownloader = _firmwareDownloader ??
				PeripheryLayout.CreateFirmwareDownloader(this);

		bool IFlashArea.Ping() => true;

		/// <summary>
		/// The identification about the product.
		/// </summary>
		[Category("Identification")]
		[DisplayName("Product information")]
		[NonAdvanced]
		[Description("The identification about the product.")]
		public ProductInfo ProductInfo
		{
			get
			{
				if (_productInfo != null)
					return _productInfo;

				// The raw hardware revision serves both as the fallback when no flash periphery
				// exists and as an input to the flash read.
				var rawProductRevision =
					AccessFlash(
					HardwareRevision,
						(periphery, prodInfo) => periphery.ReadProductRevisionFromFlash(
							HardwareRevision,
							prodInfo),
						new FlashDependentValidationParameters(
							FirmwareInfo.Name,
							_productSpec.Name),
						out var suppressCaching);

				var productRevision = ProductInfo.DeserializeRevision(rawProductRevision);

				var result =
					new ProductInfo(
						_productSpec.Identity, 0, new IFlashArea[] { this },
						_productSpec.Name,
						productRevision,
						FirmwareInfo.Release,
						_productSpec.Manufacturer,
						_productSpec.AllowUpdateWhenOperational);

				// A result built before the flash periphery is settled is returned but not stored,
				// so the next read rebuilds it.
				if (!suppressCaching)
					_productInfo = result;

				return result;
			}
		}

		string IFlashArea.FlashName => null;

		string IFlashArea.Position => ProductInfo.Position.Main;

		/// <summary>
		/// The major revision is derived from the raw hardware revision, not from the flash-read
		/// product revision.
		/// </summary>
		ushort IFlashArea.MajorRevision => ProductInfo.DeserializeMajorRevision(HardwareRevision);

		/// <summary>
		/// The serial number of the adapter, prefixed as for the other products.
		/// </summary>
		[Category("Identification")]
		[DisplayName("Device serial number")]
		[NonAdvanced]
		public string SerialNumber => TamFullAdapter.FormatSerialNumber(ProductInfo, HardwareSerialNumber);

		/// <summary>
		/// The adapter is its only flash area.
		/// </summary>
		IEnumerable<IFlashArea> IProduct.FlashAreas { get { yield return this; } }

		FirmwareDownloader IProduct.PackageDownloader
		{
			get
			{
				// The decision is made once. If no firmware downloader exists or the family equals
				// the default feature set name, null is kept and returned from then on.
				if (!_packageDownloaderAssigned)
				{
					if (((IFlashArea)this).FirmwareDownloader != null &&
						ProductInfo.Family != FeatureSet.Default.Name)
						_packageDownloader = new PackageDownloader(ProductInfo);
					_packageDownloaderAssigned = true;
				}
				return _packageDownloader;
			}
		}

		string IProduct.QueryFlashAreas(bool aggressively) => null;

		/// <summary>
		/// Makes the peripheries re-initialize lazily after the next reset.
		/// </summary>
		protected override void OnBeforeReset() => InitializePeriphery();

		/// <summary>
		/// Disconnects and removes child nodes from this <see cref="TamNode"/>.
		/// </summary>
		protected internal override void RemoveChildren(params TamLink[] childrenToRemove)
		{
			// When the removed children include the station's link, the station is disposed and
			// cleared. Identity properties then go through the link.
			if (childrenToRemove.Any(child => ReferenceEquals(child, AdapterStation?.Link)))
			{
				AdapterStation.Dispose();
				AdapterStation = null;
			}

			base.RemoveChildren(childrenToRemove);
		}

		#endregion
	}

	/// <summary>
	/// Formats a serial number for display from the product name of the described instance, showing
	/// only Word1 with a product-specific prefix. Unmatched names and non-string targets go to the
	/// base converter.
	/// </summary>
	sealed class HardwareSerialNumberConverter : UniqueDeviceIdConverter
	{
		public override bool CanConvertTo(
			ITypeDescriptorContext context,
			Type destinationType) =>
				base.CanConvertTo(context, destinationType) || destinationType == typeof(string);

		public override object ConvertTo(
			ITypeDescriptorContext context,
			CultureInfo culture,
			object value,
			Type destinationType)
		{
			// A value that is not a UniqueDeviceId is formatted as the default value.
			var uniqueDeviceId = value is UniqueDeviceId uniqueDeviceId2 ? uniqueDeviceId2 : default(UniqueDeviceId);

			if (destinationType == typeof(string))
			{
				// We just want to display the board number, i.e. the value of Word1 only
				var product = context?.Instance as IPeripheryLayoutOwner;
				// Without an IPeripheryLayoutOwner instance, the name is empty, matches no prefix
				// and falls through to the base converter.
				var serialStr = product != null ? product.ProductInfo.Name : string.Empty;
				var major = product != null ? product.ProductInfo.Revision.Major : 0;
				// "TSD" is tested before "TS" because TSD names also start with "TS". Example: TSD
				// with Word1 42 gives "TMS00042", TS gives "TMS000042".
				if (serialStr.StartsWith("TSD", StringComparison.Ordinal))
					return string.Format(culture, "TMS{0:D5}", uniqueDeviceId.Word1);
				else if (serialStr.StartsWith("TS", StringComparison.Ordinal))
					return string.Format(culture, "TMS{0:D6}", uniqueDeviceId.Word1);
				else if (serialStr.StartsWith("TL", StringComparison.Ordinal))
				{
					// Example: a "TL" product with major revision 1 and Word1 42 gives "B-0042",
					// and with major revision 2 gives "TL00042".
					if (major <= 1)
						return string.Format(culture, "B-{0:D4}", uniqueDeviceId.Word1);
					else
						return string.Format(culture, "TL{0:D5}", uniqueDeviceId.Word1);
				}
				else if (serialStr == "TIOB01")
					return string.Format(culture, "TMB01{0:D4}", uniqueDeviceId.Word1);
				else if (serialStr == "TIOB02")
					return string.Format(culture, "TMB02{0:D4}", uniqueDeviceId.Word1);
				else
					return base.ConvertTo(context, culture, value, destinationType);
			}

			return base.ConvertTo(context, culture, value, destinationType);
		}
	}
}
