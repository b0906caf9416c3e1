/*
 * Models a secondary device that sits in a hardware option slot of a station's main controller.
 * Its constructor reads the module's serial number and revision through the parent device's
 * registers, at slot SecondaryPeripheryIndex minus one. That revision replaces the one the base
 * class read from the device itself. The periphery layout ID is read lazily, and firmware goes
 * through the parent controller's CPU downloader.
 */
namespace Melbenex.Tam {
	using System;
	using System.ComponentModel;

	using Melbenex.Diagnostics;
	using Firmware;
	using Periphery;
	using Registers;
	using TriaLink;
	using Melbenex.Firmware;

	/// <summary>
	/// Represents a device connected as peripheral.
	/// </summary>
	public sealed class TamPeripheralDevice : TamOptionModuleDevice, IPeripheryLayoutOwner {
		private readonly ushort _revision;
		/// <summary>
		/// Zero means not yet read; the getter below fills it on first access.
		/// </summary>
		private uint _peripheryLayoutId = 0;

		[System.Diagnostics.CodeAnalysis.SuppressMessage(
			"Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors",
			Justification = "Constructor is internal and sealed. Field is readonly."
		)]
		internal TamPeripheralDevice(String name, string category, IUpdatablePeripheryDevice device) : base(name, category, device) {
			// A null parent device makes both register lookups yield null, so SerialNumber and the
			// revision stay 0.
			var revisionRegister = ((TamDevice)this.ParentNode.Device)?.Reg.GetOptionModuleSerialNumber(device.SecondaryPeripheryIndex - 1);
			if (revisionRegister != null) {
				this.SerialNumber = revisionRegister.Read();
			}
			var optionModuleRevision = ((TamDevice)this.ParentNode.Device)?.Reg.GetOptionModuleRevision(device.SecondaryPeripheryIndex - 1);
			if (optionModuleRevision != null) {
				this._revision = (ushort)optionModuleRevision.Read();
			}
		}

		[Category("Identification"), Description("The unique identifier of this option module."), DisplayName("Serial number")]
		public uint SerialNumber { get; }

		TamLink IPeripheryLayoutOwner.Link => this.ParentNode.Link;

		[System.ComponentModel.Browsable(false)]
		public uint PeripheryLayoutId {
			get {
				if (this._peripheryLayoutId == 0) {
					try {
						this._peripheryLayoutId = this.Periphery.ReadPeripheryLayoutId();
					} catch (TamException exception) {
						Log.Complain("Failed to read the periphery layout ID.", exception);
						// The maximum value is cached on failure so the read is not retried on
						// every access. A successful read that returns 0 is read again next time.
						this._peripheryLayoutId = UInt32.MaxValue;
					}
				}
				return this._peripheryLayoutId;
			}
		}

		[Category("Behavior"), Description("Information about parts of the device which are peripheral to the main controllers. The periphery layout ID distinguishes different sets of available functionality within one product revision.")]
		public PeripheryLayout Periphery => this.Device.Layout;

		internal override string Revision => ProductInfo.DeserializeRevision(this._revision);

		internal override ushort MajorRevision => ProductInfo.DeserializeMajorRevision(this._revision);

		[Browsable(false)]
		public override FirmwareLocation ActiveFirmware => FirmwareLocation.Unknown;

		[Browsable(false)]
		public override EditorBrowsableState BrowsableState => EditorBrowsableState.Always;

		protected override FirmwareDownloader CreateFirmwareDownloader() {
			// Null is returned when the parent device is not a TamDevice, and FirmwareDownloader
			// then tries creation again on each access.
			return this.ParentNode.Device is TamDevice ?
					(FirmwareDownloader)new CpuFirmwareDownloader(this, (TamDevice)this.ParentNode.Device, this.Device.SecondaryPeripheryIndex) : null;
		}
	}
}
