/*
 * Reads data from a WinUSB pipe by keeping several read buffers submitted at once and turning
 * completed reads into packets of eight 32-bit words. The base class issues reads and, on
 * completion, ends them, logs only the first of consecutive failures and passes the byte count to
 * the subclass, which converts the data and re-submits the same buffer. The asynchronous variant
 * keeps the bytes of the latest completed read and hands them out one packet at a time or all
 * together; the isochronous variant converts each completed read whole and supports only Flush.
 * Consumers learn of new data through PacketsReceived.
 */
using System;
using System.Threading;

using MadWizard.WinUSBNet;

using Melbenex.Diagnostics;
using Melbenex.Threading;

namespace Melbenex.TriaLink.Adapter.Usb {
  /// <summary>
  /// Encapsulates the read calls of a WinUSB endpoint.
  /// </summary>
  internal abstract class WinUsbRxFifo : WinUsbFifo, IRxFifo {
    protected const int BytesPerWord = 4;
    protected const int BytesPerPacket = BytesPerWord * 8;

    protected static readonly TamValue32[][] EmptyCollection = Array.Empty<TamValue32[]>();
    /// <summary>
    /// For 32 bytes per packet this is 5, so a byte count shifted right by it gives whole packets,
    /// e.g. 100 bytes gives 3.
    /// </summary>
    protected static readonly int BytesPerPacketShift = (int)Math.Log(BytesPerPacket, 2);

    private readonly USBPipe _endPoint;
    /// <summary>
    /// Set once a failed EndRead is logged and cleared by the next successful one, so a run of
    /// failures logs once and sleeps 40 ms only on its first.
    /// </summary>
    private bool _failureLogged;

    private WinUsbRxFifo(USBPipe endPoint) {
      _endPoint = endPoint;
    }

    /// <summary>
    /// Creates a fifo reading from an asynchronous endpoint.
    /// </summary>
    public static IRxFifo CreateAsynchronous(USBPipe endPoint, int bufferSize) {
      // Four buffers of bufferSize packets each are kept submitted.
      return new WinUsbRxAsyFifo(endPoint, bufferSize, 4);
    }

    /// <summary>
    /// Creates a fifo reading from an isochronous endpoint.
    /// </summary>
    public static IRxFifo CreateIsochronous(USBPipe endPoint) {
      return new WinUsbRxIsoFifo(endPoint);
    }

    protected abstract void OnDataReceived(int byteCount, object asyncState);

    public abstract TriaLinkOrderingBias OrderingBias { get; }

    public abstract TamValue32[] Dequeue();

    public abstract TamValue32[][] Flush();

    public abstract void Clear();

    public abstract int Count { get; }

    public event EventHandler PacketsReceived;

    public bool NotificationSupported { get { return true; } }

    /// <summary>
    /// Marks the fifo closed before aborting, so completion callbacks stop processing; the pipe is
    /// aborted only when the device is still present, and a USBException from the abort is ignored.
    /// </summary>
    internal void Dispose(bool surpriseRemoved) {
      if (!IsClosed) {
        Dispose();
        if (!surpriseRemoved) {
          try {
            _endPoint.Abort();
          } catch (USBException) {
          }
        }
      }
    }

    private void BeginRead(byte[] buffer, AsyncCallback callback, object asyncState) {
      try {
        _endPoint.BeginRead(buffer, 0, buffer.Length, callback, asyncState);
      } catch (USBException exception) {
        throw new TriaLinkAdapterException("Failed to submit package read request to device.", exception);
      }
    }

    /// <summary>
    /// Completions arriving after close only dispose the result without EndRead. A failed read
    /// still passes byteCount 0 on, so the subclass re-submits its buffer; IsClosed is checked
    /// again after the sleep because disposal can happen meanwhile.
    /// </summary>
    private void OnDataReceived(IAsyncResult result) {
      if (IsClosed) {
        var disposable = result as IDisposable;
        if (disposable != null) disposable.Dispose();
      } else {
        int byteCount;
        try {
          byteCount = _endPoint.EndRead(result);
          _failureLogged = false;
        } catch (USBException exception) {
          byteCount = 0;
          if (!IsClosed) {
            if (!_failureLogged) Thread.Sleep(40);
            if (!IsClosed && !_failureLogged) {
              _failureLogged = true;
              Log.Complain(exception);
            }
          }
        }
        if (!IsClosed) OnDataReceived(byteCount, result.AsyncState);
      }
    }

