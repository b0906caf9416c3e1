using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Ports;
using System.Threading;
using Melbenex.Diagnostics;
using Melbenex.IO;

namespace Melbenex.TriaLink.Adapter.Serial {

	/// <summary>
	/// Converts between packets and the bytes sent over a serial port: each packet is eight
	/// words of four bytes, in the byte order of the port.
	/// </summary>
	internal static class SerialPacketFormat {
		internal const int WordsPerPacket = 8;
		internal const int BytesPerPacket = WordsPerPacket * 4;

		internal static void ToBytes(TamValue32[] packet, Endianness endianness, byte[] bytes, int offset) {
			for (var i = 0; i < WordsPerPacket; i++) {
				var word = i < packet.Length ? packet[i].AsUInt32 : 0u;
				for (var b = 0; b < 4; b++) {
					var shift = endianness == Endianness.Big ? 24 - 8 * b : 8 * b;
					bytes[offset + 4 * i + b] = (byte)(word >> shift);
				}
			}
		}

		internal static TamValue32[] FromBytes(byte[] bytes, Endianness endianness) {
			var packet = new TamValue32[WordsPerPacket];
			for (var i = 0; i < WordsPerPacket; i++) {
				uint word = 0;
				for (var b = 0; b < 4; b++) {
					var shift = endianness == Endianness.Big ? 24 - 8 * b : 8 * b;
					word |= (uint)bytes[4 * i + b] << shift;
				}
				packet[i] = new TamValue32(word);
			}
			return packet;
		}

		internal static void CheckEndianness(Endianness endianness) {
			if (endianness != Endianness.Little && endianness != Endianness.Big)
				throw new ArgumentException("Invalid byte order.", nameof(endianness));
		}
	}

	/// <summary>
	/// Receives packets from a serial port. A reader thread collects the bytes of whole packets
	/// while the port is open; it waits on the open port signal while the adapter reopens the port.
	/// </summary>
	internal sealed class SerialRxFifo : IRxFifo, IDisposable {
		private readonly Endianness _endianness;
		private readonly EventWaitHandle _openPortSignal;
		private readonly Queue<TamValue32[]> _packets = new Queue<TamValue32[]>();
		private readonly Thread _reader;
		private volatile bool _disposed;

		internal SerialRxFifo(SerialPort port, Endianness endianness, EventWaitHandle openPortSignal) {
			SerialPacketFormat.CheckEndianness(endianness);
			Port = port ?? throw new ArgumentNullException(nameof(port));
			_endianness = endianness;
			_openPortSignal = openPortSignal ?? throw new ArgumentNullException(nameof(openPortSignal));
			_reader = new Thread(Read) { IsBackground = true, Name = "Tria-Link: Serial receive " + port.PortName };
			_reader.Start();
		}

		/// <summary>
		/// Gets the serial port.
		/// </summary>
		internal SerialPort Port { get; }

		private void Read() {
			var buffer = new byte[SerialPacketFormat.BytesPerPacket];
			var count = 0;
			while (!_disposed) {
				try {
					if (!Port.IsOpen) {
						count = 0;
						// The adapter sets the signal once its ports are open.
						_openPortSignal.WaitOne(100);
						if (!Port.IsOpen) {
							Thread.Sleep(10);
							continue;
						}
					}
					var read = Port.Read(buffer, count, buffer.Length - count);
					count += read;
					if (count < buffer.Length)
						continue;
					count = 0;
					var packet = SerialPacketFormat.FromBytes(buffer, _endianness);
					lock (_packets)
						_packets.Enqueue(packet);
					PacketsReceived?.Invoke(this, EventArgs.Empty);
				}
				catch (TimeoutException) {
				}
				catch (Exception x) when (x is IOException || x is InvalidOperationException || x is ObjectDisposedException || x is UnauthorizedAccessException) {
					// The port was closed, e.g. by a reset of the adapter; reading resumes when it is open again.
					count = 0;
					if (!_disposed)
						Thread.Sleep(10);
				}
			}
		}

		#region IRxFifo Members

		public event EventHandler PacketsReceived;

		public bool NotificationSupported => true;

		public TriaLinkOrderingBias OrderingBias => TriaLinkOrderingBias.Monotonic;

		public int Count {
			get {
				lock (_packets)
					return _packets.Count;
			}
		}

		public TamValue32[] Dequeue() {
			lock (_packets)
				return _packets.Count > 0 ? _packets.Dequeue() : null;
		}

		public TamValue32[][] Flush() {
			lock (_packets) {
				var result = _packets.ToArray();
				_packets.Clear();
				return result;
			}
		}

		public void Clear() {
			lock (_packets)
				_packets.Clear();
			try {
				if (Port.IsOpen)
					Port.DiscardInBuffer();
			}
			catch (Exception x) when (x is IOException || x is InvalidOperationException) {
				Log.Warn("Failed to discard the input of serial port " + Port.PortName + ".");
			}
		}

		#endregion

		public void Dispose() {
			_disposed = true;
		}
	}

	/// <summary>
	/// Sends packets through a serial port.
	/// </summary>
	internal sealed class SerialTxFifo : ITxFifo {
		private readonly Endianness _endianness;

		internal SerialTxFifo(SerialPort port, Endianness endianness) {
			SerialPacketFormat.CheckEndianness(endianness);
			Port = port ?? throw new ArgumentNullException(nameof(port));
			_endianness = endianness;
		}

		/// <summary>
		/// Gets the serial port.
		/// </summary>
		internal SerialPort Port { get; }

		public bool IsFull => false;

		public int Count {
			get {
				try {
					return Port.IsOpen ? Port.BytesToWrite / SerialPacketFormat.BytesPerPacket : 0;
				}
				catch (InvalidOperationException) {
					return 0;
				}
			}
		}

		public void Enqueue(TamValue32[] packet) {
			if (packet == null)
				throw new ArgumentNullException(nameof(packet));
			Enqueue(new[] { packet }, 1);
		}

		public void Enqueue(TamValue32[][] packets, int length) {
			if (packets == null)
				throw new ArgumentNullException(nameof(packets));
			var bytes = new byte[length * SerialPacketFormat.BytesPerPacket];
			for (var i = 0; i < length; i++)
				SerialPacketFormat.ToBytes(packets[i], _endianness, bytes, i * SerialPacketFormat.BytesPerPacket);
			try {
				lock (Port)
					Port.Write(bytes, 0, bytes.Length);
			}
			catch (Exception x) when (x is IOException || x is InvalidOperationException || x is TimeoutException || x is UnauthorizedAccessException) {
				throw new FifoException("Failed to send packets via serial port " + Port.PortName + ".", x);
			}
		}
	}
}
