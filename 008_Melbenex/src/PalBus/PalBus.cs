using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.IO.Ports;
using Melbenex.TriaLink;
using Melbenex.TriaLink.Adapter;
using Melbenex.TriaLink.Adapter.Serial;
using Melbenex.TriaLink.Sessions;

namespace Melbenex.PalBus {
  /// <summary>
  /// Provides methods to configure TriaLink serial port adapters.
  /// </summary>
  public class PalBusSerialAdapter : TriaLinkSerialPortAdapter {
    /// <summary>
    /// Creates a PAL serial port adapter that this host can work with.
    /// </summary>
    /// <param name="asynchronousSerialPort">The asynchronous port.</param>
    /// <param name="isochronousSerialPort">The isosynchronous port.</param>
    /// <returns>a serial port adapter.</returns>
    /// <exception cref="PlatformNotSupportedException">The serial ports are not supported by .NET.</exception>
    /// <exception cref="ArgumentNullException"><paramref name="asynchronousSerialPort"/> is <c>null</c>.</exception>
    /// <exception cref="SecurityException"> The caller does not have the appropriate <see cref="System.Security.Permissions.SecurityPermission"/> to access unmanaged code.</exception>
    /// <exception cref="ArgumentException">The serial ports are not equal and they fail to support a common data link layer.</exception>
    public static TriaLinkSerialPortAdapter Create(SerialPort asynchronousSerialPort, SerialPort isochronousSerialPort) {
      // Either port may be null; checking the pair is left to the adapter properties.
      return new PalBusSerialAdapter {
        AsynchronousSerialPort = asynchronousSerialPort,
        IsochronousSerialPort = isochronousSerialPort
      };
    }

    /// <summary>
    /// Creates a PAL serial port adapter that this host can work with.
    /// </summary>
    /// <param name="asynchronousSerialPortName">Port name of the asynchronous port or <c>null</c> in case of a pure isochronous link.</param>
    /// <param name="isochronousSerialPortName">Port name of the isosynchronous port.</param>
    /// <returns>a serial port adapter.</returns>
    /// <exception cref="PlatformNotSupportedException">The serial ports are not supported by .NET.</exception>
    /// <exception cref="ArgumentNullException">portName is <c>null</c>.</exception>
    /// <exception cref="SecurityException"> The caller does not have the appropriate <see cref="System.Security.Permissions.SecurityPermission"/> to access unmanaged code.</exception>
    /// <exception cref="ArgumentException">The serial ports are not equal and they fail to support a common data link layer.</exception>
    public static TriaLinkSerialPortAdapter Create(string asynchronousSerialPortName, string isochronousSerialPortName) {
      // A null asynchronous name gives an isochronous-only link; the isochronous name is required.
      return new PalBusSerialAdapter {
        AsynchronousSerialPort = asynchronousSerialPortName != null ? new SerialPort(asynchronousSerialPortName) : null,
        IsochronousSerialPort = new SerialPort(isochronousSerialPortName)
      };
    }

    /// <summary>
    /// Searches TriaLink adapters and returns the corresponding devices that are contained in <paramref name="host"/>.
    /// </summary>
    /// <param name="host">The host whose child components are examined.</param>
    /// <param name="failures">The obtained failures, or <c>null</c>, while searching.</param>
    /// <returns>An array of <see cref="TriaLinkSerialPortAdapter"/>s.</returns>
    public static TriaLinkSerialPortAdapter[] FindTriaLinkAdapters(IContainer host, List<TriaLinkAdapterException> failures) {
      // Each candidate found becomes a PAL adapter; failures are wrapped as serial port adapter
      // errors.
      return FindTriaLinkAdapters(host, createAdapter, (p, f) => new SerialPortAdapterException(p, f), failures);
    }

    static TriaLinkSerialPortAdapter createAdapter(object id) {
      // The id must be a SerialPort, otherwise the cast throws.
      return new PalBusSerialAdapter { SerialPort = (SerialPort)id };
    }

    /// <summary>
    /// Gets the physical layer of this device.
    /// </summary>
    public override DataLinkLayers PhysicalLayer { get { return DataLinkLayers.Asynchronous | DataLinkLayers.Isochronous; } }
  }

  internal sealed partial class PalBusEnumerator : ReadOnlyCollection<IAddressControlResponse>, IAddressControlResponseHandler {
    public void Reset() {
    }

    public void OnAddressControlResponse(IAddressControlResponse response) {
    }

    /// <summary>
    /// This enumerator never expects address conflicts; the handlers have no effect.
    /// </summary>
    public bool ExpectConflicts { get { return false; } }

    public void OnSessionTimeout(ISession session) {
    }
  }
}
