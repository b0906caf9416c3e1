using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.IO.Ports;
using Melbenex.IO;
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
    /// Lower case part of the description Windows reports for the serial ports of a PAL bus.
    /// </summary>
    const string DescriptionPart = "palbus";

    PalBusSerialAdapter(SerialPort asynchronousSerialPort, SerialPort isochronousSerialPort)
      : base(asynchronousSerialPort, isochronousSerialPort, Endianness.Little, PalBusTriaLink.Create) {
    }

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
      return new PalBusSerialAdapter(asynchronousSerialPort, isochronousSerialPort);
    }

    /// <summary>
    /// Creates a PAL serial port adapter that this host can work with.
    /// </summary>
    /// <param name="asynchronousSerialPortName">Port name of the asynchronous port.</param>
    /// <param name="isochronousSerialPortName">Port name of the isosynchronous port, or <c>null</c> for a link without isochronous port.</param>
    /// <returns>a serial port adapter.</returns>
    /// <exception cref="TriaLinkAdapterException">A port does not exist or cannot be used.</exception>
    public static TriaLinkSerialPortAdapter Create(string asynchronousSerialPortName, string isochronousSerialPortName) {
      return new PalBusSerialAdapter(AccessSerialPort(asynchronousSerialPortName), AccessSerialPort(isochronousSerialPortName));
    }

    /// <summary>
    /// Searches TriaLink adapters and returns the corresponding devices that are contained in <paramref name="host"/>.
    /// </summary>
    /// <param name="host">The host whose child components are examined.</param>
    /// <param name="failures">The obtained failures, or <c>null</c>, while searching.</param>
    /// <returns>An array of <see cref="TriaLinkSerialPortAdapter"/>s.</returns>
    public static TriaLinkSerialPortAdapter[] FindTriaLinkAdapters(IContainer host, List<TriaLinkAdapterException> failures) {
      failures = failures ?? new List<TriaLinkAdapterException>();
      try {
        return FindBusUsingWmi(host, DescriptionPart, null, Create, failures);
      } catch (TriaLinkAdapterException x) {
        failures.Add(x);
      } catch (Exception x) when (x is PlatformNotSupportedException || x is NotImplementedException || x is TypeInitializationException) {
        // Without the management instrumentation of Windows, no serial ports are found.
        failures.Add(new TriaLinkAdapterException("Serial ports of a PAL bus cannot be searched on this platform.", x));
      }
      return new TriaLinkSerialPortAdapter[0];
    }

    /// <summary>
    /// Gets the physical layer of this device.
    /// </summary>
    public override DataLinkLayers PhysicalLayer { get { return DataLinkLayers.PalBus; } }
  }
}
