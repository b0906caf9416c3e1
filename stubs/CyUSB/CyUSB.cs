// Stand-in for the outside library CyUSB (Cypress USB library): only the members this project calls.
// Written for this project from its callers. There is no Cypress USB driver here, so a device list is
// always empty: no device is ever found, attached or removed.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace CyUSB {
	/// <summary>Constants of the library.</summary>
	public static class CyConst {
		/// <summary>Selects the devices bound to the Cypress USB driver.</summary>
		public const byte DEVICES_CYUSB = 0x01;

		/// <summary>The size of the buffer that holds an <see cref="OVERLAPPED"/> block.</summary>
		public static readonly int OverlapSignalAllocSize = Marshal.SizeOf(typeof(OVERLAPPED));
	}

	/// <summary>The Win32 OVERLAPPED block of an asynchronous transfer.</summary>
	[StructLayout(LayoutKind.Sequential)]
	public struct OVERLAPPED {
		public IntPtr Internal;
		public IntPtr InternalHigh;
		public uint Offset;
		public uint OffsetHigh;
		/// <summary>The event signalled when the transfer completes.</summary>
		public IntPtr hEvent;
	}

	/// <summary>Tells which device was attached or removed.</summary>
	public class USBEventArgs : EventArgs {
		public USBEventArgs(USBDevice device) {
			Device = device;
		}

		/// <summary>The device.</summary>
		public USBDevice Device { get; }
	}

	/// <summary>The USB devices bound to the driver, with plug notifications.</summary>
	public class USBDeviceList : IEnumerable, IDisposable {
		readonly List<USBDevice> _devices = new List<USBDevice>();

		/// <summary>Lists the devices of the driver classes in <paramref name="deviceMask"/>.</summary>
		/// <remarks>No Cypress driver is installed here, so the list stays empty.</remarks>
		public USBDeviceList(byte deviceMask) {
			DeviceMask = deviceMask;
		}

		/// <summary>The driver classes listed.</summary>
		public byte DeviceMask { get; }

		/// <summary>The number of devices.</summary>
		public int Count => _devices.Count;

		/// <summary>Raised with a <see cref="USBEventArgs"/> when a device is attached.</summary>
		public event EventHandler DeviceAttached;

		/// <summary>Raised with a <see cref="USBEventArgs"/> when a device is removed.</summary>
		public event EventHandler DeviceRemoved;

		/// <inheritdoc/>
		public IEnumerator GetEnumerator() => _devices.ToArray().GetEnumerator();

		/// <summary>Disposes the listed devices.</summary>
		public void Dispose() {
			foreach (var device in _devices)
				device.Dispose();
			_devices.Clear();
			DeviceAttached = null;
			DeviceRemoved = null;
		}
	}

	/// <summary>A USB device.</summary>
	public abstract class USBDevice : IDisposable {
		protected USBDevice(string path, ushort vendorId, ushort productId, string manufacturer) {
			Path = path;
			VendorID = vendorId;
			ProductID = productId;
			Manufacturer = manufacturer;
		}

		/// <summary>The device path.</summary>
		public string Path { get; }

		/// <summary>The vendor id.</summary>
		public ushort VendorID { get; }

		/// <summary>The product id.</summary>
		public ushort ProductID { get; }

		/// <summary>The manufacturer string, empty when the device has none.</summary>
		public string Manufacturer { get; }

		/// <summary>Whether the device was closed.</summary>
		public bool IsDisposed { get; private set; }

		/// <summary>Closes the device.</summary>
		public virtual void Dispose() {
			IsDisposed = true;
		}
	}

	/// <summary>A device bound to the Cypress driver.</summary>
	public class CyUSBDevice : USBDevice {
		readonly Dictionary<byte, CyUSBEndPoint> _endPoints = new Dictionary<byte, CyUSBEndPoint>();

		protected CyUSBDevice(string path, ushort vendorId, ushort productId, string manufacturer, IEnumerable<CyUSBEndPoint> endPoints)
			: base(path, vendorId, productId, manufacturer) {
			foreach (var endPoint in endPoints)
				_endPoints.Add(endPoint.Address, endPoint);
		}

		/// <summary>The end point with the address, or <c>null</c>.</summary>
		public CyUSBEndPoint EndPointOf(byte address) => _endPoints.TryGetValue(address, out var endPoint) ? endPoint : null;
	}

	/// <summary>An EZ-USB FX2 device.</summary>
	public class CyFX2Device : CyUSBDevice {
		protected CyFX2Device(string path, ushort vendorId, ushort productId, string manufacturer, IEnumerable<CyUSBEndPoint> endPoints)
			: base(path, vendorId, productId, manufacturer, endPoints) { }

		/// <summary>Downloads firmware into the device's external RAM.</summary>
		/// <returns><c>false</c>: the device is not reachable without the driver.</returns>
		public bool LoadExternalRam(string fileName) {
			if (fileName == null) throw new ArgumentNullException(nameof(fileName));
			if (!System.IO.File.Exists(fileName)) throw new System.IO.FileNotFoundException("Firmware file not found.", fileName);
			return false;
		}
	}

	/// <summary>An end point of a device.</summary>
	/// <remarks>Without the driver no transfer can start: transfers fail with ERROR_DEVICE_NOT_CONNECTED.</remarks>
	public abstract class CyUSBEndPoint {
		/// <summary>The Win32 error ERROR_DEVICE_NOT_CONNECTED.</summary>
		const uint DeviceNotConnected = 1167;

		protected CyUSBEndPoint(byte address) {
			Address = address;
		}

		/// <summary>The end point address.</summary>
		public byte Address { get; }

		/// <summary>The Win32 error of the last call.</summary>
		public uint LastError { get; private set; }

		/// <summary>The NT status of the last transfer.</summary>
		public uint NtStatus { get; private set; }

		/// <summary>The USBD status of the last transfer.</summary>
		public uint UsbdStatus { get; private set; }

		/// <summary>The transfer timeout in milliseconds.</summary>
		public uint TimeOut { get; set; } = 10000;

		/// <summary>The size of one transfer in bytes.</summary>
		public int XferSize { get; set; }

		/// <summary>Aborts pending transfers.</summary>
		public void Abort() { }

		/// <summary>Resets the end point.</summary>
		public void Reset() { }

		/// <summary>Transfers data synchronously.</summary>
		public bool XferData(ref byte[] buf, ref int len) => Fail(ref len);

		/// <summary>Starts an asynchronous transfer.</summary>
		public bool BeginDataXfer(ref byte[] singleXfer, ref byte[] buffer, ref int len, ref byte[] ov) => Fail(ref len);

		/// <summary>Waits for the end of an asynchronous transfer.</summary>
		public bool WaitForXfer(IntPtr ovlapEvent, uint tOut) {
			LastError = DeviceNotConnected;
			return false;
		}

		/// <summary>Finishes an asynchronous transfer.</summary>
		public bool FinishDataXfer(ref byte[] singleXfer, ref byte[] buffer, ref int len, ref byte[] ov) => Fail(ref len);

		bool Fail(ref int len) {
			len = 0;
			LastError = DeviceNotConnected;
			return false;
		}
	}

	/// <summary>A bulk end point.</summary>
	public class CyBulkEndPoint : CyUSBEndPoint {
		public CyBulkEndPoint(byte address) : base(address) { }
	}
}
