/*
 * Numbers interrupt sources; each value is a bit index into the adapter's interrupt mask, and None
 * means no interrupt.
 */
namespace Melbenex.TriaLink.Adapter.Pci.Native {
	internal enum InterruptStatus {
		None = -1,
		RxAsyFifoNotEmpty = 0,
		RxIsoFifoNotEmpty = 1,
		TxAsyFifoNotFull = 2,
		TxIsoFifoNotFull = 3,
		SdramFifoNotFull = 4
	}
}
