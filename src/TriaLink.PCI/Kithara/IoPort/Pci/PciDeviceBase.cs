using System.Collections.Generic;

namespace Melbenex.Kithara.IoPort.Pci {
	/// <summary>
	/// Root class for representing PCI devices connected to PCI bus.
	/// </summary>
	public abstract class PciDeviceBase : HardwareResource, IPciDeviceComponent {

		/// <summary>
		/// Underlying device component.
		/// </summary>
		private IPciDeviceComponent
			component;  // underlying hardware component.
		/// <summary>
		/// Allows an application to distinguish multiple device card instances from
		/// one another.
		/// </summary>
		uint
			cardNumber; // Card Number is unique - distinguishes multiple card instances from one another.
		/// <summary>
		/// Optional PCI Express capabilities.
		/// </summary>
		private PciCapability[]
			capabilities;
		/// <summary>
		/// Collections of <see cref="PciBaseAddress"/> objects that define used
		/// memory base address regions and those I/O space base address regions that
		/// are mapped to memory space area.
		/// </summary>
		private PciBaseAddress[]
			baseAddresses;
		/// <summary>
		/// Gets the offset to where optional PCI Capabilities are. This value
		/// is only valid if <see cref="PciDeviceBase.Status"/> has
		/// <see cref="PciDeviceData.States.CAPABILITY_LIST"/> bit set.
		/// </summary>
		public abstract byte CapabilitiesPointer { get; }

		/// <summary>
		/// When given another PciDeviceBase, its inner component is taken instead, so that
		/// decorators never stack and every register access goes to the single underlying
		/// component.
		/// </summary>
		internal PciDeviceBase(IPciDeviceComponent component,
													uint cardNumber)
			: base(component.Driver) {
			if (component is PciDeviceBase baseComponent) {
				this.component = baseComponent.component;
			}
			else {
				this.component = component;
			}
			this.cardNumber = cardNumber;
			// The capabilities and the resource name are built in the base constructor, so they
			// call virtual members before the constructor of the derived class has run; the
			// overrides must not depend on state set by the derived class.
			FillCapabilitiesList();
			FillResourceInfoEx(HardwareResourceName);
		}

		internal static PciDeviceBase[] FindPciDevices(Base.KitharaDriver driver) {
			return FindPciDevices(driver, 0, 0);
		}

		internal static PciDeviceBase[] FindPciDevices(Base.KitharaDriver driver,
																	ushort vendorId,
																	ushort deviceId) {
			var result = new List<PciDeviceBase>();
			// Counters are kept per vendor/device pair, so the first card of each type is 0 and
			// the next one is 1; the numbering follows the enumeration order of the driver.
			var cardNumbers = new Dictionary<uint, uint>();
			var pciDeviceData = PciDeviceData.FindPciDeviceData(driver);
			foreach (var item in pciDeviceData) {
				// A vendorId of 0 means all devices, and then the deviceId is ignored.
				if (vendorId == 0 || (item.VendorId == vendorId
					&& item.DeviceId == deviceId)) {
					switch (item.DeviceType) {
					case PciDeviceData.HeaderType.BRIDGE:
					case PciDeviceData.HeaderType.CARDBUS_BRIDGE: {
							break; // not supported
						}
					case PciDeviceData.HeaderType.DEVICE: {
							// The key packs the vendor into the high 16 bits and the device into
							// the low 16 bits, so 0x10B5/0x9050 gives 0x10B59050.
							var deviceKey = ((uint)(item.VendorId << 16))
																		| item.DeviceId;
							uint cardNumber;
							// Compute card number, based on
							// VenodrId and DeviceId combination.
							if (cardNumbers.ContainsKey(deviceKey)) {
								cardNumber = cardNumbers[deviceKey] + 1;
							}
							else {
								cardNumber = 0;
							}
							cardNumbers[deviceKey] = cardNumber;
							result.Add(
								new PciDevice(
									  item,
										cardNumber));
							break;
						}
					default: {
							Diagnostics.Log.Warn(
								"Unknown {0} {1}.",
								typeof(PciDeviceData.HeaderType).FullName,
								item.DeviceType
							);
							break;
						}
					}
				}
			}
			return result.ToArray();
		}

		/// <summary>
		/// Gets the <em>Card Number</em> distinguishing multiple card instances of
		/// the same card type.
		/// </summary>
		public uint CardNumber {
			get {
				return cardNumber;
			}
		}

		/// <summary>
		/// Gets the base addresses defined by PCI card.
		/// </summary>
		public PciBaseAddress[] BaseAddresses {
			get {
				return baseAddresses;
			}
		}

