using System;
using System.Runtime.InteropServices;
using System.Threading;

using CyUSB;

using Melbenex.Diagnostics;

namespace Melbenex.TriaLink.Adapter.Usb {
  /// <summary>
  /// A buffer for receiving data from an isochronous end point.
  /// </summary>
  /// <remarks>
  /// Meant to be used in conjuntion with a private thread.
  /// </remarks>
  internal sealed class ReceiveBuffer : IDisposable {
    private readonly BulkEndPoint _endPoint;

    // must be kept rooted such that Disposed will not be called by GC
    private byte[] _data;
    private byte[] _control;
    private byte[] _overlap;

    private readonly GCHandle _dataHandle;
    private readonly GCHandle _controlHandle;
    private readonly GCHandle _overlapHandle;

    private readonly bool _releaseSignalHandle;
    private readonly IntPtr _dangerousSignalHandle;

    private readonly AutoResetEvent _signal = new AutoResetEvent(false);

    /// <summary>
    /// Creates a new <see cref="ReceiveBuffer"/>.
    /// </summary>
    public ReceiveBuffer(BulkEndPoint endPoint, int transferSize) {
      _endPoint = endPoint;
      _data = new byte[transferSize];
      // 38 bytes is the control block passed to each transfer.
      _control = new byte[38];
      _overlap = new byte[CyConst.OverlapSignalAllocSize];

      // Pinned because the driver writes into these arrays after the call returns.
      _dataHandle = GCHandle.Alloc(_data, GCHandleType.Pinned);
      _controlHandle = GCHandle.Alloc(_control, GCHandleType.Pinned);
      _overlapHandle = GCHandle.Alloc(_overlap, GCHandleType.Pinned);

      var signalHandle = _signal.SafeWaitHandle;
      // Keeps the native event handle alive while a transfer can still signal it.
      signalHandle.DangerousAddRef(ref _releaseSignalHandle);
      _dangerousSignalHandle = signalHandle.DangerousGetHandle();

      unsafe {
        OVERLAPPED* ovlap_pos = (OVERLAPPED*)_overlapHandle.AddrOfPinnedObject();
        // The overlapped structure signals completion through _signal.
        ovlap_pos->hEvent = _dangerousSignalHandle;
      }
    }

    /// <summary>
    /// Releases all allocated storage.
    /// </summary>
    public void Dispose() {
      if (_releaseSignalHandle) {
        _signal.SafeWaitHandle.DangerousRelease();
      }
      _signal.Close();
      _dataHandle.Free();
      _controlHandle.Free();
      _overlapHandle.Free();
    }
        
    public bool ReceiveData(out ArraySegment<byte> buffer) {
      // Waits without timeout until the transfer completes.
      var result = _endPoint.WaitForXfer(_dangerousSignalHandle, uint.MaxValue);
      var surpriseRemoved = _endPoint.IsDeviceClosed;
      if (!result) {
        var lastError = (int)_endPoint.LastError;
        // For loop detach, 997 is common: Overlapping IO in progress. Ignore this as we don't care about WaitXfer use.
        if (lastError != 997) {
          // In TriaLab, the USB cable is normally not locked. This leads to "Access denied" exceptions.
          if (lastError == 2) {
            // Code 2 also appears when the device is gone; the pause keeps a polling loop from
            // spinning.
            Thread.Sleep(50);
          } else {
            Log.Complain("USB Iso Rx: WaitForXfer failed with code 0x{0:x}.", lastError);
          }
        }
      }
      // The non-short-circuit & always calls Finish so the transfer is completed even when the
      // wait failed.
      return (result && !surpriseRemoved) & Finish(out buffer);
    }

    private bool Finish(out ArraySegment<byte> buffer) {
      bool result;
      var dataLength = _data.Length;
      try {
        result = _endPoint.FinishDataXfer(ref _control, ref _data, ref dataLength, ref _overlap);
      } catch (ObjectDisposedException) {
        // Disposal by a device removal is reported as an adapter exception.
        throw new TriaLinkAdapterException("Surprise remove.");
      }
      if (result) {
        buffer = new ArraySegment<byte>(_data, 0, dataLength);
      } else {
        buffer = new ArraySegment<byte>();
      }
      return result;
    }

    public void Submit() {
      var dataLength = _data.Length;
      var succeeded = _endPoint.BeginDataXfer(ref _control, ref _data, ref dataLength, ref _overlap);

      // 997 is the normal pending state of an overlapped start; 2 means the device is gone; other
      // codes are logged.
      int lastError = Marshal.GetLastWin32Error();
      // 0: No error.
      // 2: ERROR_FILE_NOT_FOUND: This error occurs when the device is gone.
      // 997: ERROR_IO_PENDING (975 also mapped to that) can happen as we are using asynchronous calls.
      if (lastError != 997 && lastError != 0 && lastError != 2) {
        Log.Complain("USB Iso Rx: Couldn't start transfer, last error was 0x{0:x}.", lastError);
      } else if (!succeeded) {
        Log.Complain("USB Iso Rx: Couldn't start transfer.");
      }
    }
  } // ReceiveBuffer
}
