using System;
using System.IO;
using System.IO.Ports;

namespace Melbenex.TriaLink.Adapter.Serial {

	/// <summary>
	/// Holds a serial port of a <see cref="TriaLinkSerialPortAdapter"/> open: it opens the port when
	/// constructed and closes it when disposed.
	/// </summary>
	internal sealed class SerialPortIo : IDisposable {

		private readonly SerialPort _port;
		private bool _disposed;

		/// <summary>
		/// Opens <paramref name="port"/> unless it is open already.
		/// </summary>
		/// <exception cref="IOException">The port cannot be opened.</exception>
		/// <exception cref="UnauthorizedAccessException">The port is in use.</exception>
		internal SerialPortIo(SerialPort port) {
			_port = port ?? throw new ArgumentNullException(nameof(port));
			if (!port.IsOpen)
				port.Open();
		}

		/// <summary>
		/// Gets the serial port.
		/// </summary>
		internal SerialPort Port => _port;

		/// <summary>
		/// Closes the port.
		/// </summary>
		public void Dispose() {
			if (_disposed)
				return;
			_disposed = true;
			try {
				if (_port.IsOpen) {
					_port.DiscardInBuffer();
					_port.DiscardOutBuffer();
					_port.Close();
				}
			}
			catch (IOException) {
				// A virtual port may have vanished already; it is closed all the same.
			}
		}
	}
}