		/// <summary>
		/// Gets the optional list of PCI Capabilities (unordered).
		/// </summary>
		public PciCapability[] Capabilities {
			get {
				return capabilities;
			}
		}

		/// <summary>
		/// Inverses a value.
		/// </summary>
		/// <param name="value">The value.</param>
		public static ushort Inverse(ushort value) {
			// The cast back to ushort keeps only the low 16 bits of the inverted int.
			return (ushort)(0xffffu & ~value);
		}
		/// <summary>
		/// Fills the capabilities list if it exists.
		/// </summary>
		private void FillCapabilitiesList() {
			var capabilities = new List<PciCapability>();
			if ((this.Status & PciDeviceData.States.CAPABILITY_LIST) == PciDeviceData.States.CAPABILITY_LIST) {
				var pointer = this.CapabilitiesPointer;
				// The list is followed until the pointer is no longer valid. A loop in the
				// device's pointer chain would never end here.
				while (PciCapability.IsValidCapabilitiesPointer(pointer)) {
					var cap = new PciCapability(pointer, component);
					capabilities.Add(cap);
					pointer = cap.NextCapabilityPointer;
				}
			}
			this.capabilities = capabilities.ToArray();
		}

		protected void SetBaseAddresses(PciBaseAddress[] baseAddresses) {
			this.baseAddresses = baseAddresses;
		}

		#region IPciDeviceComponent Members

		public sealed override Base.KitharaDriver Driver {
			get { return component.Driver; }
		}

		public uint Bus {
			get { return component.Bus; }
		}

		public uint BusDevice {
			get { return component.BusDevice; }
		}

		public uint BusFunction {
			get { return component.BusFunction; }
		}

		public uint Slot {
			get { return component.Slot; }
		}

		public ushort VendorId {
			get { return component.VendorId; }
		}

		public ushort DeviceId {
			get { return component.DeviceId; }
		}

		public PciDeviceData.Commands Command {
			get {
				return component.Command;
			}
			set {
				component.Command = value;
			}
		}

		public PciDeviceData.States Status {
			get { return component.Status; }
		}

		public PciDeviceData.DevSelSpeed DevSelTiming {
			get { return component.DevSelTiming; }
		}

		public byte RevisionId {
			get { return component.RevisionId; }
		}

		public byte ProgrammingInterface {
			get { return component.ProgrammingInterface; }
		}

		public byte Subclass {
			get { return component.Subclass; }
		}

		public PciDeviceData.BaseClassType BaseClass {
			get { return component.BaseClass; }
		}

		public PciDeviceData.ClassCodeType ClassCode {
			get { return component.ClassCode; }
		}

		public byte CacheLineSize {
			get { return component.CacheLineSize; }
		}

		public byte LatencyTimer {
			get { return component.LatencyTimer; }
		}

		public PciDeviceData.HeaderType DeviceType {
			get { return component.DeviceType; }
		}

		public bool IsMultifunction {
			get { return component.IsMultifunction; }
		}

		public PciDeviceData.BistBits BuiltInSelfTestRegister {
			get { return component.BuiltInSelfTestRegister; }
		}

		public PciDeviceData.BistBits BistCompletionCode {
			get { return component.BistCompletionCode; }
		}

		public bool IsBistStarted {
			get { return component.IsBistStarted; }
		}

		public virtual byte GetRegisterByte(byte offset) {
			return component.GetRegisterByte(offset);
		}

		public virtual ushort GetRegisterUShort(byte offset) {
			return component.GetRegisterUShort(offset);
		}

		public virtual uint GetRegisterUInt(byte offset) {
			return component.GetRegisterUInt(offset);
		}

		public virtual ulong GetRegisterULong(byte offset) {
			return component.GetRegisterULong(offset);
		}

		public virtual void SetRegisterByte(byte offset, byte value) {
			component.SetRegisterByte(offset, value);
		}

		public virtual void SetRegisterUShort(byte offset, ushort value) {
			component.SetRegisterUShort(offset, value);
		}

		public virtual void SetRegisterUInt(byte offset, uint value) {
			component.SetRegisterUInt(offset, value);
		}

		public virtual void SetRegisterULong(byte offset, ulong value) {
			component.SetRegisterULong(offset, value);
		}

		public void ReadConfigurationSpace() {
			component.ReadConfigurationSpace();
		}

		public void WriteOriginalConfigurationSpace() {
			component.WriteOriginalConfigurationSpace();
		}

		public void WriteConfigurationSpace() {
			component.WriteConfigurationSpace();
		}

		#endregion
	}
}
