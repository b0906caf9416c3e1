using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Linq;
using Melbenex.Configuration;
using Melbenex.Diagnostics;
using Melbenex.Firmware;
using Melbenex.Tam.Firmware;
using Melbenex.TriaLink;
using Melbenex.TriaLink.Groups;
using Melbenex.TriaLink.Sessions;

namespace Melbenex.Tam.Periphery
{
	/// <summary>
	/// Communication layout of the periphery. Each node has exactly one layout.
	/// </summary>
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public abstract class PeripheryLayout : IEnumerable<PeripheryDevice>
	{
		private readonly byte _baseAddress;
		private readonly NullDevice _null;
		private readonly Lazy<uint> _flashMapId;

		/// <summary>
		/// Allows a download unless the product name has 'C' at the third or fourth character. For
		/// example, "AB" and "ABXY" are allowed, but "ABC1" and "ABXC" are not. Names shorter than
		/// 3 characters always allow it.
		/// </summary>
		private static bool AllowDownloadForAdapterProduct(string productName)
		{
			// Motherboards or backplanes do not have an SPI. Bricks may also lack an SPI.
			return productName.Length < 3 || productName[2] != 'C' && (productName.Length < 4 || productName[3] != 'C');
		}

		/// <summary>
		/// The base address is added to every device address when the bus is accessed.
		/// </summary>
		internal PeripheryLayout(IPeripheryLayoutFlash owner, int index, byte baseAddress)
		{
			Flash = owner ?? throw new ArgumentNullException(nameof(owner));
			Index = index;
			Station = Flash.Station;
			_baseAddress = baseAddress;
			// The devices are created here but not added to the dictionary, so they do not show up
			// in the enumeration.
			_null = new NullDevice(this);
			PersistentRegisters = new PeripheryPersistence(this);
			// The flash map ID is read lazily, on first access, because reading it touches the SPI
			// ROM.
			_flashMapId = new Lazy<uint>(QueryFlashMapId);
		}

		internal int Index { get; }

		internal TriaLinkStation Station { get; }

		internal IEnumerable<IUpdatablePeripheryDevice> UpdatableDevices => _devices.Values.OfType<IUpdatablePeripheryDevice>();

		/// <summary>
		/// The associated flash memory, if any.
		/// </summary>
		internal IPeripheryLayoutFlash Flash { get; }

		/// <summary>
		/// Gets the layout owner.
		/// </summary>
		[Browsable(false)]
		public IPeripheryLayoutOwner Owner => Flash;

		/// <summary>
		/// Gets the <see cref="PeripheryPersistence"/> instance for accessing persistent memory in a <see cref="PeripheryLayout"/>.
		/// </summary>
		[Browsable(false)]
		public PeripheryPersistence PersistentRegisters { get; }

		/// <summary>
		/// Gets the pseudo-device that represents the termination of the peripheral bus and terminates register access.
		/// </summary>
		[Browsable(false)]
		public PeripheryDevice Null => _null;

		/// <summary>
		/// Gets the identifier of the flash map read from the ROM.
		/// </summary>
		[Description("The identifier of the ROM layout, or 0 if no ROM is accessible, has an unknown layout, or the layout cannot be determined."), DisplayName("Flash map")]
		public uint FlashMapId => _flashMapId.Value;

		/// <summary>
		/// Returns 0 when there is no SPI device, when the ROM is not supported, or when access
		/// fails. Any other exception type escapes, and since Lazy caches exceptions, it is thrown
		/// again on every later access.
		/// </summary>
		private uint QueryFlashMapId()
		{
			if (TryGetDevice(PeripheryDeviceIdentification.Spi, out SpiDevice spi))
			{
				try
				{
					// Unlike AccessFlash, this does not take _spiLock.
					using (IFlashRom rom = FlashRom.Create(spi))
					{
						return FlashMap.Create(rom, Flash.CreateValidationParameters()).Id;
					}
				}
				catch (Exception exception) when (exception is NotSupportedException || exception is TamException)
				{
					return 0;
				}
			}
			return 0;
		}

		/// <summary>
		/// Devices are keyed by the pair of identification and index, so the same identification
		/// can appear once per index.
		/// </summary>
		private readonly IDictionary<KeyValuePair<PeripheryDeviceIdentification, int>, PeripheryDevice> _devices =
			new Dictionary<KeyValuePair<PeripheryDeviceIdentification, int>, PeripheryDevice>();

		/// <summary>
		/// Serializes ROM access through AccessFlash, because a flash session spans several
		/// register operations.
		/// </summary>
		internal readonly object _spiLock = new object();

		/// <summary>
		/// The periphery device identifications (<see cref="PeripheryDeviceIdentification"/>) already
		/// determined to be unresponsive, in order to avoid the timeout on pings.
		/// </summary>
		private readonly IList<int> _unresponsiveDevices = new List<int>();

		private void QueryUnknownDevices()
		{
			// query potential unknown units which may be a result of future extensions
			foreach (int id in Enumerable.Range(1, 31).Except(_devices.Keys.Select(key => (int)key.Key)).Except(_unresponsiveDevices))
			{
				// Layout ID 4 probes only index 0; every other layout probes indices 0..3. The
				// layout ID is read again on every loop pass.
				var indexCount = ReadPeripheryLayoutId() == 4 ? 1 : 4;
				// The Kernel may report up to 4 SPI devices. We do not know how many it supports.
				// So we pretend it has 4 and stop at the first failing index.
				for (var i = 0; i < indexCount; i++)
				{
					// A failed ping marks the whole identification as unresponsive, and no higher
					// indices are probed for it.
					if (!AddIfResponsive(new PeripheryDevice(this, (PeripheryDeviceIdentification)id, i, string.Format(CultureInfo.InvariantCulture, "Device {0:X2}-{1}", id, i), null)))
						break;
				}
			}
		}

		/// <summary>
		/// Returns the fallback when there is no SPI device or the ROM cannot be accessed. Other
		/// exceptions, including those thrown by the accessor, propagate to the caller.
		/// </summary>
		private TResult AccessFlash<TResult>(TResult fallback, Func<FlashMap, TResult> accessor, IFlashValidationParameters parameters)
		{
			if (TryGetDevice(PeripheryDeviceIdentification.Spi, out SpiDevice spi))
			{
				lock (_spiLock) // Serialize access to device ROM.
				{
					try
					{
						using (var flash = FlashRom.Create(spi))
							return accessor(FlashMap.Create(flash, parameters));
					}
					catch (NotSupportedException exception) // The TAM board may no have access to the ROM.
					{
						Log.Complain("Could not access flash.", exception);
						return fallback;
					}
					catch (TamException exception)
					{
						Log.Complain("Could not access flash.", exception);
						return fallback;
					}
				}
			}
			return fallback;
		}

		/// <summary>
		/// Determines whether the specified periphery device is contained in this layout.
		/// </summary>
		/// <param name="identification">The periphery device identification.</param>
		/// <param name="index">The index.</param>
		/// <returns>
		/// <c>true</c> if the specified periphery device is contained in this layout; otherwise <c>false</c>.
		/// </returns>
		public bool Contains(PeripheryDeviceIdentification identification, int index) =>
			_devices.ContainsKey(new KeyValuePair<PeripheryDeviceIdentification, int>(identification, index));

		/// <summary>
		/// Determines whether the specified periphery device is contained in this layout.
		/// </summary>
		/// <param name="identification">The periphery device identification.</param>
		/// <returns>
		/// 	<c>true</c> if the specified periphery device is contained in this layout; otherwise <c>false</c>.
		/// </returns>
		public bool Contains(PeripheryDeviceIdentification identification) => Contains(identification, 0);

		/// <summary>
		/// Gets the periphery device.
		/// </summary>
		/// <param name="identification">The periphery device identification.</param>
		/// <param name="index">The index.</param>
		/// <returns>The periphery device.</returns>
		public PeripheryDevice GetDevice(PeripheryDeviceIdentification identification, int index) =>
			_devices[new KeyValuePair<PeripheryDeviceIdentification, int>(identification, index)];

		/// <summary>
		/// Gets the periphery device.
		/// </summary>
		/// <param name="identification">The periphery device identification.</param>
		/// <param name="index">The index.</param>
		/// <returns>The periphery device.</returns>
		public PeripheryDevice GetDevice(int identification, int index) => GetDevice((PeripheryDeviceIdentification)identification, index);

		/// <summary>
		/// Gets the specified peripheral device.
		/// </summary>
		/// <param name="identification">The periphery device identification.</param>
		/// <returns>The peripheral device.</returns>
		public PeripheryDevice GetDevice(PeripheryDeviceIdentification identification) => GetDevice(identification, 0);

		/// <summary>
		/// Gets the specified peripheral device.
		/// </summary>
		/// <param name="identification">The periphery device identification as an integer in the range 0..31.</param>
		/// <returns>The peripheral device.</returns>
		public PeripheryDevice GetDevice(int identification) => GetDevice((PeripheryDeviceIdentification)identification);

		/// <summary>
		/// Gets the device with the specified identification and index thereby returning true.
		/// Returns false, if no device with the specified identification and index is present.
		/// </summary>
		/// <typeparam name="TDevice">The type of the device expected. Returns
		/// <c>false</c> if the type parameter is not compatible to the instance referenced.</typeparam>
		/// <param name="identification">The designation of the address.</param>
		/// <param name="index">The index.</param>
		/// <param name="device">If successful the result is the <see cref="PeripheryDevice"/> or
		/// default(<typeparamref name="TDevice"/>) otherwise.</param>
		/// <returns>Whether the peripheral device was found.</returns>
		public bool TryGetDevice<TDevice>(PeripheryDeviceIdentification identification, int index, out TDevice device) where TDevice : PeripheryDevice
		{
			// A device of the wrong type gives false with a null result, just as a missing device
			// does.
			if (_devices.TryGetValue(new KeyValuePair<PeripheryDeviceIdentification, int>(identification, index), out PeripheryDevice t))
				device = t as TDevice;
			else
				device = default(TDevice);
			return device != null;
		}

		/// <summary>
		/// Gets the device with the specified identification and index thereby returning true.
		/// Returns false, if no device with the specified identification and index is present.
		/// </summary>
		/// <typeparam name="TDevice">The type of the device expected. Returns
		/// <c>false</c> if the type parameter is not compatible to the instance referenced.</typeparam>
		/// <param name="identification">The designation of the address.</param>
		/// <param name="device">If successful the result is the <see cref="PeripheryDevice"/> or
		/// <c>null</c> otherwise.</param>
		/// <returns>Whether the peripheral device was found.</returns>
		public bool TryGetDevice<TDevice>(PeripheryDeviceIdentification identification, out TDevice device) where TDevice : PeripheryDevice =>
			TryGetDevice(identification, 0, out device);

		/// <summary>
		/// Returns an enumerator that iterates through the collection.
		/// </summary>
		/// <returns>
		/// A <see cref="IEnumerator{T}" /> that can be used to iterate through the collection.
		/// </returns>
		public IEnumerator<PeripheryDevice> GetEnumerator() => _devices.Values.GetEnumerator();

		IEnumerator IEnumerable.GetEnumerator() =>
			GetEnumerator();

		
		/// <summary>
		/// Populates the layout. Create <see cref="PeripheryDevice"/> instances and call 
		/// <see cref="Add"/> for each instance.
		/// </summary>
		protected abstract void Populate();

		internal abstract uint ReadPeripheryLayoutId();

		internal abstract void AddMonitorControllerDevices();

		/// <summary>
		/// Populates the layout if the periphery layout identifier is not zero.
		/// </summary>
		protected void PopulateIfNotZero()
		{
			// When the layout ID cannot be read, it is treated as 0, which leaves the layout empty
			// instead of throwing.
			uint id;
			try
			{
				id = ReadPeripheryLayoutId();
			}
			catch (TamException exception)
			{
				Log.Complain("Cannot interface with the device periphery.", exception);
				id = 0;
			}
			if (id != 0)
			{
				// Populate must run before QueryUnknownDevices, so that known devices are excluded
				// from probing.
				Populate();
				AddMonitorControllerDevices();
				// The unknown devices will be grayed out in the Apparatus Manager. The goal is solely feedback.
				if (Preference.ShowAdvancedContent) // Do this for advanced users only to save service calls.
					QueryUnknownDevices();
			}
		}

		/// <summary>
		/// Adds the specified periphery device to this layout.
		/// </summary>
		/// <param name="peripheryDevice">The periphery device.</param>
		protected void Add(PeripheryDevice peripheryDevice) =>
			_devices.Add(
				new KeyValuePair<PeripheryDeviceIdentification, int>(peripheryDevice.Identification, peripheryDevice.Index), peripheryDevice);

		/// <summary>
		/// Adds the specified periphery device to this layout if the device responds to ping address.
		/// </summary>
		/// <param name="peripheryDevice">The periphery device.</param>
		/// <param name="pingAddress">The ping address.</param>
		/// <returns>Whether the device responded.</returns>
		/// <remarks><paramref name="pingAddress"/> is an address relative
		/// to <see cref="PeripheryDevice.SubAddress"/>.</remarks>
		protected bool AddIfResponsive(PeripheryDevice peripheryDevice, uint pingAddress)
		{
			// A device that does not respond is never added, and its identification is remembered
			// so it is not probed again.
			if (!peripheryDevice.Ping(pingAddress))
			{
				_unresponsiveDevices.Add((int)peripheryDevice.Identification);
				return false;
			}
			Add(peripheryDevice);
			return true;
		}

		/// <summary>
		/// Adds the specified periphery device to this layout if the device responds to ping address
		/// 1.
		/// </summary>
		/// <param name="peripheryDevice">The periphery device.</param>
		/// <returns>Whether the device responded.</returns>
		protected bool AddIfResponsive(PeripheryDevice peripheryDevice) =>
			AddIfResponsive(peripheryDevice, 1);

		/// <summary>
		/// Depending on the device type, creates a firmware downloader that provides functionality for updating firmware.
		/// </summary>
		/// <returns>A firmware downloader instance, or <c>null</c> if firmware downloading is not supported.</returns>
		internal static FirmwareDownloader CreateFirmwareDownloader(IPeripheryLayoutFlash owner)
		{
			// Any TamException while checking the conditions means no downloader is created.
			try
			{
				// For CompactNET devices, the Kernel software is not downloadable.
				// The same is true for devices without the SPI flash.
				if (owner != null && owner.PeripheryLayoutId != 0 && owner.Periphery.Contains(PeripheryDeviceIdentification.Spi) && AllowDownloadForAdapterProduct(owner.ProductInfo.Name))
					
					return new SpiFirmwareDownloader(owner);

				return null;
			}
			catch (TamException)
			{ // Probably an engineering sample or the device cannot be reached.
				return null;
			}
		}

		internal UniqueDeviceId ReadSerialNumberFromFlash(IFlashValidationParameters parameters)
		{
			return ReadSerialNumberFromFlash(this, parameters);
		}

		internal static UniqueDeviceId ReadSerialNumberFromFlash(PeripheryLayout layout, IFlashValidationParameters parameters)
		{
			// A default UniqueDeviceId is returned when the flash cannot be read.
			return layout.AccessFlash(default(UniqueDeviceId), FlashMap.ReadSerialNumber, parameters);
		}

		internal ushort ReadProductRevisionFromFlash(ushort fallback, IFlashValidationParameters parameters)
			=> AccessFlash(fallback, FlashMap.ReadProductRevision, parameters);

		internal uint GetPacketFeederCapacity()
		{
			// Reading the SdramFifo property may have a side effect, which is why it is read here
			// even though the value is discarded.
			if (Owner is TamFullAdapter fullAdapter && fullAdapter.HasSdramFifo)
			{
				_ = fullAdapter.SdramFifo;
				if (TryGetDevice(PeripheryDeviceIdentification.PhysicalLink, out PhysicalLinkDevice physicalLinkDevice))
				{
					uint result;
					try
					{
						result = physicalLinkDevice.PacketFeederCapacity.ReadValue();
					}
					catch (TamException exception)
					{
						Log.Complain("Could not determine packet feeder capacity.", exception);
						result = 0;
					}
					// Returns 0 when the read fails or the register reads 0, and falls back to
					// 131072 in those cases and when there is no physical link device.
					if (result == 0)
						result = 131072;
					return result;
				}
				return 131072;
			}
			// Without an SDRAM FIFO the capacity is 0.
			return 0;
		}

		internal double ReadPllPhase()
		{
			if (TryGetDevice(PeripheryDeviceIdentification.PhysicalLink, out PhysicalLinkDevice physicalLinkDevice))
			{
				// The latch runs first so that the phase read reflects a single captured state.
				physicalLinkDevice.Latch();
				return physicalLinkDevice.PllPhases.ReadValue().Ring1Seconds;
			}
			return 0;
		}

		internal TamValue32 ReadPeripheryRegister(byte deviceAddress, uint address, bool throwOnReadTimeout, out bool success)
		{
			IStatusSession session;
			TriaLinkStation station = Station;
			try
			{
				// The bus address is the base address plus the device address, truncated to a
				// byte, so the sum wraps past 255.
				session = station.Link.ReadPeripheryRegister(null, null, station, (byte)(_baseAddress + deviceAddress), address);
			}
			catch (Exception exception) when (exception is TriaLinkException || exception is ObjectDisposedException)
			{
				// Link failures and a disposed link are reported as timeouts.
				throw new TimeoutException("The periphery register could not be read.", exception);
			}
			IStatusResponse statusResponse;
			if (session.WaitResponse())
			{
				statusResponse = session.StatusResponse;
				session.Deactivate();
			}
			else
			{
				// Cancelling the session cancels the send reliably. Otherwise we would also have to wait for the response here, since the response might still be processed.
				session.Deactivate();
				// The session is deactivated before the throw, so the pending request does not
				// outlive this call.
				throw new TimeoutException("Failed to read the periphery register.", session, station);
			}
			if (statusResponse.PeripheryReadTimeout)
			{
				if (throwOnReadTimeout)
					throw new TamException(FormattableString.Invariant($"The periphery read operation with {station} timed out."));
				success = false;
			}
			else
				success = true;
			// On a peripheral read timeout without throwing, the returned data is whatever the
			// response carried and must not be trusted.
			return statusResponse.PeripheryData;
		}

		internal TamValue32 ReadPeripheryRegister(PeripheryRegister peripheryRegister) =>
			ReadPeripheryRegister(peripheryRegister.Device, peripheryRegister.Address);

		internal TamValue32 ReadPeripheryRegister(PeripheryDevice peripheryDevice, uint address) =>
			ReadPeripheryRegister(peripheryDevice.Address, address + peripheryDevice.SubAddress, true, out var success);

		internal void WritePeripheryRegister(byte deviceAddress, uint address, TamValue32 value)
		{
			IStatusResponse statusResponse;
			IStatusSession session;
			TriaLinkStation station = Station;
			try
			{
				session = station.Link.WritePeripheryRegister(null, null, station, (byte)(_baseAddress + deviceAddress), address, value);
			}
			catch (TriaLinkException exception)
			{
				throw new TimeoutException("The periphery register could not be written.", exception);
			}
			bool responded = session.WaitResponse();
			// The session is deactivated before the timeout check, so it is released on both
			// paths.
			session.Deactivate();
			if (!responded)
				throw new TimeoutException("Failed to write the periphery register.", session, station);
			statusResponse = session.StatusResponse;
			// A write timeout flag also covers writes to read-only registers.
			if (statusResponse.PeripheryWriteTimeout)
				throw new TamException(FormattableString.Invariant($"The register on {Owner.Name} ({station}) is read-only or a timeout occurred."));
		}

		internal void WritePeripheryRegister(PeripheryRegister peripheryRegister, TamValue32 value)
		{
			try
			{
				WritePeripheryRegister(peripheryRegister.Device, peripheryRegister.Address, value);
			}
			catch (TimeoutException exception)
			{
				// Only the inner exception is rewrapped, so the device-level message is dropped
				// and the register name is used instead.
				throw new TimeoutException(FormattableString.Invariant($"Failed to write {peripheryRegister}."), exception.InnerException);
			}
			catch (TamException exception)
			{
				throw new TamException(FormattableString.Invariant($"Failed to write {peripheryRegister}."), exception.InnerException);
			}
		}

		internal void WritePeripheryRegister(PeripheryDevice peripheryDevice, uint address, TamValue32 value)
		{
			byte deviceAddress = peripheryDevice.Address;
			// The address passed in is relative to the device; the subaddress makes it absolute.
			address += peripheryDevice.SubAddress;
			try
			{
				WritePeripheryRegister(deviceAddress, address, value);
			}
			catch (TimeoutException exception)
			{
				throw new TimeoutException(FormattableString.Invariant($"Failed to write to {peripheryDevice}."), exception);
			}
			catch (TamException exception)
			{
				throw new TamException(FormattableString.Invariant($"Failed to write to {peripheryDevice}."), exception);
			}
		}

		/// <summary>
		/// <see cref="object.ToString"/>
		/// </summary>
		/// <returns></returns>
		public override string ToString() => Owner.PeripheryLayoutId.ToString(CultureInfo.CurrentCulture);
	}
}