    private void OnPacketsReceived() {
      if (!IsClosed) {
        var handler = PacketsReceived;
        if (handler != null) handler(this, EventArgs.Empty);
      }
    }

    /// <summary>
    /// Reads from an asynchronous endpoint using several buffers in turn.
    /// </summary>
    internal sealed class WinUsbRxAsyFifo : WinUsbRxFifo {
      private readonly AsyncCallbackSorter<ReadContext> _callbackSorter;
      private int _misalignCount;
      private ArraySegment<byte> _buffer;

      internal WinUsbRxAsyFifo(USBPipe endPoint, int bufferSize, int bufferCount) : base(endPoint) {
        _callbackSorter = new AsyncCallbackSorter<ReadContext>(SubmitBuffer, OnDataReceived, bufferCount);
        var byteLength = bufferSize * BytesPerPacket;
        for (var bufferIndex = 0; bufferIndex < bufferCount; ++bufferIndex) {
          // Every buffer is submitted up front, each with its own context so the completion knows
          // which array was filled.
          SubmitBuffer(new ReadContext { Buffer = new byte[byteLength] });
        }
      }

      public override void Dispose() {
        base.Dispose();
        // Misaligned reads are reported once, as a count, when the fifo is disposed.
        if (_misalignCount > 0) {
          Log.Complain(FormattableString.Invariant($"USB: Discarded {_misalignCount} times misaligned data."),
            new FifoException(this, FifoException.ErrorCode.MisalignedData));
        }
      }

      private void SubmitBuffer(AsyncCallback callback, ReadContext context) {
        BeginRead(context.Buffer, callback, context);
      }

      private void SubmitBuffer(ReadContext context) {
        ((CallbackSorter<ReadContext>)_callbackSorter).Submit(context);
      }

      /// <summary>
      /// Whole packets left in the current segment, e.g. 70 bytes gives 2.
      /// </summary>
      public override int Count { get { return _buffer.Count >> BytesPerPacketShift; } }

      public override TriaLinkOrderingBias OrderingBias { get { return TriaLinkOrderingBias.Monotonic; } }

      protected override void OnDataReceived(int byteCount, object asyncState) {
        var context = (ReadContext)asyncState;
        // Each completion replaces _buffer with the newest read, so bytes not yet dequeued from
        // the previous read are no longer reachable.
        _buffer = new ArraySegment<byte>(context.Buffer, 0, byteCount);
        if (byteCount > 0) OnPacketsReceived();
        try {
          SubmitBuffer(context);
        } catch (TriaLinkAdapterException exception) {
          Log.Complain(exception);
        }
      }

      /// <summary>
      /// Reads one packet in machine byte order and advances the segment by 32 bytes. A remainder
      /// shorter than a packet is discarded and counted: for 70 bytes, two calls return packets,
      /// the third drops the last 6 bytes, counts one misalignment and returns null.
      /// </summary>
      public override TamValue32[] Dequeue() {
        TamValue32[] packet;
        var count = _buffer.Count;
        if (count < BytesPerPacket) {
          packet = null;
          if (count > 0) {
            _buffer = new ArraySegment<byte>(_buffer.Array, _buffer.Offset, 0);
            ++_misalignCount;
          }
        } else {
          packet = new TamValue32[BytesPerPacket / BytesPerWord];
          var array = _buffer.Array;
          var index = _buffer.Offset;
          for (var wordIndex = 0; wordIndex < packet.Length; ++wordIndex, index += BytesPerWord) {
            packet[wordIndex] = new TamValue32(BitConverter.ToUInt32(array, index));
          }
          _buffer = new ArraySegment<byte>(array, index, count - BytesPerPacket);
        }
        return packet;
      }

      /// <summary>
      /// Converts all whole packets and empties the segment; a trailing partial packet is dropped
      /// without being counted, e.g. 70 bytes yields 2 packets.
      /// </summary>
      public override TamValue32[][] Flush() {
        var count = _buffer.Count;
        TamValue32[][] packets;
        if (count == 0) {
          packets = EmptyCollection;
        } else {
          var packetCount = count / BytesPerPacket;
          packets = new TamValue32[packetCount][];
          var array = _buffer.Array;
          var index = _buffer.Offset;
          for (var packetIndex = 0; packetIndex < packetCount; ++packetIndex) {
            var packet = new TamValue32[BytesPerPacket / BytesPerWord];
            for (var wordIndex = 0; wordIndex < packet.Length; ++wordIndex, index += BytesPerWord) {
              packet[wordIndex] = new TamValue32(BitConverter.ToUInt32(array, index));
            }
            packets[packetIndex] = packet;
          }
          _buffer = new ArraySegment<byte>(array, 0, 0);
        }
        return packets;
      }

