using Melbenex.TriaLink.Adapter;

namespace Melbenex.TriaLink {

    /// <summary>
    /// Wraps a TX FIFO of an endpoint to prevent direct packet synthesization.
    /// </summary>
    sealed class EndpointTxFifo : ITxFifo {

        readonly Endpoint _endPoint;

        readonly ITxFifo _fifo;

        public EndpointTxFifo(Endpoint endPoint) {
            _endPoint = endPoint;
            // Only the endpoint reference is kept for sending; the FIFO is read just for its full
            // flag and count.
            _fifo = _endPoint.TxFifo;
        }

        bool ITxFifo.IsFull => _fifo.IsFull;

        int IFifo.Count => _fifo.Count;

        /// <summary>
        /// Enqueueing goes through the endpoint's Transmit so callers never write packets into the
        /// FIFO directly.
        /// </summary>
        void ITxFifo.Enqueue(TamValue32[] packet) => _endPoint.Transmit(packet);

        void ITxFifo.Enqueue(TamValue32[][] packets, int length) => _endPoint.Transmit(packets, length);
    }
}
