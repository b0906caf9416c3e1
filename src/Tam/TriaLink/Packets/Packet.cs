using System;
using System.Diagnostics;
using System.Globalization;
using System.Text;
using Melbenex.Diagnostics;
using Melbenex.TriaLink.Adapter;

namespace Melbenex.TriaLink.Packets {

	/// <summary>
	/// Provides access to one Tria-Link packet: eight 32-bit words, the first holding the
	/// connection header (source, destination, ports, endpoint and response flag).
	/// Detailed description of the packet format can be found in the <a href="initial.htm">Melbenex Communication Reference Manual</a>.
	/// </summary>
	public abstract class Packet : ITriaLinkResponse {

		/// <summary>
		/// The number of 32-bit words of a packet.
		/// </summary>
		public const int WordCount = 8;

		/// <summary>
		/// The number of bytes of a packet.
		/// </summary>
		public const int TotalByteSize = WordCount * 4;

		private readonly TamValue32[] _data;

		/// <summary>
		/// Constructs an empty packet; the derived class fills the words.
		/// </summary>
		protected Packet() {
			_data = new TamValue32[WordCount];
		}

		/// <summary>
		/// Constructs the packet out of given packet data, e.g. as read from a receive FIFO.
		/// </summary>
		/// <param name="packetData">Packet data; the array is used as it is.</param>
		protected Packet(TamValue32[] packetData) {
			_data = packetData ?? throw new ArgumentNullException(nameof(packetData));
		}

		/// <summary>
		/// Constructs the response for <paramref name="request"/>: it goes from
		/// <paramref name="sourceAddress"/> back to the source station and port of the request, on
		/// the same endpoint, and expects no response.
		/// </summary>
		/// <param name="request">The request for which to construct a response.</param>
		/// <param name="sourceAddress">The address where the packet is to be sent from.</param>
		/// <param name="sourcePort">The port number to set as source port.</param>
		protected Packet(Packet request, byte sourceAddress, Port sourcePort)
			: this() {
			if (request == null)
				throw new ArgumentNullException(nameof(request));
			this[0] = (TamValue32)((uint)sourceAddress << 8 & (uint)HeaderMask.Source
				| (uint)request.Source << 16 & (uint)HeaderMask.Destination
				| (uint)sourcePort << 24 & (uint)HeaderMask.SourcePort
				| (uint)request.SourcePort << 26 & (uint)HeaderMask.DestinationPort
				| (uint)request[0] & (uint)HeaderMask.Destination2);
		}

		/// <summary>
		/// Constructs a packet from <paramref name="source"/> to <paramref name="destination"/>.
		/// The endpoint of the destination selects the endpoint flag.
		/// </summary>
		protected Packet(TriaLinkEndPoint source, TriaLinkEndPoint destination, bool expectResponse)
			: this() {
			this[0] = (TamValue32)((uint)source.Address << 8 & (uint)HeaderMask.Source
				| (uint)destination.Address << 16 & (uint)HeaderMask.Destination
				| (uint)source.Port << 24 & (uint)HeaderMask.SourcePort
				| (uint)destination.Port << 26 & (uint)HeaderMask.DestinationPort);
			if (destination.EndPointType == TriaLinkEndpointType.Two)
				this[0] = (TamValue32)((uint)this[0] | (uint)HeaderMask.Destination2);
			if (expectResponse)
				this[0] = (TamValue32)((uint)this[0] | (uint)HeaderMask.ExpectResponse);
		}

		/// <summary>
		/// Gets or sets the word at <paramref name="index"/>.
		/// </summary>
		public TamValue32 this[int index] {
			get => _data[index];
			set => _data[index] = value;
		}

		/// <summary>
		/// Gets the address of the station the packet comes from.
		/// </summary>
		public byte Source => (byte)(((uint)_data[0] & (uint)HeaderMask.Source) >> 8);

		/// <summary>
		/// Gets the address of the station or group the packet goes to.
		/// </summary>
		public byte Destination => (byte)(((uint)_data[0] & (uint)HeaderMask.Destination) >> 16);

		/// <summary>
		/// Gets the port the packet comes from.
		/// </summary>
		public Port SourcePort => (Port)(((uint)_data[0] & (uint)HeaderMask.SourcePort) >> 24);

		/// <summary>
		/// Gets the port the packet goes to.
		/// </summary>
		public Port DestinationPort => (Port)(((uint)_data[0] & (uint)HeaderMask.DestinationPort) >> 26);

		/// <summary>
		/// Gets the endpoint (Tria-Link cable) of the destination.
		/// </summary>
		public TriaLinkEndpointType EndpointType => ConnectionHeader.GetEndpointType((uint)_data[0]);

		/// <summary>
		/// Gets a value indicating whether the sender expects a response.
		/// </summary>
		public bool ExpectResponse => ((uint)_data[0] & (uint)HeaderMask.ExpectResponse) != 0;

		/// <summary>
		/// Gets the address of the station that sent this packet.
		/// </summary>
		public byte SenderAddress => Source;

		/// <summary>
		/// Gets the words of this packet; the array is not copied.
		/// </summary>
		public TamValue32[] GetRawData() => _data;

		/// <summary>
		/// Enqueues this packet into <paramref name="txFifo"/>.
		/// </summary>
		public void Enqueue(ITxFifo txFifo) {
			if (txFifo == null)
				throw new ArgumentNullException(nameof(txFifo));
			txFifo.Enqueue(_data);
		}

		/// <summary>
		/// Logs a sent packet when verbose tracing is on.
		/// </summary>
		internal static void LogTxIfVerbose(TamValue32[] data, TriaLinkEndpointType endPoint) {
			if (Endpoint.Verbose)
				Log.Talk(TraceEventType.Verbose, Format(data, endPoint, true));
		}

		/// <summary>
		/// Formats the words of a packet in hex, prefixed by the endpoint and the direction.
		/// </summary>
		internal static string Format(TamValue32[] data, TriaLinkEndpointType endPoint, bool tx) {
			var text = new StringBuilder();
			text.Append("Tria-Link ").Append(endPoint == TriaLinkEndpointType.Two ? "2 " : "1 ").Append(tx ? "=>" : "<=");
			foreach (var word in data)
				text.Append(' ').Append(word.AsUInt32.ToString("X8", CultureInfo.InvariantCulture));
			return text.ToString();
		}

		/// <inheritdoc />
		public override string ToString() => Format(_data, EndpointType, false);

		/// <summary>
		/// Bit fields of the connection header in word 0.
		/// </summary>
		[Flags]
		internal enum HeaderMask : uint {
			Source = 0x0000ff00,
			Destination = 0x00ff0000,
			SourcePort = 0x03000000,
			DestinationPort = 0x0c000000,
			Destination2 = 0x10000000,
			ExpectResponse = 0x20000000,
		}
	}
}