      public override void Clear() {
        // The array is null until the first read completes, leaving nothing to clear.
        if (_buffer.Array != null) _buffer = new ArraySegment<byte>(_buffer.Array, 0, 0);
      }

      private sealed class ReadContext : AsyncCallbackContext {
        public byte[] Buffer { get; set; }
      }
    } // class WinUsbRxAsyFifo

    /// <summary>
    /// Reads from an isochronous endpoint.
    /// </summary>
    private sealed class WinUsbRxIsoFifo : WinUsbRxFifo {
      /// <summary>
      /// Each of the 135 buffers holds at least 1667 packets.
      /// </summary>
      private const int PacketCount = 1667;
      private const int BufferCount = 135;

      private readonly CallbackSorter<ReadContext> _callbackSorter;
      private TamValue32[][] _dataToFlush;

      internal WinUsbRxIsoFifo(USBPipe endPoint) : base(endPoint) {
        _callbackSorter = new AsyncCallbackSorter<ReadContext>(SubmitBuffer, OnDataReceived, BufferCount);
        // With raw I/O, WinUSB requires read sizes that are multiples of the maximum packet size,
        // hence the rounding below.
        endPoint.Policy.RawIO = true;
        var maxPacketSize = endPoint.MaximumPacketSize;

        // round up to a multiple of the maximum packet size
        var byteLength = ((PacketCount * BytesPerPacket - 1) / maxPacketSize + 1) * maxPacketSize;
        for (var bufferIndex = 0; bufferIndex < BufferCount; ++bufferIndex) {
          SubmitBuffer(new ReadContext { Buffer = new byte[byteLength] });
        }
      }

      /// <summary>
      /// Converts from the start of the array; trailing bytes short of a full packet are ignored.
      /// </summary>
      private static TamValue32[][] ConvertToPackets(int byteCount, byte[] array) {
        var packetCount = byteCount >> BytesPerPacketShift;
        var packets = new TamValue32[packetCount][];
        var index = 0;
        for (var packetIndex = 0; packetIndex < packetCount; ++packetIndex) {
          var packet = new TamValue32[BytesPerPacket / BytesPerWord];
          for (var wordIndex = 0; wordIndex < packet.Length; ++wordIndex, index += BytesPerWord) {
            packet[wordIndex] = new TamValue32(BitConverter.ToUInt32(array, index));
          }
          packets[packetIndex] = packet;
        }
        return packets;
      }

      private void SubmitBuffer(AsyncCallback callback, ReadContext context) {
        BeginRead(context.Buffer, callback, context);
      }

      private void SubmitBuffer(ReadContext context) {
        _callbackSorter.Submit(context);
      }

      /// <summary>
      /// Length of the last converted read; Flush does not reset it.
      /// </summary>
      public override int Count { get { return _dataToFlush?.Length ?? 0; } }

      public override TriaLinkOrderingBias OrderingBias { get { return TriaLinkOrderingBias.None; } }

      protected override void OnDataReceived(int byteCount, object asyncState) {
        var context = (ReadContext)asyncState;
        var buffer = context.Buffer;
        if (byteCount > 0) {
          // Replaces any packets not yet flushed with those of this read.
          _dataToFlush = ConvertToPackets(byteCount, buffer);
          OnPacketsReceived();
        }
        try {
          SubmitBuffer(context);
        } catch (TriaLinkAdapterException exception) {
          Log.Complain(exception);
        }
      }

      public override TamValue32[] Dequeue() {
        throw new NotSupportedException();
      }

      /// <summary>
      /// Returns the latest converted read without clearing it, so repeated calls return the same
      /// packets, and null before any data arrives.
      /// </summary>
      public override TamValue32[][] Flush() {
        return _dataToFlush;
      }

      public override void Clear() {
      }

      private sealed class ReadContext : AsyncCallbackContext {
        public byte[] Buffer { get; set; }
      }
    } // class WinUsbRxIsoFifo
  } // class WinUsbRxFifo
} // Melbenex.TriaLink.Adapter.Usb
