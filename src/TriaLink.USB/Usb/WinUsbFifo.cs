using System;
using System.Threading;

namespace Melbenex.TriaLink.Adapter.Usb {
  /// <summary>
  /// Base class for <see cref="WinUsbRxFifo"/> and <see cref="WinUsbTxFifo"/>.
  /// </summary>
  internal abstract class WinUsbFifo : IDisposable {
    private bool _disposed;

    public virtual void Dispose() {
      if (!IsClosed) {
        _disposed = true;
        // The barrier publishes the flag to completion threads that check IsClosed.
        Thread.MemoryBarrier();
      }
    }

    protected bool IsClosed {
      get {
        // Reads the flag fresh on each call so callbacks on other threads see a Dispose.
        Thread.MemoryBarrier();
        return _disposed;
      }
    }
  }
}
