using System;

namespace Melbenex.TriaLink.Adapter.Pipes {
  sealed class PipeRxFifo : IRxFifo {
    const int BytesPerWord = 4;
    const int WordsPerPacket = 8;
    const int BytesPerPacket = WordsPerPacket * BytesPerWord;

    readonly System.IO.Pipes.PipeStream _pipe;
    readonly byte[] _buffer = new byte[BytesPerPacket];
    bool _isEmpty = true;

    internal PipeRxFifo(System.IO.Pipes.PipeStream pipe) {
      _pipe = pipe;
    }

    /// <summary>
    /// Keeps reading until exactly one 32-byte packet is buffered; a zero read means the pipe
    /// closed and listening stops.
    /// </summary>
    internal async void Listen() {
      var i = 0;
      while (i < BytesPerPacket) {
        try {
          var read = await _pipe.ReadAsync(_buffer, i, BytesPerPacket - i).ConfigureAwait(false);
          if (read == 0) return;
          i += read;
        }
        catch (ObjectDisposedException) {
          return;
        }
      }
      // Holds only one packet; the next read starts immediately and can overwrite it before
      // Dequeue copies it.
      _isEmpty = false;
      PacketsReceived?.Invoke(this, EventArgs.Empty);
      if (_pipe.IsConnected) Listen();
    }

    #region IRxFifo Members

    public event EventHandler PacketsReceived;

    public bool NotificationSupported => true;

    TriaLinkOrderingBias IRxFifo.OrderingBias => TriaLinkOrderingBias.BaseBin;

    public TamValue32[] Dequeue() {
      if (!_isEmpty) {
        var words = new TamValue32[WordsPerPacket];
        var index = 0;
        for (var i = 0; i < WordsPerPacket; i += 1) {
          // Advances first so the four bytes for word i are at index-4 through index-1.
          index += 4;
          words[i] = new TamValue32(_buffer[index - 4], _buffer[index - 3], _buffer[index - 2], _buffer[index - 1]);
        }
        _isEmpty = true;
        return words;
      }
      return null;
    }

    public TamValue32[][] Flush() {
      return _isEmpty ? Array.Empty<TamValue32[]>() :
          new TamValue32[][] { Dequeue() };
    }

    public void Clear() {
      _isEmpty = true;
    }

    public int Count => !_isEmpty ? 1 : 0;


    #endregion
  }
}
