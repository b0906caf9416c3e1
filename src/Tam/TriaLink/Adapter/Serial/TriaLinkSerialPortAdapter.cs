using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Management;
using System.Threading;
using System.Windows.Forms;
using Melbenex.IO;
using Melbenex.TriaLink;
using Melbenex.TriaLink.Adapter;
using Melbenex.TriaLink.Adapter.Serial;
using Melbenex.Diagnostics;
using Melbenex.Threading;
using System.ComponentModel;

namespace Melbenex.TriaLink.Adapter.Serial {
	/// <summary>
	/// An adapter to the Tria-Link serial port.
	/// </summary>
	public abstract class TriaLinkSerialPortAdapter : ITriaLinkAdapter, IDisposable
	{
		/// <summary>
		/// The default timeout in milliseconds. It is used for response waiting on Tria-Link serial transactions.
		/// </summary>
		public static readonly int DEFAULT_TIMEOUT = Math.Max(1, Properties.Settings.Instance.DefaultSerialResponseTimeout);

		/// <summary>
		/// The time [ms] the port needs to settle after a port reset.
		/// </summary>
		private const int PORT_RESET_TIME = 1500;
		private int _disposed;

		/// <summary>
		/// value of StatusInfo key for 'Enabled' state of the device.
		/// This can only be trusted when the Availability key (and the ConfigManagerErrorCode key)
		/// are not available. 
		/// </summary>
		private const ushort WMI_VIR_COM_STATUS_INFO_ENABLED = 3;

		private const string WmiDeviceInstancePathSpec = "PNPDeviceID";

		private const string WmiVirComDeviceInstancePathPrefix = "USB";

		/// <summary>
		/// Spec: StatusInfo (uint16)
		/// Description: Indicate the enabled state of the USB device. With Windows XP SP1 and Windows Server 2003 and 
		/// forward, you should use the Availability and ConfigManagerErrorCode properties to determine the devices state and 
		/// therefore its corresponding availability. If you are dependent on the StatusInfo property (for example, writing 
		/// applications that target the Windows 2000 operating system), the TRUE value for this property indicates Other state, 
		/// while the FALSE value indicates Enabled state.
		/// </summary>
		internal const string WMI_VIR_COM_STATUS_INFO = "StatusInfo";

		public const string WMI_VIR_COM_CLASS = @"Win32_SerialPort";
		public const string WMI_VIR_COM_DESC_SPEC = @"Description";

		public const string WMI_VIR_COM_COM_SPEC = @"DeviceID";

		private readonly bool _disappearsOnReset;

		private readonly EventWaitHandle _openPortSignal = new ManualResetEvent(false);
		private SerialPortIo _asySerialPortIo;
		private SerialPortIo _isoSerialPortIo;

		/// <summary>
		/// Gets the physical layer this adapter communicates over.
		/// </summary>
		public abstract DataLinkLayers PhysicalLayer { get; }

		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="asynchronousSerialPort">Serial port used for Tria-Link asynchronous transactions.</param>
		/// <param name="isochronousSerialPort">Serial port used for Tria-Link isochronous transactions.</param>
		/// <param name="endianness">The byte order used for serial data transmission.</param>
		/// <param name="linkFactory">a factory function to create the Tria-Link instance to be associated with this adapter.</param>
		/// <exception cref="System.ArgumentException">The argument <paramref name="endianness"/> specifies an invalid value from the <see cref="Endianness"/> enumeration.</exception>
		public TriaLinkSerialPortAdapter(
			SerialPort asynchronousSerialPort,
			SerialPort isochronousSerialPort,
			Endianness endianness,
			Func<TriaLinkSerialPortAdapter, TriaLinkFifos, ITriaLink> linkFactory)
		{
			// The asynchronous port is required; the isochronous port may be null, in which case
			// both isochronous FIFOs are null and every later isochronous step is skipped.
			if (asynchronousSerialPort == null)
			    throw new ArgumentNullException(nameof(asynchronousSerialPort));
			if (linkFactory == null)
			    throw new ArgumentNullException(nameof(linkFactory));

			// Both receive FIFOs share _openPortSignal, so Reset can clear it while ports are
			// closed and set it again once they are reopened.
			var isoRxFifo = isochronousSerialPort != null
				? new SerialRxFifo(isochronousSerialPort, endianness, _openPortSignal)
                : null;
			var isoTxFifo = isochronousSerialPort != null
				? new SerialTxFifo(isochronousSerialPort, endianness)
                : null;
			// The factory receives this adapter before _disappearsOnReset is assigned, so it must
			// not trigger a reset during construction.
			this.Link = linkFactory(this, new TriaLinkFifos(
				new SerialRxFifo(asynchronousSerialPort, endianness, _openPortSignal), isoRxFifo,
				new SerialTxFifo(asynchronousSerialPort, endianness), isoTxFifo));
			this.Links = new ReadOnlyCollection<ITriaLink>(new[] { this.Link });

			// Checked once here by a WMI query; a port that later changes between virtual and
			// physical keeps the value found at construction.
			this._disappearsOnReset = GetDisappearsOnReset(asynchronousSerialPort.PortName);
		}

