/*
 * Receives asynchronous packets from a pipe one at a time. Listen reads exactly 32 bytes into a
 * single buffer, queues a copy under _sync, raises PacketsReceived, and starts the next read while
 * the pipe stays connected. Dequeue and Flush turn queued bytes into eight 32-bit words per
 * packet. A zero-byte read or a disposed pipe ends listening.
 */
using System;

namespace Melbenex.TriaLink.Adapter.Pipes {
  sealed class PipeRxFifo : IRxFifo {
    const int BytesPerWord = 4;
    const int WordsPerPacket = 8;
    const int BytesPerPacket = WordsPerPacket * BytesPerWord;

    readonly System.IO.Pipes.PipeStream _pipe;
    readonly byte[] _buffer = new byte[BytesPerPacket];
    readonly System.Collections.Generic.Queue<byte[]> _packets = new System.Collections.Generic.Queue<byte[]>();
    readonly object _sync = new object();

    internal PipeRxFifo(System.IO.Pipes.PipeStream pipe) {
      _pipe = pipe;
    }

    internal async void Listen() {
      var i = 0;
      while (i < BytesPerPacket) {
        try {
          var read = await _pipe.ReadAsync(_buffer, i, BytesPerPacket - i).ConfigureAwait(false);
          // A zero-byte read means the pipe has ended, so listening stops and any partial packet
          // is dropped.
          if (read == 0) return;
          i += read;
        }
        catch (ObjectDisposedException) {
          return;
        }
      }
      // Copies the packet into the queue so the next read can reuse the buffer.
      lock (_sync) {
        _packets.Enqueue((byte[])_buffer.Clone());
      }
      PacketsReceived?.Invoke(this, EventArgs.Empty);
      // The next read starts only after this packet is queued, so only one read ever uses _buffer
      // at a time.
      if (_pipe.IsConnected) Listen();
    }

    #region IRxFifo Members

    public event EventHandler PacketsReceived;

    public bool NotificationSupported => true;

    TriaLinkOrderingBias IRxFifo.OrderingBias => TriaLinkOrderingBias.BaseBin;

    public TamValue32[] Dequeue() {
      byte[] packet = null;
      lock (_sync) {
        if (_packets.Count > 0) {
          packet = _packets.Dequeue();
        }
      }
      if (packet != null) {
        var words = new TamValue32[WordsPerPacket];
        var index = 0;
        // Word i takes bytes 4i to 4i+3 in order; for example, word 7 takes bytes 28 to 31.
        for (var i = 0; i < WordsPerPacket; i += 1) {
          index += BytesPerWord;
          words[i] = new TamValue32(packet[index - 4], packet[index - 3], packet[index - 2], packet[index - 1]);
        }
        return words;
      }
      return null;
    }

    public TamValue32[][] Flush() {
      var packets = new System.Collections.Generic.List<TamValue32[]>();
      // Drains the queue one packet at a time until Dequeue returns null.
      for (var p = Dequeue(); p != null; p = Dequeue()) packets.Add(p);
      return packets.Count == 0 ? Array.Empty<TamValue32[]>() : packets.ToArray();
    }

    public void Clear() {
      lock (_sync) _packets.Clear();
    }

    public int Count {
      get { lock (_sync) return _packets.Count; }
    }


    #endregion
  }
}
