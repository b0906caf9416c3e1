/*
 * Numbers the four FIFO kinds: receive or transmit, asynchronous or isochronous.
 */
namespace Melbenex.TriaLink.Adapter.Pci {
	internal enum FifoType {
		RxAsynchron = 0,
		RxIsochron = 1,
		TxAsynchron = 2,
		TxIsochron = 3
	}
}