        protected virtual void Dispose(bool disposing) {
			// The interlocked exchange makes disposal run at most once, even when called from
			// several threads or again through the Disposed handler.
			if (disposing && Interlocked.CompareExchange(ref _disposed, 1, 0) == 0) {
				var isoPort = this.IsochronousSerialPort;

				((SerialRxFifo)this.Link.RxAsyFifo).Dispose();
				if (isoPort != null) {
					((SerialRxFifo)this.Link.RxIsoFifo).Dispose();
				}

				// Setting the signal releases any reader still waiting on a closed port before the
				// ports and the link are torn down.
				_openPortSignal.Set();

				// Only IOException is caught and logged, so the link is still disposed and
				// Disposed still raised when closing a port fails.
				try {
					this.CloseAsynchronousPort();
					if (isoPort != null) {
						this.CloseIsochronousPort();
					}
				} catch (IOException exception) {
					Melbenex.Diagnostics.Log.Complain("Tria-Link serial port adapter disposal failed.", exception);
				}

				this.Link.Dispose();

				this.OnDisposed();
				// Closed last, after OnDisposed, because handlers and the receive FIFOs may still
				// touch the signal up to that point.
				_openPortSignal.Close();
			}
		}

		internal SerialPort AsynchronousSerialPort {
			get {
				// Only valid because the constructor always builds the receive FIFO as a
				// SerialRxFifo; another FIFO type makes this cast throw.
				return ((SerialRxFifo)this.Link.RxAsyFifo).Port;
			}
		}

		internal SerialPort IsochronousSerialPort {
			get {
				if (this.Link.RxIsoFifo != null)
					return ((SerialRxFifo)this.Link.RxIsoFifo).Port;
				else
					return null;
			}
		}

