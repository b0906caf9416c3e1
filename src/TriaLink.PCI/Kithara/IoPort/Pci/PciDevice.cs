using System;
using System.Collections.Generic;
using System.Globalization;
using System.Runtime.InteropServices;

namespace Melbenex.Kithara.IoPort.Pci {
	/// <summary>
	/// Class representing standard PCI device.
	/// </summary>
	public class PciDevice : PciDeviceBase, IPciDevice {
		/// <summary>
		/// Constant used to mask out which bits in INTR_PIN byte refer to
		/// interrupt request message that device uses.
		/// </summary>
		private const byte
			INTERRUPT_PIN_MASK = 0x07;

		// Offsets of important configuration registers.
		private const byte
			BAR0_OFFSET = 0x10,
			BAR1_OFFSET = BAR0_OFFSET + 4,
			BAR2_OFFSET = BAR1_OFFSET + 4,
			BAR3_OFFSET = BAR2_OFFSET + 4,
			BAR4_OFFSET = BAR3_OFFSET + 4,
			BAR5_OFFSET = BAR4_OFFSET + 4,
			CIS_POINTER_OFFSET = BAR5_OFFSET + 4;
		/// <summary>
		/// Public so that derived decorators can address the subsystem fields; the offsets follow
		/// the type 0 header, giving 0x2C and 0x2E.
		/// </summary>
		public const byte
			SUBVENDOR_OFFSET = CIS_POINTER_OFFSET + 4,
			SUBSYSTEM_OFFSET = SUBVENDOR_OFFSET + 2;
		private const byte
			EXPANSION_ROM_BAR_OFFSET = SUBSYSTEM_OFFSET + 2,
			CAPABILITIES_POINTER_OFFSET = EXPANSION_ROM_BAR_OFFSET + 4,
			INTERRUPT_LINE_OFFSET = 0x3C,
			INTERRUPT_PIN_OFFSET = INTERRUPT_LINE_OFFSET + 1,
			MINIMUM_GRANT_OFFSET = INTERRUPT_PIN_OFFSET + 1,
			MAXIMUM_LATENCY_OFFSET = MINIMUM_GRANT_OFFSET + 1;
		/// <summary>
		/// Equal to 0x40, the first byte after the standard header; the register overrides below
		/// allow access only from here on.
		/// </summary>
		protected const byte
			DEVICE_SPECIFIC_OFFSET = MAXIMUM_LATENCY_OFFSET + 1;

		private PciBaseAddressRom
			expansionROM;

		/// <summary>
		/// Bridge headers use a different register layout, so only type 0 headers are accepted;
		/// BARs and the ROM are read through base to get past the offset guard of this class.
		/// </summary>
		protected internal PciDevice(IPciDeviceComponent pciDeviceComponent, uint cardNumber)
			: base(pciDeviceComponent, cardNumber) {
			// Only base PCI devices with header type equal
			// to 0x00 (i.e. non bridge devices) should be accepted.
			if (pciDeviceComponent.DeviceType == PciDeviceData.HeaderType.DEVICE) {
				createBaseAddresses();
				expansionROM = new PciBaseAddressRom(
										base.GetRegisterUInt(EXPANSION_ROM_BAR_OFFSET)
									);
			}
			else throw new ArgumentException(
						"The device type of the PCI device component must be PciDeviceData.HeaderType.DEVICE",
						"pciDeviceComponent"
					);
		}
		/// <summary>
		/// Filters by sub-IDs after the vendor/device match. The devices that do not match are
		/// disposed here.
		/// </summary>
		public static PciDevice[] FindPciDevices(
			Melbenex.Kithara.Base.KitharaDriver driver,
			ushort vendorId,
			ushort deviceId,
			ushort subVendorId,
			ushort subsystemId) {
			var result = new List<PciDevice>();
			var devices = PciDeviceBase.FindPciDevices(driver, vendorId, deviceId);
			foreach (var item in devices) {
				if (item is PciDevice d && d.SubVendorId == subVendorId
					&& d.SubsystemId == subsystemId) {
					result.Add(d);
				}
				else (item as IDisposable)?.Dispose();
			}
			return result.ToArray();
		}
		/// <summary>
		/// Gets the Hardware Resource Name as a format string.
		/// </summary>
		/// <remarks>
		/// PCI\VEN_10B5&DEV_9050&SUBSYS_30010000&REV_01\#1&08ff234&0
		/// </remarks>
		/// <value>
		/// The resource name.
		/// </value>
		public override string HardwareResourceName {
			get {
				// The card number is zero based, while the instance suffix of the name starts at
				// 1, so the second card of a type ends in #2.
				return string.Format(
					CultureInfo.InvariantCulture,
					@"PCI\VEN_{0:X4}&DEV_{1:X4}&SUBSYS_{2:X4}{3:X4}&REV_{4:X2}\#{5:d}", VendorId, DeviceId, SubsystemId, SubVendorId, RevisionId, CardNumber + 1
					);
			}
		}

