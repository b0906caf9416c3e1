using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Melbenex.Tam.Firmware;
using Melbenex.TriaLink;
using Melbenex.TriaLink.Groups;
using Melbenex.Firmware;

namespace Melbenex.Tam.Periphery {

	/// <summary>
	/// Represents a list of addressable peripheral devices the periphery layout of.
	/// </summary>
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public abstract partial class PeripheryLayout : IEnumerable<PeripheryDevice> {

		/// <summary>
		/// Populates the current instance.
		/// </summary>
		protected abstract void Populate();

		/// <summary>
		/// Implementations may return 0 when the ROM layout cannot be determined (see FlashMapId).
		/// </summary>
		internal abstract uint ReadPeripheryLayoutId();

		internal abstract void AddMonitorControllerDevices();

		internal int Index => _station.Index;

		internal TriaLinkStation Station => _station;

		internal IEnumerable<IUpdatablePeripheryDevice> UpdatableDevices =>
			_devices.Values.OfType<IUpdatablePeripheryDevice>();

		internal IPeripheryLayoutFlash Flash => _owner as IPeripheryLayoutFlash;

		/// <summary>
		/// Gets the SSA periphery registers of this periphery layout.
		/// </summary>
		[Browsable(false)]
		public PeripheryPersistence PersistentRegisters => _registers;

		/// <summary>
		/// Gets the owner of this layout.
		/// </summary>
		[Browsable(false)]
		public IPeripheryLayoutOwner Owner => _owner;

		/// <summary>
		/// Gets a pseudo device of identification <see cref="PeripheryDeviceIdentification.None"/>.
		/// </summary>
		[Browsable(false)]
		public PeripheryDevice Null => _null;

		/// <summary>
		/// Gets the identifier of the ROM layout, or 0 if no ROM is accessible, has an unknown layout, or the layout cannot be determined.
		/// </summary>
		[Description("The identifier of the ROM layout, or 0 if no ROM is accessible, has an unknown layout, or the layout cannot be determined.")]
		[DisplayName("Flash map")]
		public uint FlashMapId => ReadPeripheryLayoutId();

		/// <summary>
		/// Adds a peripheral device.
		/// </summary>
		/// <remarks>
		/// The buses either don't provide pings or this method is invoked during system start
		/// up in which case the pinging is not possible because transactions may not be scheduled.
		/// </remarks>
		protected void Add(PeripheryDevice peripheryDevice) {
			// The key is the pair of identification and Index. Adding a second device with the
			// same pair throws, because Dictionary.Add rejects duplicate keys.
			_devices.Add(new KeyValuePair<PeripheryDeviceIdentification, int>(peripheryDevice.Identification, peripheryDevice.Index), peripheryDevice);
		}

		/// <summary>
		/// Adds a peripheral device if it is responsive.
		/// </summary>
		/// <remarks>
		/// The buses either don't provide pings or this method is invoked during system start
		/// up in which case the pinging is not possible because transactions may not be scheduled.
		/// </remarks>
		protected bool AddIfResponsive(PeripheryDevice peripheryDevice, uint pingAddress) {
			// The device is registered only if the station answers the ping. Otherwise the layout
			// is left unchanged.
			if (_station.PingStation(pingAddress)) {
				Add(peripheryDevice);
				return true;
			}
			return false;
		}

		/// <summary>
		/// Adds a peripheral device if it is responsive.
		/// </summary>
		/// <remarks>
		/// The buses either don't provide pings or this method is invoked during system start
		/// up in which case the pinging is not possible because transactions may not be scheduled.
		/// </remarks>
		protected bool AddIfResponsive(PeripheryDevice peripheryDevice) {
			// Without an explicit ping address, the device's own SubAddress is pinged.
			return AddIfResponsive(peripheryDevice, peripheryDevice.SubAddress);
		}

		/// <summary>
		/// Populates the periphery device, iff the peripheral ID is non-zero.
		/// </summary>
		protected void PopulateIfNotZero() {
			// A station with a PeripheryDeviceId of zero is left unpopulated, with no devices
			// added.
			if (_station.PeripheryDeviceId != 0)
				Populate();
		}

		/// <summary>
		/// The order matters. The validation code selects the flash parameters, and those
		/// parameters are then needed to read the serial number and board revision.
		/// </summary>
		internal static FirmwareDownloader CreateFirmwareDownloader(IPeripheryLayoutFlash owner) {
			var validationCode = PeripheryLayoutFlashDefinition.ReadUInt32(owner);
			var parameters = FlashValidationParametersFactory.Create(validationCode, owner.Device);

			var serialNumber = owner.Layout.ReadSerialNumberFromFlash(parameters);
			// The hardware revision ID of the station serves as the fallback when the flash
			// parameters give no board revision offset.
			var boardId = owner.Layout.ReadProductRevisionFromFlash(owner.Station.HardwareRevisionId, parameters);
			var physicalLinkDevice = owner.PhysicalLinkDevice;
			return FirmwareDownloader.Create(validationCode, serialNumber, boardId, physicalLinkDevice.FirmwareId);
		}

		internal UniqueDeviceId ReadSerialNumberFromFlash(IFlashValidationParameters parameters) {
			return ReadSerialNumberFromFlash(this, parameters);
		}

		internal static UniqueDeviceId ReadSerialNumberFromFlash(PeripheryLayout layout, IFlashValidationParameters parameters) {
			if (layout == null)
				throw new ArgumentNullException(nameof(layout));
			// This requires a PhysicalLink device at index 0. If it is absent, GetDevice throws.
			var physicalLinkDevice = (PhysicalLinkDevice)layout.GetDevice(PeripheryDeviceIdentification.PhysicalLink);
			var valueSerial = physicalLinkDevice.SerialNumber.ReadValue();
			uint valueCalibration;
			// Without parameters or a serial number offset, the calibration part of the ID is 0.
			if (parameters?.TemSerialNumberOffsetFlash == null)
				valueCalibration = 0;
			else {
				var flash = layout.Station.BaseFirmware.GetRegisterGroup("mot0_flash");
				var offsetAddress = parameters.TemSerialNumberOffsetFlash.Value;
				// Only bits 8..23 of the offset are written, as a high byte and a low byte. Bits
				// 0..7 are dropped, so offsets are effectively aligned to 256 bytes. For example,
				// 0x012345 writes 0x01 and 0x23.
				flash.GetRegister("ADDRESS_hi").WriteValue((byte)(offsetAddress >> 16));
				flash.GetRegister("ADDRESS_lo").WriteValue((byte)(offsetAddress >> 8));
				var readCalibrationInstruction = parameters.FlashInstructions.ReadFourBytes;
				// The address registers must be written before COMMAND, because the command starts
				// the read at the latched address.
				flash.GetRegister("COMMAND").WriteValue(readCalibrationInstruction);
				// DATA is read only after the command has been issued, so it holds the four bytes
				// fetched from the offset.
				valueCalibration = flash.GetRegister("DATA").Read();
			}
			var uniqueDeviceId = UniqueDeviceId.Create(valueSerial, valueCalibration);
			return uniqueDeviceId;
		}

		internal ushort ReadProductRevisionFromFlash(ushort fallback, IFlashValidationParameters parameters) {
			// parameters must not be null here, unlike in ReadSerialNumberFromFlash.
			if (parameters.BoardRevisionOffsetFlash == null)
				return fallback;

			var flash = Station.BaseFirmware.GetRegisterGroup("mot0_flash");
			var offsetAddress = parameters.BoardRevisionOffsetFlash.Value;
			// This uses the same address split as for the serial number: bits 16..23 go to
			// ADDRESS_hi and bits 8..15 to ADDRESS_lo.
			flash.GetRegister("ADDRESS_hi").WriteValue((byte)(offsetAddress >> 16));
			flash.GetRegister("ADDRESS_lo").WriteValue((byte)(offsetAddress >> 8));
			var readCalibrationInstruction = parameters.FlashInstructions.ReadFourBytes;
			flash.GetRegister("COMMAND").WriteValue(readCalibrationInstruction);
			// Only the top byte of the four-byte word is kept as the revision. For example, DATA
			// 0x2A000000 yields 42.
			return (ushort)(flash.GetRegister("DATA").Read() >> 24);
		}

		internal uint GetPacketFeederCapacity() {
			// Each feed processor contributes 2^21 units, divided across the chips in the torus
			// direction, plus one. For example, 4 processors and 2 chips give 1 + (4<<21)/2 =
			// 4194305. The checked conversion throws if the result is negative. The shift itself
			// is unchecked, so a large processor count can overflow int.
			return checked((uint)(1 + (_station.GetFeedProcessors().Length << 21) / _station.ChipsCountInTorusDirection));
		}

		internal double ReadPllPhase() {
			return PhysicalLinkDevice.PllPhases.Ring1Seconds;
		}

		internal TamValue32 ReadPeripheryRegister(byte deviceAddress, uint address,
			bool throwOnReadTimeout, out bool success) {

			var value = Station.ReadPeripheryRegister(deviceAddress, address, throwOnReadTimeout, out success);
			return value;
		}

		internal TamValue32 ReadPeripheryRegister(PeripheryRegister peripheryRegister) {
			return ReadPeripheryRegister(peripheryRegister.Device, peripheryRegister.Address);
		}

		internal TamValue32 ReadPeripheryRegister(PeripheryDevice peripheryDevice, uint address) {
			// The assertion permits only offsets 0..3 relative to the device base. Larger offsets
			// are caught only in debug builds.
			Sensibility.Debug.Assert((address & ~3U) == 0U);
			// The absolute register address is the device SubAddress plus the offset.
			var value = Station.ReadPeripheryRegister(peripheryDevice.SubAddress + address);
			return value;
		}

		internal void WritePeripheryRegister(byte deviceAddress, uint address, TamValue32 value) {
			Station.WritePeripheryRegister(deviceAddress, address, value);
		}

		internal void WritePeripheryRegister(PeripheryRegister peripheryRegister, TamValue32 value) {
			WritePeripheryRegister(peripheryRegister.Device, peripheryRegister.Address, value);
		}

		internal void WritePeripheryRegister(PeripheryDevice peripheryDevice, uint address, TamValue32 value) {
			// The write path applies no offset assertion, unlike the read path.
			Station.WritePeripheryRegister(peripheryDevice.SubAddress + address, value);
		}

		/// <summary>
		/// Gets a value indicating whether a device with the specified identification and index is contained in this layout.
		/// </summary>
		/// <param name="identification">A peripheral device type identification.</param>
		/// <param name="index">The zero-based index of the device in question.</param>
		/// <returns><c>true</c>, indicating the specified device is contained, or <c>false</c>, indicating the specified device is not contained.</returns>
		public bool Contains(PeripheryDeviceIdentification identification, int index) {
			return _devices.ContainsKey(new KeyValuePair<PeripheryDeviceIdentification, int>(identification, index));
		}

		/// <summary>
		/// Gets a value indicating whether a device with the specified identification is associated with this layout.
		/// </summary>
		/// <param name="identification">A peripheral device type identification.</param>
		/// <returns><c>true</c>,
		/// indicating the specified device is contained, or <c>false</c>, indicating the specified device is not associated.</returns>
		public bool Contains(PeripheryDeviceIdentification identification) {
			// A lookup without an index means index 0.
			return Contains(identification, 0);
		}

		/// <summary>
		/// Gets the device with the specified identification and index.
		/// </summary>
		/// <param name="identification">A peripheral device type identification.</param>
		/// <param name="index">The zero-based index of the device in question.</param>
		/// <returns>The device corresponding to the specified identification and index.</returns>
		/// <exception cref="ArgumentOutOfRangeException"><paramref name="identification" /> with <paramref name="index"/> is not found.</exception>
		public PeripheryDevice GetDevice(PeripheryDeviceIdentification identification, int index) {
			// Although the documentation says ArgumentOutOfRangeException, an unknown key throws
			// the dictionary's KeyNotFoundException.
			return _devices[new KeyValuePair<PeripheryDeviceIdentification, int>(identification, index)];
		}

		/// <summary>
		/// Gets the device with the specified identification and index.
		/// </summary>
		/// <param name="identification">A peripheral device type identification.</param>
		/// <param name="index">The zero-based index of the device in question.</param>
		/// <returns>The device corresponding to the specified identification and index.</returns>
		/// <exception cref="ArgumentOutOfRangeException"><paramref name="identification" /> with <paramref name="index"/> is not found.</exception>
		public PeripheryDevice GetDevice(int identification, int index) {
			// The cast does not validate the integer. Undefined values simply fail the lookup.
			var peripheryDeviceIdentification = (PeripheryDeviceIdentification)identification;
			return GetDevice(peripheryDeviceIdentification, index);
		}

		/// <summary>
		/// Gets the device with the specified identification.
		/// </summary>
		/// <param name="identification">A peripheral device type identification.</param>
		/// <returns>The device corresponding to the specified identification.</returns>
		/// <exception cref="ArgumentOutOfRangeException"><paramref name="identification" /> is not found.</exception>
		public PeripheryDevice GetDevice(PeripheryDeviceIdentification identification) {
			return GetDevice(identification, 0);
		}

		/// <summary>
		/// Gets the device with the specified identification.
		/// </summary>
		/// <param name="identification">A peripheral device type identification.</param>
		/// <returns>The device corresponding to the specified identification.</returns>
		/// <exception cref="ArgumentOutOfRangeException"><paramref name="identification" /> is not found.</exception>
		public PeripheryDevice GetDevice(int identification) {
			var peripheryDeviceIdentification = (PeripheryDeviceIdentification)identification;
			return GetDevice(peripheryDeviceIdentification, 0);
		}

		/// <summary>
		/// Attempts to Gets the device with the specified identification and index.
		/// </summary>
		/// <typeparam name="TDevice">The type of the device</typeparam>
		/// <param name="identification">A peripheral device type identification.</param>
		/// <param name="index">The zero-based index of the device in question.</param>
		/// <param name="device">The device corresponding to the specified identification or null.</param>
		/// <returns><c>true</c>, indicating the specified device is contained, or <c>false</c>, indicating the specified device is not contained.</returns>
		public bool TryGetDevice<TDevice>(PeripheryDeviceIdentification identification, int index, out TDevice device)
			where TDevice : PeripheryDevice {

			var key = new KeyValuePair<PeripheryDeviceIdentification, int>(identification, index);
			var value = _null;
			// The result reflects only whether the key exists. If the device exists but has a
			// different type, the method returns true while device is null.
			var result = _devices.TryGetValue(key, out value);
			if (!result || !(value is TDevice))
				device = null;
			else {
				device = (TDevice)value;
			}
			return result;
		}

		/// <summary>
		/// Attempts to get the device with the specified identification, the index of 0.
		/// </summary>
		/// <typeparam name="TDevice">The type of the device</typeparam>
		/// <param name="identification">A peripheral device type identification.</param>
		/// <param name="device">The device corresponding to the specified identification or null.</param>
		/// <returns><c>true</c>, indicating the specified device is contained, or <c>false</c>, indicating the specified device is not contained.</returns>
		public bool TryGetDevice<TDevice>(PeripheryDeviceIdentification identification, out TDevice device)
			where TDevice : PeripheryDevice {

			return TryGetDevice(identification, 0, out device);
		}

		/// <summary>
		/// Iterates through all the associated periphery devices.
		/// </summary>
		/// <returns>The enumerator.</returns>
		public IEnumerator<PeripheryDevice> GetEnumerator() {
			// The enumeration order is that of the dictionary and is not guaranteed to match the
			// order in which devices were added.
			return _devices.Values.GetEnumerator();
		}

		IEnumerator IEnumerable.GetEnumerator() {
			return GetEnumerator();
		}

		/// <summary>
		/// Returns a string that represents this instance.
		/// </summary>
		public override string ToString() {
			return Station.ToString();
		}
	}
}
