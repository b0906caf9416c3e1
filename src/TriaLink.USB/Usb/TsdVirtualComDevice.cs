/*
 * Wraps a USB virtual COM port as a Tria-Link adapter. FindTriaLinkAdapters hands the WMI
 * description string and the Create factory to the base FindBusUsingWmi. For each port that search
 * yields, Create opens it, enables DTR and RTS handshaking and builds the adapter. The base class
 * receives little-endian byte order and the VirtualComTsdLink factory for the adapter's link.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.IO.Ports;
using Melbenex.IO;
using Melbenex.TriaLink.Adapter.Serial;

namespace Melbenex.TriaLink.Adapter.Usb
{
    internal sealed class TsdVirtualComDevice : TriaLinkSerialPortAdapter
    {
        /// <summary>
        /// Passed verbatim, trailing space included, as the description argument of
        /// FindBusUsingWmi.
        /// </summary>
        private const string WmiDescription = "tria-link ";

        // The serial port must be opened, configured and checked
        // for Tria-Link&reg; presence by the caller.
        internal TsdVirtualComDevice(SerialPort port) : base(port, null,
            Endianness.Little, VirtualComTsdLink.Create) { }

        [ExcludeFromCodeCoverage]
        [SuppressMessage(
            "Microsoft.Design", "CA1062:Validate arguments of public methods",
            Justification = "If null was passed, an ArgumentException will be thrown later, and that's okay.")]
        public static ITriaLinkAdapter[] FindTriaLinkAdapters(
            IContainer host, IList<TriaLinkAdapterException> failures)
        {
            return FindBusUsingWmi(host, WmiDescription, null, Create, failures);
        }

        /// <summary>
        /// The second parameter is ignored; only the port name is used.
        /// </summary>
        static TriaLinkSerialPortAdapter Create(string asynchronousSerialPortName, string unused)
        {
            var port = AccessSerialPort(asynchronousSerialPortName);
            // DTR and RTS/CTS hardware handshaking are set here, before the constructor, because
            // the constructor expects an already configured port.
            port.DtrEnable = true;
            port.Handshake = Handshake.RequestToSend;
            return new TsdVirtualComDevice(port);
        }

        public override TriaLinkRole Role => TriaLinkRole.Unspecified;

        public override string SlownessReason =>
            "The device is operated via a slow USB connection, instead of using the fast Tria-Link.";

        public override DataLinkLayers PhysicalLayer => DataLinkLayers.DeviceUsb;

        sealed class VirtualComTsdLink : TsdLink
        {
            internal static ITriaLink Create(ITriaLinkAdapter adapter, TriaLinkFifos fifos)
            {
                return new VirtualComTsdLink(adapter, fifos);
            }

            VirtualComTsdLink(ITriaLinkAdapter adapter, TriaLinkFifos fifos) : base(adapter, fifos) { }

            /// <summary>
            /// The virtual COM link reports a fixed global session threshold of 1, whatever device
            /// is attached.
            /// </summary>
            public override int GlobalSessionThreshold => 1;

            public override BootManager CreateBootManager(ITriaLinkBootProtocol protocol) =>
                new TsdBootManager(protocol, true);
        }
    }
}
