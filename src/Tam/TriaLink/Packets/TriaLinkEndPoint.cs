namespace Melbenex.TriaLink.Packets
{
    /// <summary>
    /// Message endpoint.
    /// </summary>
    public struct TriaLinkEndPoint
    {
        /// <summary>
        /// Fields are readonly, so an endpoint never changes after it is constructed.
        /// </summary>
        private readonly byte _address;
        private readonly Port _port;
        private readonly TriaLinkEndpointType _endPointType;

        /// <summary>
        /// Initializes a new instance.
        /// </summary>
        public TriaLinkEndPoint(byte address, Port port, TriaLinkEndpointType endPointType)
        {
            _address = address;
            _port = port;
            _endPointType = endPointType;
        }

        /// <summary>
        /// Node address.
        /// </summary>
        /// <value>
        /// The node address.
        /// </value>
        public byte Address => _address;

        /// <summary>
        /// Port.
        /// </summary>
        /// <value>
        /// The port.
        /// </value>
        public Port Port => _port;

        /// <summary>
        /// Endpoint type.
        /// </summary>
        /// <value>
        /// The endpoint type.
        /// </value>
        public TriaLinkEndpointType EndPointType => _endPointType;
    }
}
