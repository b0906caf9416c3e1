// Stand-in for the outside library MadWizard.WinUSBNet (WinUSB access): only the members this project calls.
// Written for this project from its callers. There is no WinUSB here: no device is found, opening a device
// path fails with a USBException, and no plug notification is raised.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;

namespace MadWizard.WinUSBNet {
	/// <summary>A failure of a WinUSB operation.</summary>
	[Serializable]
	public class USBException : Exception {
		public USBException(string message) : base(message) { }

		public USBException(string message, Exception innerException) : base(message, innerException) { }
	}

	/// <summary>Tells which device path was attached or removed.</summary>
	public class USBEvent : EventArgs {
		public USBEvent(string devicePath) {
			DevicePath = devicePath;
		}

		/// <summary>The device path.</summary>
		public string DevicePath { get; }
	}

	/// <summary>Handles a <see cref="USBEvent"/>.</summary>
	public delegate void USBEventHandler(object sender, USBEvent e);

	/// <summary>Notifies of devices of an interface class being attached or removed.</summary>
	/// <remarks>There is no device notification here: the events are never raised.</remarks>
	public class USBNotifier : IDisposable {
		/// <summary>Listens through the window of <paramref name="control"/> for devices of <paramref name="guid"/>.</summary>
		public USBNotifier(Control control, Guid guid) {
			Control = control ?? throw new ArgumentNullException(nameof(control));
			Guid = guid;
		}

		/// <summary>The control whose window receives the notifications.</summary>
		public Control Control { get; private set; }

		/// <summary>The interface class listened to.</summary>
		public Guid Guid { get; }

		/// <summary>Raised when a device is attached.</summary>
		public event USBEventHandler Arrival;

		/// <summary>Raised when a device is removed.</summary>
		public event USBEventHandler Removal;

		/// <summary>Stops listening.</summary>
		public void Dispose() {
			Arrival = null;
			Removal = null;
			Control = null;
		}
	}

	/// <summary>Describes a device found by <see cref="USBDevice.GetDevices"/>.</summary>
	public class USBDeviceInfo {
		public USBDeviceInfo(string devicePath) {
			DevicePath = devicePath;
		}

		/// <summary>The device path.</summary>
		public string DevicePath { get; }
	}

	/// <summary>The descriptor of a device.</summary>
	public class USBDeviceDescriptor {
		public USBDeviceDescriptor(string pathName, byte protocol) {
			PathName = pathName;
			Protocol = protocol;
		}

		/// <summary>The device path.</summary>
		public string PathName { get; }

		/// <summary>The device protocol code.</summary>
		public byte Protocol { get; }
	}

	/// <summary>A WinUSB device.</summary>
	public class USBDevice : IDisposable {
		/// <summary>Opens the device at <paramref name="devicePath"/>.</summary>
		/// <exception cref="USBException">Always: there is no WinUSB device here.</exception>
		public USBDevice(string devicePath) {
			if (devicePath == null) throw new ArgumentNullException(nameof(devicePath));
			throw new USBException($"Failed to open the WinUSB device {devicePath}: WinUSB is not available.");
		}

		/// <summary>Opens the device found by <see cref="GetDevices"/>.</summary>
		/// <exception cref="USBException">Always: there is no WinUSB device here.</exception>
		public USBDevice(USBDeviceInfo deviceInfo) : this((deviceInfo ?? throw new ArgumentNullException(nameof(deviceInfo))).DevicePath) { }

		/// <summary>The devices with the interface class <paramref name="guid"/>: none here.</summary>
		public static USBDeviceInfo[] GetDevices(Guid guid) => Array.Empty<USBDeviceInfo>();

		/// <summary>The interfaces of the device.</summary>
		public IReadOnlyList<USBInterface> Interfaces { get; } = Array.Empty<USBInterface>();

		/// <summary>The descriptor of the device.</summary>
		public USBDeviceDescriptor Descriptor { get; }

		/// <summary>Closes the device.</summary>
		public void Dispose() { }
	}

	/// <summary>An interface of a device.</summary>
	public class USBInterface {
		public USBInterface(USBDevice device, byte classValue, IEnumerable<USBPipe> pipes) {
			Device = device;
			ClassValue = classValue;
			Pipes = new USBPipeCollection(pipes);
		}

		/// <summary>The device.</summary>
		public USBDevice Device { get; }

		/// <summary>The interface class code.</summary>
		public byte ClassValue { get; }

		/// <summary>The pipes of the interface.</summary>
		public USBPipeCollection Pipes { get; }
	}

	/// <summary>The pipes of an interface, by end point address.</summary>
	public class USBPipeCollection : IEnumerable<USBPipe> {
		readonly Dictionary<byte, USBPipe> _pipes = new Dictionary<byte, USBPipe>();

		public USBPipeCollection(IEnumerable<USBPipe> pipes) {
			foreach (var pipe in pipes)
				_pipes.Add(pipe.Address, pipe);
		}

		/// <summary>The pipe with the end point address.</summary>
		/// <exception cref="IndexOutOfRangeException">No pipe has the address.</exception>
		public USBPipe this[byte address] =>
			_pipes.TryGetValue(address, out var pipe) ? pipe : throw new IndexOutOfRangeException($"No pipe with end point address {address}.");

		/// <inheritdoc/>
		public IEnumerator<USBPipe> GetEnumerator() => _pipes.Values.GetEnumerator();

		IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
	}

	/// <summary>The policy of a pipe.</summary>
	public class USBPipePolicy {
		/// <summary>The transfer timeout in milliseconds, 0 for none.</summary>
		public int PipeTransferTimeout { get; set; }

		/// <summary>Whether transfers bypass WinUSB's queuing.</summary>
		public bool RawIO { get; set; }
	}

	/// <summary>A pipe (end point) of an interface.</summary>
	/// <remarks>No device is reachable here, so every transfer fails with a <see cref="USBException"/>.</remarks>
	public class USBPipe {
		public USBPipe(byte address, int maximumPacketSize) {
			Address = address;
			MaximumPacketSize = maximumPacketSize;
		}

		/// <summary>The end point address.</summary>
		public byte Address { get; }

		/// <summary>The maximum packet size in bytes.</summary>
		public int MaximumPacketSize { get; }

		/// <summary>The policy.</summary>
		public USBPipePolicy Policy { get; } = new USBPipePolicy();

		/// <summary>Writes bytes to the pipe.</summary>
		public void Write(byte[] buffer, int offset, int length) => throw NotConnected();

		/// <summary>Aborts pending transfers.</summary>
		public void Abort() { }

		/// <summary>Starts reading from the pipe.</summary>
		public IAsyncResult BeginRead(byte[] buffer, int offset, int length, AsyncCallback userCallback, object stateObject) => throw NotConnected();

		/// <summary>Ends a read started by <see cref="BeginRead"/>.</summary>
		public int EndRead(IAsyncResult asyncResult) => throw NotConnected();

		USBException NotConnected() => new USBException($"The pipe {Address} is not connected: WinUSB is not available.");
	}
}