        public void Dispose() {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        private void OnDisposed() {
            this.Disposed?.Invoke(this, EventArgs.Empty);
        }

		/// <summary>
		/// Returns a <see cref="SerialPort"/> object for the provided serial port name.
		/// </summary>
		/// <param name="portName">Name of serial port.</param>
		/// <returns>The object forthe provided serial port name if the string is not <c>null</c> or <see cref="String.Empty"/>; otherwise <c>null</c>.</returns>
		public static SerialPort AccessSerialPort(string portName) {
			SerialPort port;
			// An empty name yields null rather than an exception; a name absent from GetPortNames
			// throws TriaLinkAdapterException.
			if (string.IsNullOrEmpty(portName)) {
				port = null;
			} else {
				var availableSerialPortNames = SerialPort.GetPortNames();
				if (availableSerialPortNames.Contains(portName)) {
					try {
						SerialPortFixer.Execute(portName);
						port = new SerialPort(portName) { WriteTimeout = DEFAULT_TIMEOUT };
					} catch (IOException exception) {
						throw new TriaLinkAdapterException(string.Format(
							CultureInfo.InvariantCulture,
							"Serial port {0} cannot be used for Tria-Link communication.",
							portName), exception);
					}
				} else
					throw new TriaLinkAdapterException(string.Format(
						CultureInfo.InvariantCulture,
						"Inexistent serial port {0} specified for Tria-Link communication.",
						portName));
			}
			return port;
		}

		#region ITriaLinkAdapter Members

        public ITriaLink Link { get; }

        public virtual TriaLinkRole Role => TriaLinkRole.Unspecified;

        public bool CanChangeRole => false;

        public int DefaultTimeout => DEFAULT_TIMEOUT;

        /// <summary>
        /// Only Unknown and Untouched are accepted; any other role throws because CanChangeRole is
        /// always false.
        /// </summary>
        public void Reset(TriaLinkRole role) {
			switch (role) {
				case TriaLinkRole.Unknown:
				case TriaLinkRole.Untouched:
					var asyPort = this.AsynchronousSerialPort;
					var isoPort = this.IsochronousSerialPort;

					// Captured before closing, so the wait for reconnection is skipped when
					// neither port had been opened yet.
					var isOpened = (asyPort.IsOpen || (isoPort != null && isoPort.IsOpen));

					// Clearing the signal first makes readers block instead of reading from a port
					// that is being closed and reopened.
					_openPortSignal.Reset();
					try {
						this.CloseAsynchronousPort();
						this.CloseIsochronousPort();
					} catch (IOException exception) {
						throw new TriaLinkAdapterException("Failed to close serial port.", exception);
					}

					// Reopening at once would fail while a reset device is still dropping off or
					// settling.
					if (isOpened)
						this.WaitForReconnect();

					try {
						this.OpenAsynchronousPort();
						// Clearing right after opening drops bytes left over from before the
						// reset.
						this.Link.RxAsyFifo.Clear();
					} catch (IOException exception) {
						throw new TriaLinkAdapterException(string.Format(
							CultureInfo.InvariantCulture, "Failed to open asynchronous serial port {0}.",
							asyPort.PortName), exception);
					} catch (UnauthorizedAccessException exception) {
						throw new TriaLinkAdapterException(
							string.Format(CultureInfo.InvariantCulture, "Failed to open asynchronous serial port {0}.",
								asyPort.PortName), exception);
					}

					if (isoPort != null) {
						try {
							this.OpenIsochronousPort();
							this.Link.RxIsoFifo.Clear();
						} catch (IOException exception) {
							throw new TriaLinkAdapterException(string.Format(
								CultureInfo.InvariantCulture, "Failed to open isochronous serial port {0}.",
								isoPort.PortName), exception);
						} catch (UnauthorizedAccessException exception) {
							throw new TriaLinkAdapterException(string.Format(
								CultureInfo.InvariantCulture, "Failed to open isochronous serial port {0}.",
								isoPort.PortName), exception);
						}
					}

					// Set only after both ports reopened; an exception above leaves the signal
					// clear and readers keep waiting.
					_openPortSignal.Set();
					break;

				default:
					throw new InvalidOperationException("Cannot change the role of the Tria-Link serial port adapter.");
			}
		}

		/// <summary>
		/// Issue a reset of the Tria-Link serial communication. This causes synchronization of Tria-Link node addresses.
		/// </summary>
		public void Reset() {
            this.Reset(TriaLinkRole.Unknown);
        }

		private static bool GetDisappearsOnReset(string portName)
		{
			return IsVirtual(portName);
		}

		/// <summary>
		/// Virtual ports leave the port list during reset. The loop waits up to 100 × 100 ms = 10 s
		/// for the name to vanish, then up to another 10 s for it to return. Neither timeout raises
		/// an error. Physical ports just wait the fixed PORT_RESET_TIME of 1500 ms.
		/// </summary>
		private void WaitForReconnect() {
			if (this._disappearsOnReset) {
				var disContinued = false;
				for (var i = 0; i < 100; i++) {
					var availableSerialPortNames = SerialPort.GetPortNames();
					if (!availableSerialPortNames.Contains(this.AsynchronousSerialPort.PortName)) {
						disContinued = true;
						break;
					}
					Thread.Sleep(100);
				}
				// If the port never vanished within the first 10 s, the reappearance wait is
				// skipped entirely.
				if (disContinued) {
					for (var i = 0; i < 100; i++) {
						var availableSerialPortNames = SerialPort.GetPortNames();
						if (availableSerialPortNames.Contains(this.AsynchronousSerialPort.PortName)) {
							break;
						}
						Thread.Sleep(100);
					}
				}
			} else
				Thread.Sleep(PORT_RESET_TIME);
		}

		private void OpenAsynchronousPort() {
			_asySerialPortIo = new SerialPortIo(this.AsynchronousSerialPort);
		}

		private void OpenIsochronousPort() {
			_isoSerialPortIo = new SerialPortIo(this.IsochronousSerialPort);
		}

		/// <summary>
		/// Idempotent: the field is cleared, so closing twice or closing an unopened port does
		/// nothing.
		/// </summary>
		private void CloseAsynchronousPort() {
			if (_asySerialPortIo != null) {
				_asySerialPortIo.Dispose();
				_asySerialPortIo = null;
			}
		}

		private void CloseIsochronousPort() {
			if (_isoSerialPortIo != null) {
				_isoSerialPortIo.Dispose();
				_isoSerialPortIo = null;
			}
		}

		private static string GetPortIfSerial(ManagementObject managementObject, string busReportedDescriptionPart) {
			string portName;
			var busDescription = managementObject[WMI_VIR_COM_DESC_SPEC] as string;
			// Matching is case-insensitive on both sides. A null or empty part never matches.
			if(!String.IsNullOrEmpty(busReportedDescriptionPart) && busDescription?.ToLowerInvariant().Contains(busReportedDescriptionPart.ToLowerInvariant()) == true) {
				var serialPortName = (string)managementObject[WMI_VIR_COM_COM_SPEC];

				// A port whose StatusInfo is missing or not the enabled value is ignored even when
				// its description matches.
				var statusInfo = (ushort?)managementObject[WMI_VIR_COM_STATUS_INFO];
				if (statusInfo.HasValue && statusInfo.Value == WMI_VIR_COM_STATUS_INFO_ENABLED)
					portName = serialPortName;
				else
					portName = null;
			} else
				portName = null;
			return portName;
		}

		/// <summary>
		/// A port counts as virtual when its WMI device instance path starts with USB. A failed WMI
		/// query is logged and treated as not virtual, which makes resets use the fixed delay.
		/// </summary>
		internal static bool IsVirtual(string portName) {
			using (var searcher = new ManagementClass("Win32_SerialPort")) {
				ManagementObjectCollection interfaces;
				try {
					interfaces = searcher.GetInstances();
				} catch (ManagementException exception) {
					Melbenex.Diagnostics.Log.Complain("Failed to determine whether " + portName + " is virtual.", exception);
					return false;
				}
				return interfaces.OfType<ManagementObject>().Any(o =>
					portName.Equals(o[WMI_VIR_COM_COM_SPEC])
					&& ((o[WmiDeviceInstancePathSpec] as string)?.StartsWith(WmiVirComDeviceInstancePathPrefix, StringComparison.Ordinal) ?? false));
			}
		}

		/// <summary>
		/// With autoAttach this blocks until the isochronous port reopens; WaitForNextEvent has no
		/// timeout, so it can wait indefinitely. WMI polls for new serial port instances every
		/// second.
		/// </summary>
		internal void DetachIsochronousChannel(bool autoAttach) {
			this.CloseIsochronousPort();
			// This throws NullReferenceException inside the loop when the adapter has no
			// isochronous port, so autoAttach requires one.
			var port = this.IsochronousSerialPort;
			if (autoAttach) {
				var watchQuery = new WqlEventQuery(
					"__InstanceCreationEvent",
					new TimeSpan(0, 0, 1),
					"TargetInstance isa \"Win32_SerialPort\"");
				using (var watch = new ManagementEventWatcher(watchQuery)) {
					while (!port.IsOpen) {
						var eventResult = watch.WaitForNextEvent();
						var instance = (ManagementBaseObject)(eventResult)[@"TargetInstance"];
						if (!port.IsOpen && port.PortName.Equals(instance[WMI_VIR_COM_COM_SPEC])) {
							this.OpenIsochronousPort();
						}
					}
				}
			}
		}

		/// <summary>
		/// Finds the enumerable set of <see cref="TriaLinkSerialPortAdapter"/> objects.
		/// </summary>
		/// <param name="host">The Host that provides the serial port virtual communications device notifier.</param>
		/// <param name="descriptionPart">The Windows reported device description.</param>
		/// <param name="isochronousDescriptionPart">The Windows reported device description of the isochronous communications device. This parameter can be <c>null</c> or <see cref="string.Empty"/> if it equals <paramref name="descriptionPart"/>.</param>
		/// <param name="factory">Function that constructs new adapters.</param>
		/// <param name="failures">The initialization failures.</param>
		/// <returns>An enumerable <see cref="TriaLinkSerialPortAdapter"/> object.</returns>
		public static TriaLinkSerialPortAdapter[] FindBusUsingWmi(
			IContainer host,
			string descriptionPart, string isochronousDescriptionPart,
			Func<string, string, TriaLinkSerialPortAdapter> factory,
			IList<TriaLinkAdapterException> failures) {

			var asynchronousPortNames = new List<string>();
			var isochronousPortNames = new List<string>();
			using (var interfaces = new ManagementClass(WMI_VIR_COM_CLASS)) {
				ManagementObjectCollection queryResults;
				try {
					queryResults = interfaces.GetInstances();
				} catch (ManagementException exception) {
					throw new TriaLinkAdapterException("Failure during WMI query.", exception);
				}
				// A port matching the asynchronous description is never also counted as
				// isochronous, even when both description parts are equal.
				foreach (var managementObject in queryResults) {
					var name = GetPortIfSerial((ManagementObject)managementObject, descriptionPart);
					if (name != null)
						asynchronousPortNames.Add(name);
					else {
						name = GetPortIfSerial((ManagementObject)managementObject, isochronousDescriptionPart);
						if (name != null)
							isochronousPortNames.Add(name);
					}
				}
			}

			// Ports are paired in WMI enumeration order, so with several of each no particular
			// async/iso pairing is guaranteed.
			if (asynchronousPortNames.Count > 1 && isochronousPortNames.Count > 0)
				Melbenex.Diagnostics.Log.Warn("Found {0} asynchronous and {1} isochronous serial ports. Combining them arbitrarily.", asynchronousPortNames.Count, isochronousPortNames.Count);

			VirtualComDeviceChangeListener listener;
			if (host != null) {
				// One listener is shared per container, and the factory is keyed by
				// descriptionPart, so a later call with the same part replaces the earlier
				// factory.
				listener = VirtualComDeviceChangeListener.GetInstance(host);
				listener.RegisterFactory(descriptionPart, factory);
			} else
				listener = null;

			// Pads the isochronous list with nulls so that Zip keeps every asynchronous port. For
			// example, 3 async and 1 iso give [iso, null, null]. Surplus isochronous ports are
			// dropped.
			var extraAsychronousPorts = Math.Max(0, asynchronousPortNames.Count - isochronousPortNames.Count);
			var zippableIsochronousPortNames = isochronousPortNames
				.Concat(Enumerable.Repeat(null as string, extraAsychronousPorts));

			var portNames = asynchronousPortNames.Zip(zippableIsochronousPortNames, (a, i) => new KeyValuePair<string, string>(a, i));
			var adapters = new List<TriaLinkSerialPortAdapter>(asynchronousPortNames.Count);
			foreach (var portName in portNames) {
				TriaLinkSerialPortAdapter adapter;
				try {
					adapter = factory(portName.Key, portName.Value);
				} catch (TriaLinkAdapterException exception) {
					// Failures are collected and the scan continues, so the returned array can be
					// shorter than the number of matched ports.
					failures.Add(exception);
					continue;
				}
				adapters.Add(adapter);

				if (listener != null)
					listener.RegisterInstance(adapter);
			}
			return adapters.ToArray();
		}
		#region ITriaLinkAdapter unimplemented
		public IReadOnlyList<ITriaLink> Links { get; }

		public bool HasSdramFifo => false;

		public ISdramTxFifo SdramFifo => null;

		public bool SupportsTime => false;

		public Timestamp CurrentTime => default(Timestamp);

		#endregion
		#region ITriaLinkAdapter.Name unimplemented

		string ITriaLinkAdapter.Name => null;

		#endregion

		#region ITriaAdapter.Description unimplemented
		string ITriaLinkAdapter.Description => null;
		#endregion
		#endregion

		public object Site => this.AsynchronousSerialPort.PortName;

		public bool IsHosted => false;

		public virtual string SlownessReason => null;

		#region IDisposable Members

		public event EventHandler Disposed;
		#endregion

		#region Deprecated

		[EditorBrowsable(EditorBrowsableState.Never)]
		public const string MoveToLinkDeprecation = "Get the property from the Link.";

		/// <exception cref="NotSupportedException">Thrown when calling this function.</exception>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public static TimestampSource ThrowTimestampSourceDeprecation() {
			throw new NotSupportedException("This function is now obsolete. " + MoveToLinkDeprecation);
		}

		/// <exception cref="NotSupportedException">Thrown when calling this function.</exception>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public static bool ThrowLocalBusAccessIsCpuBoundDeprecation() {
			throw new NotSupportedException("This function is now obsolete. " + MoveToLinkDeprecation);
		}

		/// <summary>
		/// Specifies, which time synchronization (global or FIFO) shall be used by the target the host is connected to.
		/// </summary>
		/// <exception cref="NotSupportedException">Thrown when calling this function.</exception>
		[Obsolete(MoveToLinkDeprecation, true), EditorBrowsable(EditorBrowsableState.Never)]
		public virtual TimestampSource TimestampSourcePriority => ThrowTimestampSourceDeprecation();

		/// <exception cref="NotSupportedException">Thrown when calling this function.</exception>
		[Obsolete(MoveToLinkDeprecation, true), EditorBrowsable(EditorBrowsableState.Never)]
		public virtual bool LocalBusAccessIsCpuBound => ThrowLocalBusAccessIsCpuBoundDeprecation();

		#endregion
	}
}
