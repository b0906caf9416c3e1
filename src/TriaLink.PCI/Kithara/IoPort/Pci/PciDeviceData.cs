using System;
using System.Collections.Generic;
using System.Globalization;
using System.Runtime.InteropServices;

using Melbenex.Diagnostics;
using Melbenex.Kithara.Base;

namespace Melbenex.Kithara.IoPort.Pci
{

	/// <summary>
	/// This class represents on PciDeviceData.
	/// </summary>
	public sealed class PciDeviceData
		: IPciDeviceComponent
	{
		#region SDK Reflected Constants
		/// <summary>
		/// These are address counts for the three header types, taken from the driver's
		/// definitions.
		/// </summary>
		private const uint KS_PCI_TYPE0_ADDRESSES = 0x6;
		private const uint KS_PCI_TYPE1_ADDRESSES = 0x2;
		private const uint KS_PCI_TYPE2_ADDRESSES = 0x4;
		#endregion SDK Reflected Constants

		#region C# Reflected SDK Constants

		#region Initialized SDK Constants

		/// <summary>
		/// The low four bits of the BIST register hold the completion code.
		/// </summary>
		private const byte BIST_COMPLETION_CODE_MASK = 0x0F;

		#endregion Initialized SDK Constants

		/// <summary>
		/// Identifies the bits holding the device number in a slot number.
		/// </summary>
		public const int DEVICE_MASK = 0x1F;

		/// <summary>
		/// Specifies the number of bits the function number is shifted to the left in a slot number.
		/// </summary>
		public const int FUNCTION_SHIFT = 5;

		/// <summary>
		/// Identifies the bits holding the header type of the device.
		/// </summary>
		public const byte HEADER_TYPE_MASK = 0x7F;

		/// <summary>
		/// Identifies if the device has multiple functions.
		/// </summary>
		public const byte MULTIFUNCTION = 0x80;

		/// <summary>
		/// Specifies the lowest possible value for the register offset in the configuration space of a device in the bus structure. The value is 0x10 (16 decimal).
		/// </summary>
		public const byte MIN_REGISTER_OFFSET = 0x10;

		/// <summary>
		/// Specifies the highest possible value for the register offset in the configuration space of a device in the bus structure. The value is 0xff (255 decimal).
		/// </summary>
		public const byte MAX_REGISTER_OFFSET = 0xff;

		/// <summary>
		/// Specifies the PCI bus type for use with the bus data functions of the driver.
		/// </summary>
		public const uint PCI_BUS_TYPE = 0x5;
		#endregion

		#region Fields

		/// <summary>
		/// The driver is required and never null after construction.
		/// </summary>
		private KitharaDriver driver;
		private uint bus;
		private uint busDevice;
		private uint busFunction;
		private ConfigurationSpace originalConfigurationSpace;
		private ConfigurationSpace configurationSpace;

		#endregion Fields

		#region Constructors

		/// <summary>
		/// Private, so instances come only from FindPciDeviceData. Both the current and the
		/// original copy start from the same structure that was read.
		/// </summary>
		private PciDeviceData(KitharaDriver driver, uint bus, uint busDevice, uint busFunction, ConfigurationSpace configurationSpace) {
			if (driver == null)
				throw new ArgumentNullException("driver", "An instance of a KitharaDriver must be provided.");

			this.driver = driver;
			this.bus = bus;
			this.busDevice = busDevice;
			this.busFunction = busFunction;
			// A struct assignment copies the header fields, so later header edits through Command
			// leave the original copy's header as it was.
			this.originalConfigurationSpace = configurationSpace;
			this.originalConfigurationSpace.registers = (byte[])configurationSpace.registers.Clone();
			this.configurationSpace = configurationSpace;
		}

		#endregion Constructors

		#region Properties

		/// <summary>
		/// Returns the KitharaDriver holding the WDM driver this PciDeviceData refers to.
		/// </summary>
		public KitharaDriver Driver { get { return this.driver; } }

		/// <summary>
		/// Returns the bus number this device can be found on.
		/// </summary>
		public uint Bus { get { return this.bus; } }

		/// <summary>
		/// Returns the device number this device has on its bus.
		/// </summary>
		public uint BusDevice { get { return this.busDevice; } }

		/// <summary>
		/// Returns the device's function on its bus.
		/// </summary>
		public uint BusFunction { get { return this.busFunction; } }

		/// <summary>
		/// Returns a slot number calculated from device and function.
		/// </summary>
		public uint Slot { get { return PciDeviceData.GetSlotNumber(this.busDevice, this.busFunction); } }

		/// <summary>
		/// Returns the device's vendor ID (16 bit).
		/// </summary>
		public ushort VendorId { get { return this.configurationSpace.vendorId; } }

		/// <summary>
		/// Returnd the device's device ID (16 bit).
		/// </summary>
		public ushort DeviceId { get { return this.configurationSpace.deviceId; } }

		/// <summary>
		/// Gets or sets the command bits for the device. Changes reach the device when the configuration space is written.
		/// </summary>
		public Commands Command {
			// The command bits are cast directly to Commands. Bits that Commands does not name are
			// kept, both when read and when written back.
			get { return (Commands)this.configurationSpace.command; }
			set {
				this.configurationSpace.command = (ushort)(value);
			}
		}

		/// <summary>
		/// Returns the status bits for the device.
		/// </summary>
		public States Status { get { return (States)this.configurationSpace.status; } }

		/// <summary>
		/// Returns DEVSEL timing of the device.
		/// </summary>
		public DevSelSpeed DevSelTiming {
			// Keeps status bits 9 and 10 and shifts them right by one to line up with DevSelSpeed.
			// For example, status 0x0200 gives 0x0100 (MEDIUM), and 0x0400 gives 0x0200 (SLOW).
			get { return (DevSelSpeed)((this.configurationSpace.status & 0x0600) >> 1); }
		}

		/// <summary>
		/// Returns the device's revision ID (8 bits).
		/// </summary>
		public byte RevisionId { get { return this.configurationSpace.revisionID; } }

		/// <summary>
		/// Returns the device's programming interface, a number specified by the PCI SIG.
		/// </summary>
		public byte ProgrammingInterface { get { return this.configurationSpace.programmingInterface; } }

		/// <summary>
		/// Returns the device's subclass of PCI devices.
		/// </summary>
		public byte Subclass { get { return this.configurationSpace.subClass; } }

		/// <summary>
		/// Returns the device's base class of PCI devices.
		/// </summary>
		public BaseClassType BaseClass { get { return (BaseClassType)this.configurationSpace.baseClass; } }

		/// <summary>
		/// Returns the class code of the device, identifying the device type and subtype, as well as the programming interface.
		/// </summary>
		public ClassCodeType ClassCode {
			get {
				// The class code is packed as base class, subclass and programming interface from
				// high byte to low byte. For example, base 0x03, sub 0x00 and interface 0x01 give
				// 0x030001.
				UInt32 rawClassCode = (UInt32)this.configurationSpace.baseClass << 16 | (UInt32)this.configurationSpace.subClass << 8 | this.configurationSpace.programmingInterface;
				ClassCodeType classCode = (ClassCodeType)rawClassCode;

				// For these families the programming interface byte varies by device, so the low
				// byte is forced to 0xFF to match a single enum value. For example, 0x01018A
				// becomes 0x0101FF (IDE_CONTROLLER), and 0x0E0001 becomes 0x0E00FF (I2O).
				if ((rawClassCode & 0xFFFF00) == 0x010100)
					classCode = (ClassCodeType)(rawClassCode | 0xFF);
				else if ((rawClassCode & 0xFFFF00) == 0x060800)
					classCode = (ClassCodeType)(rawClassCode | 0xFF);
				else if ((rawClassCode & 0xFFFF00) == 0x0E0000 && rawClassCode != 0x0E0000)
					classCode = (ClassCodeType)(rawClassCode | 0xFF);

				// Values not covered by the enum are still returned, as a plain number inside
				// ClassCodeType.
				return classCode;
			}
		}

		/// <summary>
		/// Returns the device's cache line size.
		/// </summary>
		public byte CacheLineSize { get { return this.configurationSpace.cacheLineSize; } }

		/// <summary>
		/// Returns the device's latency timer.
		/// </summary>
		public byte LatencyTimer { get { return this.configurationSpace.latencyTimer; } }

		/// <summary>
		/// Returns the device's type as given in the device's PCI standard configuration space.
		/// </summary>
		public HeaderType DeviceType { get { return (HeaderType)(byte)(this.configurationSpace.headerType & PciDeviceData.HEADER_TYPE_MASK); } }

		/// <summary>
		/// Returns a value indicating if the device has multiple functions.
		/// </summary>
		public bool IsMultifunction { get { return (this.configurationSpace.headerType & PciDeviceData.MULTIFUNCTION) == PciDeviceData.MULTIFUNCTION; } }

		/// <summary>
		/// Returns the device's BIST register bits.
		/// </summary>
		public BistBits BuiltInSelfTestRegister { get { return (BistBits)this.configurationSpace.builtInSelfTest; } }

		/// <summary>
		/// Returns the device's BIST completion code.
		/// </summary>
		public BistBits BistCompletionCode { get { return (BistBits)(byte)(this.configurationSpace.builtInSelfTest & PciDeviceData.BIST_COMPLETION_CODE_MASK); } }

		/// <summary>
		/// Returns a value indicating if the device's BIST has started.
		/// </summary>
		public bool IsBistStarted { get { return (this.configurationSpace.builtInSelfTest & 0x40) == 0x40; } }

		#endregion Properties

		#region Methods

		/// <summary>
		/// Returns a slot number calculated from device and function.
		/// </summary>
		/// <param name="busDevice">The device as retrieved from the <see cref="BusDevice"/> property.</param>
		/// <param name="busFunction">The function as retrieved from the <see cref="BusFunction"/> property.</param>
		public static uint GetSlotNumber(uint busDevice, uint busFunction) {
			// The device number takes the low 5 bits and the function number sits above them. For
			// example, device 3 and function 2 give 3 | (2 << 5) = 0x43. The function is not
			// masked, so a value above 7 spills into higher bits.
			return (busDevice & PciDeviceData.DEVICE_MASK) | (busFunction << PciDeviceData.FUNCTION_SHIFT);
		}

		/// <summary>
		/// Scans every bus, device and function and returns one entry per function that answers.
		/// The driver argument is stored in each entry; the bus reads themselves go through the
		/// native call.
		/// </summary>
		internal static PciDeviceData[] FindPciDeviceData(KitharaDriver driver) {
			if (driver == null) {
				throw new ArgumentNullException("driver", "You must provide a KitharaDriver instance when calling this method.");
			}

			var result = new System.Collections.Generic.List<PciDeviceData>();

			// The loop bounds cover the full PCI address range: 256 buses, 32 devices per bus and
			// 8 functions per device.
			for (uint bus = 0; bus < 0x100; bus++) {
				for (uint device = 0; device < 0x20; device++) {
					for (uint function = 0; function < 0x8; function++) {
						// A fresh structure for each probe keeps data from an earlier function out
						// of an entry when a read fails partway.
						ConfigurationSpace configurationSpace = new ConfigurationSpace();
						ErrorCode res = NativeMethods.KS_getBusData(ref configurationSpace, bus, PciDeviceData.GetSlotNumber(device, function), PciDeviceData.PCI_BUS_TYPE);

						if (res == ErrorCode.Ok) {
							// Only function 0 carries a meaningful multifunction bit. If it is
							// clear, functions 1 to 7 of this device are not probed.
							bool noMoreFunctionsInBus = function == 0 && (configurationSpace.headerType & PciDeviceData.MULTIFUNCTION) == 0;
							result.Add(new PciDeviceData(driver, bus, device, function, configurationSpace));
							// The entry just added holds this structure. It is replaced here so
							// that later reads do not write into the same instance.
							configurationSpace = new ConfigurationSpace();

							if (noMoreFunctionsInBus)
								break;
						} else {
							KitharaException exception = new KitharaException(res, "KS_getBusData");
							switch (exception.Code) {
								// A missing bus ends the scan of that bus. Setting function to 8
								// and device to 32 makes both inner loops exit, and the outer loop
								// moves on to the next bus.
								case ErrorCode.BusNotFound:
									function = 0x8;
									device = DEVICE_MASK + 1;
									break;
								// An I/O failure is only logged. The scan continues with the next
								// function, so one faulty device does not stop the enumeration.
								case ErrorCode.DeviceIoFailed:
									Log.Complain("Failure while enumerating bus {0}, device {1}, function {2}: {3}", bus, device, function, exception.FullMessage());
									break;
								// A bad slot at function 0 means the device is absent, so its
								// other functions are skipped. At a higher function, only that
								// function is skipped.
								case ErrorCode.BadSlotNumber:
									if (function == 0)
										function = 0x8;
									break;
								// Any other error code stops the whole enumeration, and devices
								// found so far are discarded.
								default:
									throw exception;
							}
						}
					}
				}
			}

			return result.ToArray();
		}

		/// <summary>
		/// Returns a device register with one byte length at the given offset.
		/// </summary>
		/// <param name="offset">The offset to the wanted register in the configuration space.</param>
		public byte GetRegisterByte(byte offset) {
			if (offset < PciDeviceData.MIN_REGISTER_OFFSET || offset > PciDeviceData.MAX_REGISTER_OFFSET)
				throw new ArgumentOutOfRangeException("offset", offset, String.Format(CultureInfo.InvariantCulture, "Offset value must be between 0x{0:x2} and 0x{1:x2}", PciDeviceData.MIN_REGISTER_OFFSET, PciDeviceData.MAX_REGISTER_OFFSET));

			// The registers array starts at configuration offset 0x10, so offset 0x10 maps to
			// index 0 and 0xFF maps to index 239. This reads the cached copy, not the device; call
			// ReadConfigurationSpace first for live values.
			return this.configurationSpace.registers[offset - PciDeviceData.MIN_REGISTER_OFFSET];
		}

		/// <summary>
		/// Returns a device register with two byte length at the given offset.
		/// </summary>
		/// <param name="offset">The offset to the wanted register in the configuration space.</param>
		public ushort GetRegisterUShort(byte offset) {
			// The upper bound is lowered by one so that the second byte still falls inside the
			// array. The highest allowed offset is 0xFE.
			if (offset < PciDeviceData.MIN_REGISTER_OFFSET || offset > PciDeviceData.MAX_REGISTER_OFFSET - 1)
				throw new ArgumentOutOfRangeException("offset", offset, String.Format(CultureInfo.InvariantCulture, "Offset value must be between 0x{0:x2} and 0x{1:x2}", PciDeviceData.MIN_REGISTER_OFFSET, MAX_REGISTER_OFFSET - 1));

			byte lowByte = this.configurationSpace.registers[offset - PciDeviceData.MIN_REGISTER_OFFSET];
			byte highByte = this.configurationSpace.registers[offset + 1 - PciDeviceData.MIN_REGISTER_OFFSET];

			// Bytes are combined little-endian, low byte first. For example, bytes 0x34 and 0x12
			// give 0x1234.
			return (ushort)(lowByte | (highByte << 8));
		}

		/// <summary>
		/// Returns a device register with four byte length at the given offset.
		/// </summary>
		/// <param name="offset">The offset to the wanted register in the configuration space.</param>
		public uint GetRegisterUInt(byte offset) {
			// The highest allowed offset is 0xFC, so that all four bytes fall within 0xFF.
			if (offset < PciDeviceData.MIN_REGISTER_OFFSET || offset > PciDeviceData.MAX_REGISTER_OFFSET - 3)
				throw new ArgumentOutOfRangeException("offset", offset, String.Format(CultureInfo.InvariantCulture, "Offset value must be between 0x{0:x2} and 0x{1:x2}", PciDeviceData.MIN_REGISTER_OFFSET, PciDeviceData.MAX_REGISTER_OFFSET - 3));

			uint lowByte1 = this.configurationSpace.registers[offset + 0 - PciDeviceData.MIN_REGISTER_OFFSET];
			uint lowByte2 = (uint)this.configurationSpace.registers[offset + 1 - PciDeviceData.MIN_REGISTER_OFFSET] << 8;
			uint lowByte3 = (uint)this.configurationSpace.registers[offset + 2 - PciDeviceData.MIN_REGISTER_OFFSET] << 16;
			uint lowByte4 = (uint)this.configurationSpace.registers[offset + 3 - PciDeviceData.MIN_REGISTER_OFFSET] << 24;

			// Little-endian: the byte at the lowest offset ends up in bits 0 to 7.
			return lowByte1 | lowByte2 | lowByte3 | lowByte4;
		}

		/// <summary>
		/// Returns a device register with eight byte length at the given offset.
		/// </summary>
		/// <param name="offset">The offset to the wanted register in the configuration space.</param>
		public ulong GetRegisterULong(byte offset) {
			// The highest allowed offset is 0xF8, so that all eight bytes fall within 0xFF.
			if (offset < PciDeviceData.MIN_REGISTER_OFFSET || offset > PciDeviceData.MAX_REGISTER_OFFSET - 7)
				throw new ArgumentOutOfRangeException("offset", offset, String.Format(CultureInfo.InvariantCulture, "Offset value must be between 0x{0:x2} and 0x{1:x2}", PciDeviceData.MIN_REGISTER_OFFSET, PciDeviceData.MAX_REGISTER_OFFSET - 7));

			ulong lowByte1 = this.configurationSpace.registers[offset + 0 - PciDeviceData.MIN_REGISTER_OFFSET];
			ulong lowByte2 = (ulong)this.configurationSpace.registers[offset + 1 - PciDeviceData.MIN_REGISTER_OFFSET] << 8;
			ulong lowByte3 = (ulong)this.configurationSpace.registers[offset + 2 - PciDeviceData.MIN_REGISTER_OFFSET] << 16;
			ulong lowByte4 = (ulong)this.configurationSpace.registers[offset + 3 - PciDeviceData.MIN_REGISTER_OFFSET] << 24;
			ulong highByte1 = (ulong)this.configurationSpace.registers[offset + 4 - PciDeviceData.MIN_REGISTER_OFFSET] << 32;
			ulong highByte2 = (ulong)this.configurationSpace.registers[offset + 5 - PciDeviceData.MIN_REGISTER_OFFSET] << 40;
			ulong highByte3 = (ulong)this.configurationSpace.registers[offset + 6 - PciDeviceData.MIN_REGISTER_OFFSET] << 48;
			ulong highByte4 = (ulong)this.configurationSpace.registers[offset + 7 - PciDeviceData.MIN_REGISTER_OFFSET] << 56;

			return lowByte1 | lowByte2 | lowByte3 | lowByte4 | highByte1 | highByte2 | highByte3 | highByte4;
		}

		/// <summary>
		/// Sets a device register with one byte length at the given offset.
		/// </summary>
		/// <param name="offset">The offset to the wanted register in the configuration space.</param>
		/// <param name="value">The value of the register to set.</param>
		/// <remarks>
		/// Use this method with caution. You should know what you do before using this method.
		/// </remarks>
		public void SetRegisterByte(byte offset, byte value) {
			if (offset < PciDeviceData.MIN_REGISTER_OFFSET || offset > PciDeviceData.MAX_REGISTER_OFFSET)
				throw new ArgumentOutOfRangeException("offset", offset, String.Format(CultureInfo.InvariantCulture, "Offset value must be between 0x{0:x2} and 0x{1:x2}", PciDeviceData.MIN_REGISTER_OFFSET, PciDeviceData.MAX_REGISTER_OFFSET));

			// Only the cached copy changes. The device is updated when WriteConfigurationSpace is
			// called.
			this.configurationSpace.registers[offset - PciDeviceData.MIN_REGISTER_OFFSET] = value;
		}

		/// <summary>
		/// Sets a device register with two byte length at the given offset.
		/// </summary>
		/// <param name="offset">The offset to the wanted register in the configuration space.</param>
		/// <param name="value">The value of the register to set.</param>
		/// <remarks>
		/// Use this method with caution. You should know what you do before using this method.
		/// </remarks>
		public void SetRegisterUShort(byte offset, ushort value) {
			if (offset < PciDeviceData.MIN_REGISTER_OFFSET || offset > PciDeviceData.MAX_REGISTER_OFFSET - 1)
				throw new ArgumentOutOfRangeException("offset", offset, String.Format(CultureInfo.InvariantCulture, "Offset value must be between 0x{0:x2} and 0x{1:x2}", PciDeviceData.MIN_REGISTER_OFFSET, PciDeviceData.MAX_REGISTER_OFFSET - 1));

			// Written little-endian, the low byte at the given offset. For example, 0x1234 stores
			// 0x34 and then 0x12.
			this.configurationSpace.registers[offset - PciDeviceData.MIN_REGISTER_OFFSET] = (byte)(value & 0xFF);
			this.configurationSpace.registers[offset + 1 - PciDeviceData.MIN_REGISTER_OFFSET] = (byte)((value & 0xFF00) >> 8);
		}

		/// <summary>
		/// Sets a device register at the given offset.
		/// </summary>
		/// <param name="offset">The offset to the wanted register in the configuration space.</param>
		/// <param name="value">The value of the register to set.</param>
		/// <remarks>
		/// Use this method with caution. You should know what you do before using this method.
		/// </remarks>
		public void SetRegisterUInt(byte offset, uint value) {
			if (offset < PciDeviceData.MIN_REGISTER_OFFSET || offset > PciDeviceData.MAX_REGISTER_OFFSET - 3)
				throw new ArgumentOutOfRangeException("offset", offset, String.Format(CultureInfo.InvariantCulture, "Offset value must be between 0x{0:x2} and 0x{1:x2}", PciDeviceData.MIN_REGISTER_OFFSET, PciDeviceData.MAX_REGISTER_OFFSET - 3));

			// The byte order is the mirror of GetRegisterUInt, so reading back at the same offset
			// returns the same value.
			this.configurationSpace.registers[offset + 0 - PciDeviceData.MIN_REGISTER_OFFSET] = (byte)(value & 0xFF);
			this.configurationSpace.registers[offset + 1 - PciDeviceData.MIN_REGISTER_OFFSET] = (byte)((value & 0xFF00) >> 8);
			this.configurationSpace.registers[offset + 2 - PciDeviceData.MIN_REGISTER_OFFSET] = (byte)((value & 0xFF0000) >> 16);
			this.configurationSpace.registers[offset + 3 - PciDeviceData.MIN_REGISTER_OFFSET] = (byte)((value & 0xFF000000) >> 24);
		}

		/// <summary>
		/// Sets a device register with eight bytes length at the given offset.
		/// </summary>
		/// <param name="offset">The offset to the wanted register in the configuration space.</param>
		/// <param name="value">The value of the register to set.</param>
		/// <remarks>
		/// Use this method with caution. You should know what you do before using this method.
		/// </remarks>
		public void SetRegisterULong(byte offset, ulong value) {
			if (offset < PciDeviceData.MIN_REGISTER_OFFSET || offset > PciDeviceData.MAX_REGISTER_OFFSET - 7)
				throw new ArgumentOutOfRangeException("offset", offset, String.Format(CultureInfo.InvariantCulture, "Offset value must be between 0x{0:x2} and 0x{1:x2}", PciDeviceData.MIN_REGISTER_OFFSET, PciDeviceData.MAX_REGISTER_OFFSET - 7));
			// Each byte is masked and shifted down from its position. For example, bits 32 to 39
			// are written to offset + 4.
			this.configurationSpace.registers[offset + 0 - PciDeviceData.MIN_REGISTER_OFFSET] = (byte)(value & 0xFF);
			this.configurationSpace.registers[offset + 1 - PciDeviceData.MIN_REGISTER_OFFSET] = (byte)((value & 0xFF00) >> 8);
			this.configurationSpace.registers[offset + 2 - PciDeviceData.MIN_REGISTER_OFFSET] = (byte)((value & 0xFF0000) >> 16);
			this.configurationSpace.registers[offset + 3 - PciDeviceData.MIN_REGISTER_OFFSET] = (byte)((value & 0xFF000000) >> 24);
			this.configurationSpace.registers[offset + 4 - PciDeviceData.MIN_REGISTER_OFFSET] = (byte)((value & 0xFF00000000) >> 32);
			this.configurationSpace.registers[offset + 5 - PciDeviceData.MIN_REGISTER_OFFSET] = (byte)((value & 0xFF0000000000) >> 40);
			this.configurationSpace.registers[offset + 6 - PciDeviceData.MIN_REGISTER_OFFSET] = (byte)((value & 0xFF000000000000) >> 48);
			this.configurationSpace.registers[offset + 7 - PciDeviceData.MIN_REGISTER_OFFSET] = (byte)((value & 0xFF00000000000000) >> 56);
		}

		/// <summary>
		/// Reads the configuration space and adopts it in this class' properties.
		/// </summary>
		public void ReadConfigurationSpace() {
			// Reads into the current copy in place. The original copy is not refreshed, so a later
			// restore still returns to the values found during enumeration.
			ErrorCode result = NativeMethods.KS_getBusData(ref this.configurationSpace, this.bus, PciDeviceData.GetSlotNumber(this.busDevice, this.busFunction), PciDeviceData.PCI_BUS_TYPE);

			// On failure the native call may already have filled part of the structure, so the
			// cached values can be partly updated when this exception is thrown.
			if (result != ErrorCode.Ok) {
				throw new KitharaException(result, "KS_getBusData");
			}
		}

		/// <summary>
		/// Writes the original configuration space to the device and updates the internal copy.
		/// </summary>
		public void WriteOriginalConfigurationSpace() {
			// The current copy is replaced first so that the following write sends the original
			// values, and the cache then matches what was written.
			this.configurationSpace = this.originalConfigurationSpace;
			this.configurationSpace.registers = (byte[])this.originalConfigurationSpace.registers.Clone();
			this.WriteConfigurationSpace();
		}

		/// <summary>
		/// Writes the current configuration space to the device.
		/// </summary>
		public void WriteConfigurationSpace() {
			// Sends the whole cached structure, header included, so edits made through Command and
			// SetRegister* all reach the device in a single write.
			ErrorCode result = NativeMethods.KS_setBusData(ref this.configurationSpace, this.bus, PciDeviceData.GetSlotNumber(this.busDevice, this.busFunction), PciDeviceData.PCI_BUS_TYPE);

			if (result != ErrorCode.Ok)
				throw new KitharaException(result, "KS_setBusData");
		}

		/// <summary>
		/// Prints the current header and the first 24 register bytes (0x10 to 0x27). Beneath each
		/// line whose values differ from the original copy, it prints the original values.
		/// </summary>
		private void DumpConfigSpaces() {
			Console.WriteLine("0x{0:x2}: {1:x4}  {2:x4}     {3} {4}", 0x00, this.configurationSpace.deviceId, this.configurationSpace.vendorId, "DeviceId", "VendorId");

			if (this.configurationSpace.deviceId != this.originalConfigurationSpace.deviceId ||
				this.configurationSpace.vendorId != this.originalConfigurationSpace.vendorId) {
				Console.WriteLine("      {0:x4}  {1:x4}     (original)", this.originalConfigurationSpace.deviceId, this.originalConfigurationSpace.vendorId);
			}

			Console.WriteLine("0x{0:x2}: {1:x4}  {2:x4}     {3} {4}", 0x04, this.configurationSpace.status, this.configurationSpace.command, "Status", "Comand");

			if (this.configurationSpace.status != this.originalConfigurationSpace.status ||
				this.configurationSpace.command != this.originalConfigurationSpace.command) {
				Console.WriteLine("      {0:x4}  {1:x4}     (original)", this.originalConfigurationSpace.status, this.originalConfigurationSpace.command);
			}

			Console.WriteLine("0x{0:x2}: {1:x2} {2:x2} {3:x2} {4:x2}    {5} {6} {7} {8}", 0x08, this.configurationSpace.baseClass, this.configurationSpace.subClass, this.configurationSpace.programmingInterface, this.configurationSpace.revisionID, "BaseClass", "Subclass", "ProgIF", "RevisionId");

			if (this.configurationSpace.baseClass != this.originalConfigurationSpace.baseClass ||
				this.configurationSpace.subClass != this.originalConfigurationSpace.subClass ||
				this.configurationSpace.programmingInterface != this.originalConfigurationSpace.programmingInterface ||
				this.configurationSpace.revisionID != this.originalConfigurationSpace.revisionID) {
				Console.WriteLine("      {0:x2} {1:x2} {2:x2} {3:x2}    (original)", this.originalConfigurationSpace.baseClass, this.originalConfigurationSpace.subClass, this.originalConfigurationSpace.programmingInterface, this.originalConfigurationSpace.revisionID);
			}

			Console.WriteLine("0x{0:x2}: {1:x2} {2:x2} {3:x2} {4:x2}    {5} {6} {7} {8}", 0x0C, this.configurationSpace.builtInSelfTest, this.configurationSpace.headerType, this.configurationSpace.latencyTimer, this.configurationSpace.cacheLineSize, "BIST", "HeaderType", "LatencyTimer", "CacheLineSize");

			if (this.configurationSpace.builtInSelfTest != this.originalConfigurationSpace.builtInSelfTest ||
				this.configurationSpace.headerType != this.originalConfigurationSpace.headerType ||
				this.configurationSpace.latencyTimer != this.originalConfigurationSpace.latencyTimer ||
				this.configurationSpace.cacheLineSize != this.originalConfigurationSpace.cacheLineSize) {
				Console.WriteLine("      {0:x2} {1:x2} {2:x2} {3:x2}    (original)", this.originalConfigurationSpace.builtInSelfTest, this.originalConfigurationSpace.headerType, this.originalConfigurationSpace.latencyTimer, this.originalConfigurationSpace.cacheLineSize);
			}

			// Each row shows four bytes in ascending order, without reordering them for
			// endianness.
			for (int i = 0; i < 24; i += 4) {
				Console.WriteLine("0x{0:x2}: {1:x2}{2:x2}{3:x2}{4:x2}       {5}", 0x10 + i, this.configurationSpace.registers[i], this.configurationSpace.registers[i + 1], this.configurationSpace.registers[i + 2], this.configurationSpace.registers[i + 3], "register");

				if (this.configurationSpace.registers[i] != this.originalConfigurationSpace.registers[i] ||
					this.configurationSpace.registers[i + 1] != this.originalConfigurationSpace.registers[i + 1] ||
					this.configurationSpace.registers[i + 2] != this.originalConfigurationSpace.registers[i + 2] ||
					this.configurationSpace.registers[i + 3] != this.originalConfigurationSpace.registers[i + 3]) {
					Console.WriteLine("      {0:x2}{1:x2}{2:x2}{3:x2}       (original)",
						this.originalConfigurationSpace.registers[i],
						this.originalConfigurationSpace.registers[i + 1],
						this.originalConfigurationSpace.registers[i + 2],
						this.originalConfigurationSpace.registers[i + 3]
					);
				}
			}

			Console.Out.Flush();
		}

		#endregion Methods

		#region Reflected SDK Structures
		#region Members
		/// <summary>
		/// Sequential layout follows the PCI header order so the structure can be passed by
		/// reference to the bus data calls: offset 0x00 holds the IDs, 0x04 command and status,
		/// 0x08 revision and class, 0x0C cache line size through BIST.
		/// </summary>
		[StructLayout(LayoutKind.Sequential)]
		internal struct ConfigurationSpace {
			public ushort vendorId;
			public ushort deviceId;

			public ushort command;
			public ushort status;

			public byte revisionID;
			public byte programmingInterface;
			public byte subClass;
			public byte baseClass;

			public byte cacheLineSize;
			public byte latencyTimer;

			public byte headerType;
			public byte builtInSelfTest;

			/// <summary>
			/// 256 minus the 16 header bytes gives 240 bytes. Together with the header this makes
			/// the 256-byte configuration space, and it is why offsets 0x10 to 0xFF are valid.
			/// </summary>
			[MarshalAs(UnmanagedType.ByValArray, SizeConst = 256 - 16)]
			public byte[] registers;
		}
		#endregion Members
		#endregion Reflected SDK Structures

		#region Nested Types

		#region PciDeviceData Types
		/// <summary>
		/// Defines various possible values for the number given in <see cref="P:PciDeviceData.BaseClass"/>.
		/// </summary>
		public enum BaseClassType : byte {
			/// <summary>
			/// Specifies a device before the PCI standard was introduced.
			/// </summary>
			DEVICE_BEFORE_STANDARD = 0x00,

			/// <summary>
			/// Specifies a mass storage controller device.
			/// </summary>
			MASS_STORAGE_CONTROLLER = 0x01,

			/// <summary>
			/// Specifies a network controller device.
			/// </summary>
			NETWORK_CONTROLLER = 0x02,

			/// <summary>
			/// Specifies a display controller device.
			/// </summary>
			DISPLAY_CONTROLLER = 0x03,

			/// <summary>
			/// Specifies a multimedia device.
			/// </summary>
			MULTIMEDIA_DEVICE = 0x04,

			/// <summary>
			/// Specifies a memory controller device.
			/// </summary>
			MEMORY_CONTROLLER = 0x05,

			/// <summary>
			/// Specifies a bridge device.
			/// </summary>
			BRIDGE_DEVICE = 0x06,

			/// <summary>
			/// Specifies a communication controller device.
			/// </summary>
			COMMUNICATION_CONTROLLER = 0x07,

			/// <summary>
			/// Specifies a system peripheral device.
			/// </summary>
			SYSTEM_PERIPHERAL = 0x08,

			/// <summary>
			/// Specifies an input device.
			/// </summary>
			INPUT_DEVICE = 0x09,

			/// <summary>
			/// Specifies a docking station
			/// </summary>
			DOCKING_STATION = 0x0A,

			/// <summary>
			/// Specifies a processor.
			/// </summary>
			PROCESSOR = 0x0B,

			/// <summary>
			/// Specifies a serial bus controller device.
			/// </summary>
			SERIAL_BUS_CONTROLLER = 0x0C,

			/// <summary>
			/// Specifies a wireless controller device.
			/// </summary>
			WIRELESS_CONTROLLER = 0x0D,

			/// <summary>
			/// Specifies an I/O controller device.
			/// </summary>
			IO_CONTROLLER = 0x0E,

			/// <summary>
			/// Specifies a satellite communication controller device.
			/// </summary>
			SATELLITE_COMMUNICATION_CONTROLLER = 0x0F,

			/// <summary>
			/// Specifies an encryption/decryption controller device.
			/// </summary>
			ENCRYPTION_DECRYPTION_CONTROLLER = 0x10,

			/// <summary>
			/// Specifies a data acqusition controller device.
			/// </summary>
			DATA_ACQUISITION_CONTROLLER = 0x11,

			/// <summary>
			/// Specifies an unknown device type.
			/// </summary>
			OTHER = 0xFF
		}
		/// <summary>
		/// Defines various bits seen in the Kithara device's BIST register.
		/// </summary>
		[Flags]
		public enum BistBits : byte {
			/// <summary>
			/// Specifies bit 0 of the BIST completion code.
			/// </summary>
			COMPLETION_CODE_BIT0 = 0x01,

			/// <summary>
			/// Specifies bit 1 of the BIST completion code.
			/// </summary>
			COMPLETION_CODE_BIT1 = 0x02,

			/// <summary>
			/// Specifies bit 2 of the BIST completion code.
			/// </summary>
			COMPLETION_CODE_BIT2 = 0x04,

			/// <summary>
			/// Specifies bit 3 of the BIST completion code.
			/// </summary>
			COMPLETION_CODE_BIT3 = 0x08,

			/// <summary>
			/// Specifies reserved bit 0 in the BIST register.
			/// </summary>
			RESERVED_BIT0 = 0x10,

			/// <summary>
			/// Specifies reserved bit 1 in the BIST register.
			/// </summary>
			RESERVED_BIT1 = 0x20,

			/// <summary>
			/// If set, BIST has been started on the device.
			/// </summary>
			START_BIST = 0x40,

			/// <summary>
			/// If set, the device is capable of doing BIST.
			/// </summary>
			BIST_CAPABLE = 0x80
		}

		/// <summary>
		/// Defines various class codes of known PCI device types and subtypes.
		/// </summary>
		public enum ClassCodeType : uint {
			/// <summary>
			/// Non-VGA compatible device.
			/// </summary>
			NON_VGA_COMPATIBLE_DEVICE = 0x000000,

			/// <summary>
			/// VGA compatible device.
			/// </summary>
			VGA_COMPATIBLE_DEVICE = 0x000100,

			SCSI_BUS_CONTROLLER = 0x010000,
			IDE_CONTROLLER = 0x0101FF,
			FLOPPY_DISK_CONTROLLER = 0x010200,
			IPI_BUS_CONTROLLER = 0x010300,
			RAID_CONTROLLER = 0x010400,
			OTHER_MASS_STORAGE_CONTROLLER = 0x018000,

			ETHERNET_CONTROLLER = 0x020000,
			TOKEN_RING_CONTROLLER = 0x020100,
			FDDI_CONTROLLER = 0x020200,
			ATM_CONTROLLER = 0x020300,
			ISDN_CONTROLLER = 0x020400,
			OTHER_NETWORK_CONTROLLER = 0x028000,

			VGA_COMPATIBLE_CONTROLLER = 0x030000,
			_8514_COMPATIBLE_CONTROLLER = 0x030001,
			XGA_CONTROLLER = 0x030100,
			_3D_CONTROLLER = 0x030200,
			OTHER_DISPLAY_CONTROLLER = 0x038000,

			VIDEO_DEVICE = 0x040000,
			AUDIO_DEVICE = 0x040100,
			COMPUTER_TELEPHONY_DEVICE = 0x040200,
			OTHER_MULTIMEDIA_DEVICE = 0x048000,

			RAM = 0x050000,
			FLASH = 0x050100,
			OTHER_MEMORY_CONTROLLER = 0x058000,

			HOST_BRIDGE = 0x060000,
			ISA_BRIDGE = 0x060100,
			EISA_BRIDGE = 0x060200,
			MCA_BRIDGE = 0x060300,
			PCI_TO_PCI_BRIDGE = 0x060400,
			SUBTRACTIVE_DECODE_PCI_TO_PCI_BRIDGE = 0x060401,
			PCMCIA_BRIDGE = 0x060500,
			NUBUS_BRIDGE = 0x060600,
			CARDBUS_BRIDGE = 0x060700,
			RACEWAY_BRIDGE = 0x0608FF,
			OTHER_BRIDGE_DEVICE = 0x068000,

			GENERIC_XT_COMPATIBLE_SERIAL_CONTROLLER = 0x070000,
			_16450_COMPATIBLE_SERIAL_CONTROLLER = 0x070001,
			_16550_COMPATIBLE_SERIAL_CONTROLLER = 0x070002,
			_16650_COMPATIBLE_SERIAL_CONTROLLER = 0x070003,
			_16750_COMPATIBLE_SERIAL_CONTROLLER = 0x070004,
			_16850_COMPATIBLE_SERIAL_CONTROLLER = 0x070005,
			_16950_COMPATIBLE_SERIAL_CONTROLLER = 0x070006,
			PARALLEL_PORT = 0x070100,
			BI_DIRECTIONAL_PARALLEL_PORT = 0x070101,
			ECP_1X_COMPLIANT_PARALLEL_PORT = 0x070102,
			IEEE1284_CONTROLLER = 0x070103,
			IEEE1284_TARGET_DEVICE = 0x0701FE,
			MULTIPORT_SERIAL_CONTROLLER = 0x070200,
			GENERIC_MODEM = 0x070300,
			HAYES_COMPATIBLE_MODEM_16450_COMPATIBLE = 0x070301,
			HAYES_COMPATIBLE_MODEM_16550_COMPATIBLE = 0x070302,
			HAYES_COMPATIBLE_MODEM_16650_COMPATIBLE = 0x070303,
			HAYES_COMPATIBLE_MODEM_16750_COMPATIBLE = 0x070304,
			OTHER_COMMUNICATIONS_DEVICE = 0x078000,

			GENERIC_8259_PIC = 0x080000,
			ISA_PIC = 0x080001,
			EISA_PIC = 0x080002,
			IO_APIC_INTERRUPT_CONTROLLER = 0x080010,
			IOX_APIC_INTERRUPT_CONTROLLER = 0x080020,
			GENERIC_8237_DMA_CONTROLLER = 0x080100,
			ISA_DMA_CONTROLLER = 0x080101,
			EISA_DMA_CONTROLLER = 0x080102,
			GENERIC_8254_SYSTEM_TIMER = 0x080200,
			ISA_SYSTEM_TIMER = 0x080201,
			EISA_SYSTEM_TIMERS_TWO_TIMERS = 0x080202,
			GENERIC_RTC_CONTROLLER = 0x080300,
			ISA_RTC_CONTROLLER = 0x080301,
			GENERIC_PCI_HOT_PLUG_CONTROLLER = 0x080400,
			OTHER_SYSTEM_PERIPHERAL = 0x088000,

			KEYBOARD_CONTROLLER = 0x090000,
			DIGITIZER = 0x090100,
			MOUSE_CONTROLLER = 0x090200,
			SCANNER_CONTROLLER = 0x090300,
			GAMEPORT_CONTROLLER_GENERIC = 0x090400,
			GAMEPORT_CONTROLLER = 0x090410,
			OTHER_INPUT_CONTROLLER = 0x098000,

			GENERIC_DOCKING_STATION = 0x0A0000,
			OTHER_DOCKING_STATION = 0x0A8000,

			PROCESSOR_386 = 0x0B0000,
			PROCESSOR_486 = 0x0B0100,
			PENTIUM = 0x0B0200,
			ALPHA = 0x0B1000,
			POWERPC = 0x0B2000,
			MIPS = 0x0B3000,
			CO_PROCESSOR = 0x0B4000,

			IEEE_1394_FIREWIRE = 0x0C0000,
			IEEE_1394_OPENHCI = 0x0C0010,
			ACCESS_BUS = 0x0C0100,
			SSA = 0x0C0200,
			USB_UNIVERSAL = 0x0C0300,
			USB_OPEN_HOST = 0x0C0310,
			USB_NO_INTERFACE = 0x0C0380,
			USB_DEVICE = 0x0C03FE,
			FIBRE_CHANNEL = 0x0C0400,
			SMBUS = 0x0C0500,

			IRDA_CONTROLLER = 0x0D0000,
			CONSUMER_IR_CONTROLLER = 0x0D0100,
			RF_CONTROLLER = 0x0D1000,
			WIRELESS_CONTROLLER = 0x0D8000,

			I2O = 0x0E00FF,
			MESSAGE_FIFO = 0x0E0000,

			TV = 0x0F0100,
			AUDIO = 0x0F0200,
			VOICE = 0x0F0300,
			DATA = 0x0F0400,

			NETWORK_COMPUTING_EN_DECRYPTION = 0x100000,
			ENTERTAINMENT_EN_DECRYPTION = 0x101000,
			OTHER_EN_DECRYPTION = 0x108000,

			DPI_MODULES = 0x110000,
			OTHER_DATA_ACQUISITION_CONTROLLER = 0x118000
		}

		/// <summary>
		/// Defines various bits seen in the Kithara device's PCI command register.
		/// </summary>
		[Flags]
		public enum Commands : ushort {
			/// <summary>
			/// If set, the device is allowed to be the target of I/O Space accesses.
			/// </summary>
			ENABLE_IO_SPACE = 0x0001,

			/// <summary>
			/// If set, the device is allowed to be the target of memory space accesses.
			/// </summary>
			ENABLE_MEMORY_SPACE = 0x0002,

			/// <summary>
			/// If set, the device is allowed to bus master.
			/// </summary>
			ENABLE_BUS_MASTER = 0x0004,

			/// <summary>
			/// If set, the device is allowed to monitor Special Cycle operations.
			/// </summary>
			ENABLE_SPECIAL_CYCLES = 0x0008,

			/// <summary>
			/// If set, the device is allowed to generate the Memory Write and Invalidate command.
			/// </summary>
			ENABLE_MEMORY_WRITE_AND_INVALIDATE = 0x0010,

			/// <summary>
			/// If set, VGA devices track all color palette write operations.
			/// </summary>
			ENABLE_VGA_PALETTE_SNOOP = 0x0020,

			/// <summary>
			/// If set, the device will take its normal action when a parity error is detected.
			/// </summary>
			ENABLE_PARITY_ERROR_RESPONSE = 0x0040,

			/// <summary>
			/// If set, the device does address/data stepping.
			/// </summary>
			ENABLE_STEPPING_CONTROL = 0x0080,

			/// <summary>
			/// (Function 0 of device 0 only) If set, the device is allowed to pass hardware detected addess parity errors to PSERR.
			/// </summary>
			ENABLE_SYSTEM_ERROR = 0x0100,

			/// <summary>
			/// If set, the device is allowed to generate fast back-to-back transactions to different agents.
			/// </summary>
			ENABLE_FAST_BACK_TO_BACK = 0x0200,

			/// <summary>
			/// On PCI-X devices this disables INTx message generation. Nothing to do with rupt (hardware interrupts). Independent of the state of the 'EnableInterrupts' property. 
			/// </summary>
			INTERRUPT_DISABLE = 0x0400
		}
		/// <summary>
		/// Defines various possible values for the number given in <see cref="P:PciDeviceData.DevSelTiming"/>.
		/// </summary>
		public enum DevSelSpeed : ushort {
			/// <summary>
			/// Fast DEVSEL timing.
			/// </summary>
			FAST = 0x0000,

			/// <summary>
			/// Medium DEVSEL timing.
			/// </summary>
			MEDIUM = 0x0100,

			/// <summary>
			/// Slow DEVSEL timing.
			/// </summary>
			SLOW = 0x0200
		}
		/// <summary>
		/// Defines the header types of a PCI configuration space.
		/// </summary>
		public enum HeaderType : byte {
			/// <summary>
			/// Specifies a device with a standard PCI configuration space.
			/// </summary>
			DEVICE = 0,

			/// <summary>
			/// Specifies a PCI bridge with the standard PCI-to-PCI bridge configuration space.
			/// </summary>
			BRIDGE = 1,

			/// <summary>
			/// Specifies a PCI-CardBus bridge with the standard PCI-to-CardBus bridge configuration space.
			/// </summary>
			CARDBUS_BRIDGE = 2
		}

		/// <summary>
		/// Defines various bits seen in the Kithara device's PCI status register.
		/// </summary>
		[Flags]
		public enum States : ushort {
			CAPABILITY_LIST = 0x0010,

			/// <summary>
			/// If set, the device is capable of running at 66 MHz.
			/// </summary>
			CAPABLE_66MHZ = 0x0020,

			/// <summary>
			/// Reserved.
			/// </summary>
			RESERVED = 0x0040,

			/// <summary>
			/// If set, the device is capable of accepting fast back-to-back transactions that are not from the same agent.
			/// </summary>
			FAST_BACK_TO_BACK_CAPABLE = 0x0080,

			/// <summary>
			/// This bit is set by a master device if its Parity Error Response bit (Command register) is set or the addressed target's Parity Error Response bit is set and a parity error is detected on the PCI bus.
			/// </summary>
			MASTER_DATA_PARITY_ERROR = 0x0100,

			/// <summary>
			/// One of two bits that encode the timing of DEVSEL.
			/// </summary>
			DEVSEL_TIMING_BIT0 = 0x0200,

			/// <summary>
			/// One of two bits that encode the timing of DEVSEL.
			/// </summary>
			DEVSEL_TIMING_BIT1 = 0x0400,

			/// <summary>
			/// This bit is set whenever the device terminates a transaction with Target-Abort.
			/// </summary>
			SIGNALED_TARGET_ABORT = 0x0800,

			/// <summary>
			/// This bit must be set by a master device whenever the transaction is terminated with Target-Abort.
			/// </summary>
			RECEIVED_TARGET_ABORT = 0x1000,

			/// <summary>
			/// This bit must be set by a master device whenever its transaction is terminated with Master-Abort.
			/// </summary>
			RECEIVED_MASTER_ABORT = 0x2000,

			/// <summary>
			/// This bit must be set by a device whenever it asserts SERR#.
			/// </summary>
			SIGNALED_SYSTEM_ERROR = 0x4000,

			/// <summary>
			/// This bit must be set by the device whenever it receives a Parity Error, even if parity error handling is disabled (as controlled by bit 6 in the Command register).
			/// </summary>
			DETECTED_PARITY_ERROR = 0x8000
		}
		#endregion PciDeviceData Types

		#endregion Nested Types
	}
}
