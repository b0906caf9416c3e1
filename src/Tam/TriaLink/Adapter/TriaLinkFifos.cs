namespace Melbenex.TriaLink.Adapter {
	using Diagnostics;
	using Properties;

	/// <summary>
	/// Factory for the synchronous, isochronous and asynchronous Tria-Link send and receive FIFOs.
	/// </summary>
	public class TriaLinkFifos {

		/// <summary>
		/// Null when nothing is known to slow traffic; otherwise a text for the user explaining the
		/// slowness.
		/// </summary>
		public static string SlownessReason => Endpoint.Verbose ? "Traffic to devices is logged (Verbose mode)." : null;

		/// <summary>
		/// Initializes a new instance of the <see cref="TriaLinkFifos"/> class.
		/// </summary>
		/// <param name="rxAsynchronousFifo">The receive asynchronous FIFO.</param>
		/// <param name="rxIsochronousFifo">The receive isochronous FIFO.</param>
		/// <param name="txAsynchronousFifo">The send asynchronous FIFO.</param>
		/// <param name="txIsochronousFifo">The send isochronous FIFO.</param>
		public TriaLinkFifos(IRxFifo rxAsynchronousFifo, IRxFifo rxIsochronousFifo, ITxFifo txAsynchronousFifo, ITxFifo txIsochronousFifo) {
			// Stored as given; null arguments are not rejected.
			RxAsyFifo = rxAsynchronousFifo;
			RxIsoFifo = rxIsochronousFifo;
			TxAsyFifo = txAsynchronousFifo;
			TxIsoFifo = txIsochronousFifo;
		}

		/// <summary>
		/// Gets the receive asynchronous FIFO.
		/// </summary>
		public IRxFifo RxAsyFifo { get; }

		/// <summary>
		/// Gets the receive isochronous FIFO.
		/// </summary>
		public IRxFifo RxIsoFifo { get; }

		/// <summary>
		/// Gets the send asynchronous FIFO.
		/// </summary>
		public ITxFifo TxAsyFifo { get; }

		/// <summary>
		/// Gets the send isochronous FIFO.
		/// </summary>
		public ITxFifo TxIsoFifo { get; }
	}
}