		/// <summary>
		/// Gets the 32-bit register that points to the Card Information Structure (CIS)
		/// for the cardbus card. This register is used on cardbus devices only. For
		/// standard PCI devices this register will return 0.
		/// </summary>
		public uint CisPointer {
			get {
				return base.GetRegisterUInt(CIS_POINTER_OFFSET);
			}
		}

		/// <summary>
		/// Gets the 16-bit number identificating the cardbus subsystem. This register
		/// is used on cardbus and PCI-cardbus bridge devices only. For
		/// standard PCI devices this register will return 0.
		/// </summary>
		public ushort SubVendorId {
			get {
				return base.GetRegisterUShort(SUBVENDOR_OFFSET);
			}
		}

		/// <summary>
		/// Gets the 16-bit number identificating the cardbus subsystem. This register
		/// is used on cardbus and PCI-cardbus bridge devices only. For
		/// standard PCI devices this register will return 0.
		/// </summary>
		public ushort SubsystemId {
			get {
				return base.GetRegisterUShort(SUBSYSTEM_OFFSET);
			}
		}

		/// <summary>
		/// Gets the PCI Express device expansion ROM recource.
		/// </summary>
		public PciBaseAddressRom ExpansionRom {
			get {
				return expansionROM;
			}
		}

		/// <summary>
		/// Gets the 8-bit value defining system interrupt line value this device
		/// is attached to. This value for PCI devices in Windows is ignored and is not
		/// written by the OS, except for some specific chipsets that have non-ACPI
		/// aware BIOSes. In such standard PCI devices - OS writes 0xFF during enumeration
		/// to denote that interrupt mapping is unknown, but this might request some assistance
		/// from the driver itself.
		/// </summary>
		public byte InterruptLine {
			get {
				return base.GetRegisterByte(INTERRUPT_LINE_OFFSET);
			}
		}

		/// <summary>
		/// Gets the 3 lowest bit register describing which PCI express interrupt pin
		/// (INTA#, INTB#, INTC#, INTD#) this device will use during interrupt request
		/// messages.
		/// </summary>
		public InterruptPinType InterruptPin {
			get {
				return (InterruptPinType)
					(base.GetRegisterByte(INTERRUPT_PIN_OFFSET) & INTERRUPT_PIN_MASK);
			}
		}

		/// <summary>
		/// Gets the 8-bit value defining the Burst length required in units of 1/4 microsecond
		/// periods for this device. Default is 0.
		/// </summary>
		public byte MinimumGrant {
			get {
				return base.GetRegisterByte(MINIMUM_GRANT_OFFSET);
			}
		}

		/// <summary>
		/// Gets the 8-bit value defining how often the device needs to have access to
		/// PCI bus, in units of 1/4 microsecond periods. Default is 0.
		/// </summary>
		public byte MaximumLatency {
			get {
				return base.GetRegisterByte(MAXIMUM_LATENCY_OFFSET);
			}
		}

		/// <summary>
		/// Gets the offset to where optional PCI Capabilities are. This value
		/// is only valid if <see cref="PciDeviceBase.Status"/> has
		/// <see cref="PciDeviceData.States.CAPABILITY_LIST"/> bit set.
		/// </summary>
		public override byte CapabilitiesPointer {
			get {
				return base.GetRegisterByte(CAPABILITIES_POINTER_OFFSET);
			}
		}

		private void createBaseAddresses() {
			uint[] addresses = new uint[6];
			for (int i = 0; i < addresses.Length; i++) {
				// The six BARs lie 4 bytes apart from 0x10 to 0x24. Reading through base bypasses
				// the 0x40 guard.
				addresses[i] = base.GetRegisterUInt((byte)(BAR0_OFFSET + (i * 4)));
			}
			SetBaseAddresses(PciBaseAddress.GetPciBaseAddresses(addresses));
		}

		public override byte GetRegisterByte(byte offset) {
			// Standard header registers can only be reached through the typed properties, so that
			// the decoded BAR and ROM state cannot be changed behind this object.
			if (offset >= DEVICE_SPECIFIC_OFFSET) {
				return base.GetRegisterByte(offset);
			}
			else throw new ArgumentOutOfRangeException(
						"offset",
						offset,
						string.Format(
							CultureInfo.InvariantCulture,
							"Offset value must be larger than 0x{0:x2}",
							DEVICE_SPECIFIC_OFFSET
						)
					);
		}

		public override ushort GetRegisterUShort(byte offset) {
			if (offset >= DEVICE_SPECIFIC_OFFSET) {
				return base.GetRegisterUShort(offset);
			}
			else throw new ArgumentOutOfRangeException(
						"offset",
						offset,
						string.Format(
							CultureInfo.InvariantCulture,
							"Offset value must be larger than 0x{0:x2}",
							DEVICE_SPECIFIC_OFFSET
						)
					);
		}

