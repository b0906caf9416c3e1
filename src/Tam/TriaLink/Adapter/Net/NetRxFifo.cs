/*
 * Receives TriaLink packets over a NetworkChannel. Each time the channel raises Restarted,
 * _bufferCount byte buffers are created and handed to a CallbackSorter, with SubmitBuffer as the
 * posting step and OnDataReceived as the completion step. Each completed receipt must hold a whole
 * number of 32-byte packets. It is split into 8-word packets that become the pending set,
 * PacketsReceived is raised, and the same context is submitted again. Consumers take pending
 * packets one at a time with Dequeue or all at once with Flush, and Count tracks how many remain.
 */
using System;
using System.Net.Sockets;
using Melbenex.Threading;

namespace Melbenex.TriaLink.Adapter.Net
{
	/// <summary>
	/// Receiving TriaLink packets from an <see cref="ITriaLinkDevice"/>.
	/// </summary>
	/// <remarks>
	/// This instance will use three buffers, two as posted and one for
	/// flushing.
	/// </remarks>
	internal class NetRxFifo : IRxFifo
	{
		const int BytesPerWord = 4;
		/// <summary>
		/// Evaluates to 5, so shifting by it multiplies or divides by 32 bytes per packet.
		/// </summary>
		static readonly int BytesPerPacketShift = (int)Math.Log(32d, 2.0);
		const int BytesPerPacket = 32;

		private readonly TriaLinkNetAdapter _owner;
		private readonly NetworkChannel _channel;
		private readonly int _bufferCount;
		private readonly int _bufferSize;
		private TamValue32[][] _dataToFlush = Array.Empty<TamValue32[]>();

		public NetRxFifo(TriaLinkNetAdapter owner, NetworkChannel channel, int bufferCount, int bufferSize)
		{
			_owner = owner;
			_bufferCount = bufferCount;
			// The constructor argument counts packets, so 16 packets become 16 << 5 = 512 bytes
			// per buffer.
			_bufferSize = bufferSize << BytesPerPacketShift;
			_channel = channel;
			_channel.Restarted += OnChannelRestart;
		}

		private void SubmitBuffer(Action<ReadContext> sorter, ReadContext context)
		{
			try
			{
				_channel.ReceiveAsync(context.Buffer, count =>
				{
					context.Count = count;
					sorter(context);
				});
			}
			catch (SocketException e)
			{
				// A socket error is swallowed only when the owner reports the device as gone; with
				// no owner, it becomes a FifoException.
				if (_owner?.DetectDisappearance(e) != true)
					throw new FifoException("Initializing network receive FIFO failed.", e);
			}
			catch (ObjectDisposedException)
			{
				// FIFO already closed.
			}
		}

		private sealed class ReadContext : CallbackContext
		{
			public byte[] Buffer { get; set; }
			public int Count { get; internal set; }
			public CallbackSorter<ReadContext> Sorter { get; internal set; }
		}

		private void OnChannelRestart(object sender, EventArgs args)
		{
			// Now, inject buffers into channel.
			var sorter = new CallbackSorter<ReadContext>(SubmitBuffer, OnDataReceived, _bufferCount);
			for (var i = 0; i < _bufferCount; i++)
			{
				sorter.Submit(new ReadContext { Buffer = new byte[_bufferSize], Sorter = sorter });
			}
		}

		static TamValue32[][] ConvertToPackets(int byteCount, byte[] array)
		{
			// 96 received bytes give 96 >> 5 = 3 packets; the caller has already rejected any
			// remainder.
			var packetCount = byteCount >> BytesPerPacketShift;
			var packets = new TamValue32[packetCount][];
			var bytePos = 0;
			for (var packetIndex = 0; packetIndex < packetCount; packetIndex++)
			{
				var packet = new TamValue32[8];
				for (var wordIndex = 0; wordIndex < 8; wordIndex++)
				{
					packet[wordIndex] = new TamValue32(BitConverter.ToUInt32(array, bytePos));
					bytePos += BytesPerWord;
				}
				packets[packetIndex] = packet;
			}
			return packets;
		}

		private void OnDataReceived(ReadContext context)
		{
			var byteCount = context.Count;
			if (byteCount > 0)
			{
				// 100 bytes give 3 packets with remainder 4, which throws below.
				var packetCount = Math.DivRem(byteCount, BytesPerPacket, out var remainder);
				Count = packetCount;
				if (remainder != 0)
					throw new NotImplementedException(
						$"Fragmented packets from network ({remainder} bytes) not " +
						$" supported. Please investigate the device firmware, p.e. for a LWIP stack the TCP_MSS parameter (and TCP_WND, consequently).");
				// Replaces any packets from an earlier receipt that are still pending.
				_dataToFlush = ConvertToPackets(byteCount, context.Buffer);
				PacketsReceived?.Invoke(this, EventArgs.Empty);
			}

			// Reinstall the asynchronous read task after beeing notified.
			try
			{
				// The bytes were already copied into TamValue32 packets, so the same buffer can be
				// posted again.
				context.Sorter.Submit(context);
			}
			catch (FifoException e)
			{
				Melbenex.Diagnostics.Log.Complain("Network receiving stopped.", e);
			}
		}

		public event EventHandler PacketsReceived;

		public bool NotificationSupported => true;

		/// <summary>
		/// Channels with out-of-order delivery get no ordering bias; the others get BaseBin.
		/// </summary>
		TriaLinkOrderingBias IRxFifo.OrderingBias =>
			_channel.OutOfOrderDelivery
			? TriaLinkOrderingBias.None
			: TriaLinkOrderingBias.BaseBin;

		/// <summary>
		/// Returns null when nothing is pending. Each call copies the remaining packets into a new
		/// array.
		/// </summary>
		public TamValue32[] Dequeue()
		{
			TamValue32[] packet;
			if (_dataToFlush.Length > 0)
			{
				packet = _dataToFlush[0];
				// Dequeue returns the first packet and keeps the rest of that receipt.
				var rest = new TamValue32[_dataToFlush.Length - 1][];
				Array.Copy(_dataToFlush, 1, rest, 0, rest.Length);
				_dataToFlush = rest;
				Count = rest.Length;
			}
			else
			{
				packet = null;
			}
			return packet;
		}

		/// <summary>
		/// Hands over the pending array itself and leaves an empty one behind.
		/// </summary>
		public TamValue32[][] Flush()
		{
			var result = _dataToFlush;
			Clear();
			return result;
		}

		public void Clear()
		{
			_dataToFlush = Array.Empty<TamValue32[]>();
			Count = 0;
		}

		public int Count { get; private set; }
	}
}
