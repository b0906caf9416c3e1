/*
 * Turns packets into 32-byte blocks and writes them to a pipe, and PipeServer.Transmit reuses
 * ToBytes for received packets. Each write locks the pipe stream, so blocks written from two
 * threads don't interleave.
 */
using System;
using System.IO.Pipes;

namespace Melbenex.TriaLink.Adapter.Pipes {

  /// <summary>
  /// Sends packets through a pipe, each as 32 bytes, the words least significant byte first.
  /// </summary>
  sealed class PipeTxFifo : ITxFifo {
    const int WordsPerPacket = 8;
    const int BytesPerPacket = WordsPerPacket * 4;

    readonly PipeStream _pipe;

    internal PipeTxFifo(PipeStream pipe) {
      _pipe = pipe ?? throw new ArgumentNullException(nameof(pipe));
    }

    /// <summary>
    /// Only the first eight words are written, and a shorter packet leaves zero bytes; word
    /// 0x11223344 becomes bytes 44 33 22 11.
    /// </summary>
    internal static byte[] ToBytes(TamValue32[] packet) {
      var bytes = new byte[BytesPerPacket];
      for (var i = 0; i < WordsPerPacket && i < packet.Length; i++) {
        var word = packet[i].AsUInt32;
        bytes[4 * i] = (byte)word;
        bytes[4 * i + 1] = (byte)(word >> 8);
        bytes[4 * i + 2] = (byte)(word >> 16);
        bytes[4 * i + 3] = (byte)(word >> 24);
      }
      return bytes;
    }

    #region ITxFifo Members

    /// <summary>
    /// Writes go straight into the pipe, so nothing is ever queued here.
    /// </summary>
    public bool IsFull => false;

    public int Count => 0;

    public void Enqueue(TamValue32[] packet) {
      if (packet == null)
        throw new ArgumentNullException(nameof(packet));
      var bytes = ToBytes(packet);
      try {
        lock (_pipe) {
          _pipe.Write(bytes, 0, bytes.Length);
          // Flushing after each packet hands it to the reader without waiting for more.
          _pipe.Flush();
        }
      }
      catch (Exception x) when (x is System.IO.IOException || x is ObjectDisposedException || x is InvalidOperationException) {
        // Pipe failures surface as the FIFO's own exception type.
        throw new FifoException("Failed to send a packet via pipe.", x);
      }
    }

    public void Enqueue(TamValue32[][] packets, int length) {
      if (packets == null)
        throw new ArgumentNullException(nameof(packets));
      // Each packet is written and flushed on its own, so a failure stops the rest of the batch.
      for (var i = 0; i < length; i++)
        Enqueue(packets[i]);
    }

    #endregion
  }
}