		public override uint GetRegisterUInt(byte offset) {
			if (offset >= DEVICE_SPECIFIC_OFFSET) {
				return base.GetRegisterUInt(offset);
			}
			else throw new ArgumentOutOfRangeException(
						"offset",
						offset,
						string.Format(
							CultureInfo.InvariantCulture,
							"Offset value must be larger than 0x{0:x2}",
							DEVICE_SPECIFIC_OFFSET
						)
					);
		}

		public override ulong GetRegisterULong(byte offset) {
			if (offset >= DEVICE_SPECIFIC_OFFSET) {
				return base.GetRegisterULong(offset);
			}
			else throw new ArgumentOutOfRangeException(
						"offset",
						offset,
						string.Format(
							CultureInfo.InvariantCulture,
							"Offset value must be larger than 0x{0:x2}",
							DEVICE_SPECIFIC_OFFSET
						)
					);
		}

		public override void SetRegisterByte(byte offset, byte value) {
			if (offset >= DEVICE_SPECIFIC_OFFSET) {
				base.SetRegisterByte(offset, value);
			}
			else throw new ArgumentOutOfRangeException(
						"offset",
						offset,
						string.Format(
							CultureInfo.InvariantCulture,
							"Offset value must be larger than 0x{0:x2}",
							DEVICE_SPECIFIC_OFFSET
						)
					);
		}

		public override void SetRegisterUShort(byte offset, ushort value) {
			if (offset >= DEVICE_SPECIFIC_OFFSET) {
				base.SetRegisterUShort(offset, value);
			}
			else throw new ArgumentOutOfRangeException(
						"offset",
						offset,
						string.Format(
							CultureInfo.InvariantCulture,
							"Offset value must be larger than 0x{0:x2}",
							DEVICE_SPECIFIC_OFFSET
						)
					);
		}

		public override void SetRegisterUInt(byte offset, uint value) {
			if (offset >= DEVICE_SPECIFIC_OFFSET) {
				base.SetRegisterUInt(offset, value);
			}
			else throw new ArgumentOutOfRangeException(
						"offset",
						offset,
						string.Format(
							CultureInfo.InvariantCulture,
							"Offset value must be larger than 0x{0:x2}",
							DEVICE_SPECIFIC_OFFSET
						)
					);
		}

		public override void SetRegisterULong(byte offset, ulong value) {
			if (offset >= DEVICE_SPECIFIC_OFFSET) {
				base.SetRegisterULong(offset, value);
			}
			else throw new ArgumentOutOfRangeException(
						"offset",
						offset,
						string.Format(
							CultureInfo.InvariantCulture,
							"Offset value must be larger than 0x{0:x2}",
							DEVICE_SPECIFIC_OFFSET
						)
					);
		}
		/// <summary>
		/// Updates all base address sizes by writing all bits in base address registers,
		/// and determining memory space size from what's left after writing.
		/// </summary>
		public void GetBaseAddressRegisterSizes() {
			uint[]
				bars = new uint[6], // all base address registers.
				sizes;
			for (int i = 0; i < bars.Length; i++) {
				bars[i] = base.GetRegisterUInt((byte)(BAR0_OFFSET + (i * 4)));
			}
			// Since we are not allowed to modify configuration regsters while device is
			// servicing requests by bus, we want to disable memory space and I/O space decodeders.
			Command = (PciDeviceData.Commands)((ushort)Command & Inverse((ushort)(PciDeviceData.Commands.ENABLE_IO_SPACE
															| PciDeviceData.Commands.ENABLE_MEMORY_SPACE)));
			// Write configuration space to the device.
			WriteConfigurationSpace();
			// The BAR values are prepared to be written as all-ones for the sizing probe, as the
			// comment below says.
			PciBaseAddress.MaskPciBaseAddresses(ref bars);
			// Write changed base register values.
			for (int i = 0; i < bars.Length; i++) {
				base.SetRegisterUInt((byte)(BAR0_OFFSET + (i * 4)), bars[i]);
			}
			// Write 0xFFFFFFFF all over the configuration registers. 
			WriteConfigurationSpace();
			// At this point IDE cached configuration space with all 0xFFFFFFFF values,
			// so we force flushing IDE cache to be able to get values we've written.
			ReadConfigurationSpace();
			// Read sizes of base address spaces from configuration registers.
			sizes = new uint[6];
			for (int i = 0; i < sizes.Length; i++) {
				sizes[i] = base.GetRegisterUInt((byte)(BAR0_OFFSET + (i * 4)));
			}
			// Restore Base Address Registers to the states they were during
			// enumeration.
			WriteOriginalConfigurationSpace();
			// Set memory base address region sizes for those registers,
			// which refer to memory space.
			PciBaseAddress.SetPciBarSizes(BaseAddresses, sizes);
		}
	}
}
