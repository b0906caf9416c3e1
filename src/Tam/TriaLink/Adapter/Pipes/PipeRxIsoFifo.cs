/*
 * Receives isochronous packets from a pipe in batches. Each Listen call fills a pooled 102400-byte
 * buffer with whole 32-byte packets from one read plus any top-up. It converts them to eight-word
 * packets, returns the buffer to the pool, queues the batch and raises PacketsReceived. It then
 * listens again while the pipe is connected. Consumers take one batch per Flush call, and Dequeue
 * is not supported.
 */
using System;
using System.Collections.Generic;
using System.IO.Pipes;

using Melbenex.Collections;

namespace Melbenex.TriaLink.Adapter.Pipes {
  sealed class PipeRxIsoFifo : IRxFifo {
    const int BytesPerWord = 4;
    const int WordsPerPacket = 8;
    const int BytesPerPacket = WordsPerPacket * BytesPerWord;

    readonly PipeStream _pipe;
    /// <summary>
    /// 102400 is 3200 packets of 32 bytes, so a full buffer never leaves a partial packet and the
    /// top-up loop always has room.
    /// </summary>
    readonly Reservoir<byte[]> _buffers = new Reservoir<byte[]>(() => new byte[102400]);
    readonly Queue<TamValue32[][]> _packets = new Queue<TamValue32[][]>();

    internal PipeRxIsoFifo(PipeStream pipe) {
      _pipe = pipe;
    }

    internal async void Listen() {
      var buffer = _buffers.Pick();
      int bytesRead;
      try {
        bytesRead = await _pipe.ReadAsync(buffer, 0, buffer.Length).ConfigureAwait(false);
        // Reading continues until the bytes hold whole 32-byte packets; a trailing part at end of stream is dropped.
        while ((bytesRead % BytesPerPacket) != 0) {
          var more = await _pipe.ReadAsync(buffer, bytesRead, buffer.Length - bytesRead).ConfigureAwait(false);
          if (more == 0) {
            // For example, 100 bytes followed by end of stream trims to 96, giving three packets.
            bytesRead -= bytesRead % BytesPerPacket;
            break;
          }
          bytesRead += more;
        }
      }
      catch (ObjectDisposedException) {
        return;
      }
      // For example, 100 bytes plus 28 more make 128 bytes, or four packets. A first read of 0
      // bytes gives an empty batch that is still queued.
      var packetsRead = bytesRead / BytesPerPacket;
      var packets = new TamValue32[packetsRead][];
      var bufferIndex = 0;
      for (var i = 0; i < packetsRead; i += 1) {
        var packet = new TamValue32[WordsPerPacket];
        for (var j = 0; j < WordsPerPacket; j += 1) {
          packet[j] = new TamValue32(buffer[bufferIndex], buffer[bufferIndex + 1], buffer[bufferIndex + 2], buffer[bufferIndex + 3]);
          bufferIndex += BytesPerWord;
        }
        packets[i] = packet;
      }
      // The buffer goes back to the pool only after its bytes have been copied into packets.
      _buffers.Stash(buffer);
      lock (_packets) {
        _packets.Enqueue(packets);
      }
      PacketsReceived?.Invoke(this, EventArgs.Empty);
      if (_pipe.IsConnected) Listen();
    }

    #region IRxFifo Members

    public event EventHandler PacketsReceived;

    public bool NotificationSupported => true;

    TriaLinkOrderingBias IRxFifo.OrderingBias => TriaLinkOrderingBias.None;

    public TamValue32[] Dequeue() {
      throw new NotSupportedException("Isochronous packets can only be flushed.");
    }

    public TamValue32[][] Flush() {
      lock (_packets) {
        // Each call returns only the oldest batch, or an empty array when none is queued.
        return _packets.Count > 0 ? _packets.Dequeue() : Array.Empty<TamValue32[]>();
      }
    }

    public void Clear() {
      _packets.Clear();
      _buffers.Clear();
    }

    public int Count => _packets.Count;


    #endregion
  }
}
