namespace Melbenex.TriaLink {

	using System.Linq;

	/// <summary>
	/// Represents a TriaLink connection header
	/// </summary>
	public struct ConnectionHeader {

		/// <summary>
		/// Raw first word of the packet; every property below masks a bit field out of it.
		/// </summary>
		internal readonly uint connectionHeader;

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="packetData">The packet as sent from the device</param>
		public ConnectionHeader(TamValue32[] packetData) {
			// Only the first element is read, so packetData must be non-null and non-empty.
			this.connectionHeader = packetData[0].AsUInt32;
		}

		/// <summary>
		/// Bit representation
		/// </summary>
		public override string ToString() => "0x" + this.connectionHeader.ToString("X8", System.Globalization.NumberFormatInfo.InvariantInfo);

		/// <summary>
		/// Returns the source address
		/// </summary>
		public byte Source => (byte)((this.connectionHeader & 0xff00) >> 8);

		/// <summary>
		/// Returns the destination address
		/// </summary>
		public byte Destination => (byte)((this.connectionHeader & 0xff0000) >> 16);

		/// <summary>
		/// Returns the source port
		/// </summary>
		public Port SourcePort => (Port)((this.connectionHeader & 0x3000000) >> 24);

		/// <summary>
		/// Returns the destination port
		/// </summary>
		public Port DestinationPort => (Port)((this.connectionHeader & 0xc000000) >> 26);

		/// <summary>
		/// Returns the used endpoint type
		/// </summary>
		public TriaLinkEndpointType EndpointType => GetEndpointType(this.connectionHeader);

		/// <summary>
		/// Returns if a responses is expected from an application or not
		/// </summary>
		public bool ExpectResponse => (this.connectionHeader & 0x20000000) != 0;

		/// <summary>
		/// Bit 28 selects the endpoint type: Two when set, One when clear.
		/// </summary>
		internal static TriaLinkEndpointType GetEndpointType(uint header) =>
			(header & 0x10000000) != 0 ? TriaLinkEndpointType.Two : TriaLinkEndpointType.One;
	}
}
