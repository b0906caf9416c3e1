/*
 * Represents a leaf device under a station, built from an IUpdatablePeripheryDevice whose identity
 * registers are read once at construction. Create picks the concrete class. The base class serves
 * ITamNode by handing addressing and loading to the shared composite logic. It also acts as a
 * flash area whose firmware downloader is created lazily by an overridable factory. The parent
 * station is not stored but looked up from the device layout's owner on each access.
 */
namespace Melbenex.Tam {
	using System;
	using System.ComponentModel;
	using System.Drawing;
	using System.Globalization;

	using Configuration;
	using Diagnostics;
	using Firmware;
	using Periphery;
	using Registers;
	using TriaLink;
	using Melbenex.Configuration;
	using Melbenex.Firmware;

	/// <summary>
	/// Represents a device below a main controller like peripherals or 
	/// such (e.g. monitors).
	/// </summary>
	public class TamSecondaryDevice : ITamNode<TamStation>, ITamFlashArea, IFlashArea {
		private readonly String _name;

		internal static TamSecondaryDevice Create(string name, string category, IUpdatablePeripheryDevice device) {
			// A positive index means a hardware option slot and yields a peripheral. Otherwise a
			// non-empty category gives an option module, and an empty one gives a plain secondary
			// device.
			if (device.SecondaryPeripheryIndex > 0)
				return new TamPeripheralDevice(name, category, device);
			else if (category.Length > 0)
				return new TamOptionModuleDevice(name, category, device);
			else
				return new TamSecondaryDevice(name, category, device);
		}

		/// <exception cref="ArgumentException">Device not accessible.</exception>
		[System.Diagnostics.CodeAnalysis.SuppressMessage(
			"Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors",
			Justification = "Constructor is internal and sealed. Field is readonly."
		)]
		protected TamSecondaryDevice(String name, string category, IUpdatablePeripheryDevice device) {
			this._name = name;
			switch (category) {
			case "Encoders":
				this.PredefinedImage = TamNodeImage.RotaryEncoder;
				break;
			case "I/O":
				this.PredefinedImage = TamNodeImage.InputOutput;
				break;
			default:
				this.PredefinedImage = TamNodeImage.TamMonitorDevice;
				break;
			}
			this.Device = device;
			var deviceId = device.HardwareId.ReadValue();
			// Only the low byte of the revision register is kept. It becomes both the decimal
			// Revision string (3 gives "3") and MajorRevision; subclasses may override both
			// properties, but FirmwareInfo still uses this byte.
			var revision = (byte)device.HardwareRevisionId.ReadValue();
			this.Revision = revision.ToString(CultureInfo.InvariantCulture);
			this.MajorRevision = revision;
			this.FirmwareInfo = new FirmwareInfo(TamStation.GetFirmwareName(deviceId), revision, FirmwareRelease.Create((int)device.FirmwareId.ReadValue()));
		}

		public void Dispose() {
			// Only a downloader that was already created is disposed.
			this._firmwareDownloader?.Dispose();
		}

		internal virtual String Revision { get; }

		internal virtual ushort MajorRevision { get; }

		#region Identification

		internal int SortOrder => this.Device.SecondaryPeripheryIndex;

		[Browsable(false)]
		public IUpdatablePeripheryDevice Device { get; }

		[NonAdvanced]
		[Category("Behavior"), Description("The identification of the active firmware image actually activated on the device."), DisplayName("Active Firmware")]
		public virtual FirmwareLocation ActiveFirmware {
			get {
				try {
					var firmwareDownloader = this.FirmwareDownloader as StagedFirmwareDownloader;
					// Only a staged downloader can report the active image, and reading this
					// property creates the downloader if needed.
					return firmwareDownloader != null ? firmwareDownloader.ReadActiveFirmware() : FirmwareLocation.Unknown;
				} catch (FirmwareException exception) {
					throw new TamException("The active firmware location could not be read out.", exception);
				}
			}
		}
		
		FirmwareDownloader _firmwareDownloader;

		protected virtual FirmwareDownloader CreateFirmwareDownloader() { return new MonitorFirmwareDownloader(this); }

		[Category("Behavior")]
		[DisplayName("Firmware")]
		public FirmwareInfo FirmwareInfo { get; }

		[Browsable(false)]
		public FirmwareDownloader FirmwareDownloader => this._firmwareDownloader ?? (this._firmwareDownloader = this.CreateFirmwareDownloader());

		String IFlashArea.FlashName => null;

		String IFlashArea.Position {
			get {
				var peripheralPeripheryIndex = this.Device.SecondaryPeripheryIndex;
				// Slot index 1 maps to hardware option 0; index 0 means no option slot and gives
				// no position.
				return peripheralPeripheryIndex > 0 ? ProductInfo.Position.HardwareOption(peripheralPeripheryIndex - 1) : null;
			}
		}

		ushort IFlashArea.MajorRevision => this.MajorRevision;

		bool IFlashArea.Ping() => this.Device.Ping();

		ProductInfo ITamFlashArea.ProductInfo => new ProductInfo(this.FirmwareInfo.Name, this.Revision);

		[Browsable(false)]
		public TamStation ParentNode => this.Device.Layout.Owner as TamStation;

		/// <summary>
		/// Names are fixed, so handlers are neither stored nor raised.
		/// </summary>
		event EventHandler ITamNode.NameChanged { add { } remove { } }

		[Browsable(false)]
		public bool CanEditName {
			get {
				return false;
			}
		}

		[NonAdvanced]
		[Category("Identification"), Description("The display name of the device.")]
		[ReadOnly(true)]
		public string Name {
			get { return this._name; }
			set { throw new InvalidOperationException("Can't modify the name of a secondary device."); }
		}

		string ITamNode.ShortDescription => this.Name;

		string ITamNode.ShortDescriptionOrName => this.Name;

		string ITamNode.DisplayName => this.Name;

		[Browsable(false)]
		public Uri Address => new Uri(this.ParentNode.Address, new Uri(this.Name, UriKind.Relative));

		ITamNodeComposite ITamNode.ParentNode => this.ParentNode;

		/// <summary>
		/// This node is not composite, so the shared finder resolves a relative address against
		/// this address and then searches again from the root.
		/// </summary>
		ITamNode ITamNode.FindTamNode(Uri address) => TamNodeComposite<ITamNodeComposite, ITamNode>.FindNode(this, address);

		/// <summary>
		/// Loading always targets the topology from the root, while Save below hands only this
		/// device to the serializer.
		/// </summary>
		void ITamNode.Load(string path) => this.NavigateToRoot().Load(path);

		void ITamNode.Save(string path) {
			using (var serializer = new TamSerializer(this)) {
				serializer.Path = path;
				serializer.Save();
			}
		}

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		object ITamNode.CreateConfiguration(TamSerializer serializer) => throw new NotSupportedException("No configuration for secondary devices.");

		[Browsable(false)]
		public TamNodeImage PredefinedImage { get; }

		Image ITamNode.CustomImage => null;

		[Browsable(false)]
		virtual public EditorBrowsableState BrowsableState => EditorBrowsableState.Advanced;

		object ITamNode.Tag {
			get; set;
		}

		#endregion
	}
}
