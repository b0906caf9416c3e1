/*
 * Sends TriaLink packets over a NetworkChannel right away. Each packet's words are written byte by
 * byte into a shared buffer, which is then passed to the channel in a single Send. Both Enqueue
 * overloads hold one lock, because they share that buffer. Nothing is ever queued, so the FIFO
 * never reports itself as full or as holding packets.
 */
using System;
using System.Net.Sockets;

namespace Melbenex.TriaLink.Adapter.Net
{
	/// <summary>
	/// Sending TriaLink packets to an <see cref="ITriaLinkDevice"/>.
	/// </summary>
	internal class NetTxFifo : ITxFifo
	{
		const int BytesPerWord = 4;
		const int BytesPerPacket = 32;

		private readonly TriaLinkNetAdapter _owner;
		private readonly NetworkChannel _channel;

		private readonly object _cs = new object();

		/// <summary>
		/// Starts at one packet's size and grows for larger batches. It is never shrunk.
		/// </summary>
		private byte[] _buffer = new byte[BytesPerPacket];

		public NetTxFifo(TriaLinkNetAdapter owner, NetworkChannel channel)
		{
			_owner = owner;
			_channel = channel;
		}

		public void Enqueue(TamValue32[] packet)
		{
			lock (_cs)
			{
				for (var wordIndex = 0; wordIndex < packet.Length; wordIndex++)
				{
					var value = packet[wordIndex];
					var bytePos = wordIndex * BytesPerWord;
					for (var byteIndex = 0; byteIndex < BytesPerWord; byteIndex++)
						_buffer[bytePos + byteIndex] = value[byteIndex];
				}

				try
				{
					// Always sends 32 bytes, whatever packet.Length is.
					_channel.Send(_buffer, BytesPerPacket);
				}
				catch (SocketException e)
				{
					// Failures are ignored only when the owner detects that the device has
					// disappeared.
					if (_owner?.DetectDisappearance(e) != true)
						throw new FifoException("Could not send a packet.", e);
				}
			}
		}

		public void Enqueue(TamValue32[][] packets, int length)
		{
			if (packets == null)
				throw new ArgumentNullException(nameof(packets));
			if (length > packets.Length)
				throw new ArgumentOutOfRangeException(nameof(length));

			lock (_cs)
			{
				// A negative length yields 0 bytes, so the loop is skipped and an empty send is
				// made.
				var byteCount = Math.Max(length, 0) * BytesPerPacket;
				if (_buffer.Length < byteCount)
					_buffer = new byte[byteCount];
				var pos = 0;
				for (var i = 0; i < length; i++)
				{
					var packet = packets[i];
					// Null entries write nothing, but byteCount still reserves their 32 bytes.
					if (packet != null)
					{
						for (var wordIndex = 0; wordIndex < packet.Length; wordIndex++)
						{
							var value = packet[wordIndex];
							// pos counts words across all packets, so the first word of the second
							// 8-word packet lands at 8 * 4 = 32.
							var bytePos = pos * BytesPerWord;
							for (var byteIndex = 0; byteIndex < BytesPerWord; byteIndex++)
								_buffer[bytePos + byteIndex] = value[byteIndex];
							pos++;
						}
					}
				}
				try
				{
					_channel.Send(_buffer, byteCount);
				}
				catch (SocketException e)
				{
					if (_owner?.DetectDisappearance(e) != true)
						throw new FifoException("Could not send packets.", e);
				}
			}
		}

		/// <summary>
		/// Sending is synchronous, so there is never a backlog to report.
		/// </summary>
		public bool IsFull => false;
		public int Count => 0;
	}
}
