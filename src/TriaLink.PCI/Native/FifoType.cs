/*
 * Numbers the four FIFO kinds used by the native adapter: receive or transmit, asynchronous or
 * isochronous.
 */
namespace Melbenex.TriaLink.Adapter.Pci.Native {
	internal enum FifoType {
		RxAsynchron = 0,
		RxIsochron = 1,
		TxAsynchron = 2,
		TxIsochron = 3
	}
}
