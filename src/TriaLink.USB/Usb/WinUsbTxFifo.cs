using MadWizard.WinUSBNet;

using Melbenex.TriaLink;
using Melbenex.Firmware;
using Melbenex.Diagnostics;

using System;
using System.Threading;
using System.Diagnostics.CodeAnalysis;

namespace Melbenex.TriaLink.Adapter.Usb {
  /// <summary>
  /// Encapsulates the write calls of a WinUSB bulk endpoint.
  /// </summary>
  /// <remarks>
  /// This class is thread safe. The individual calls can happen in separate threads.
  /// </remarks>
  [SuppressMessage("Microsoft.Performance", "CA1812:AvoidUninstantiatedInternalClasses")]
  internal sealed class WinUsbTxFifo : WinUsbFifo, ITxFifo {
    private const int BytesPerWord = 4;
    /// <summary>
    /// A packet is 8 words of 4 bytes, so 32 bytes; senders and receivers must agree on this size.
    /// </summary>
    private const int BytesPerPacket = BytesPerWord * 8;
    private const int MaxTransmitPackets = 8;

    // This timeout protects application crash (system dependencies). All other pending operations will result in an error.
    private const int TimeoutMilliseconds = 20000;

    private readonly USBPipe _endPoint;

    /// <summary>
    /// One shared staging buffer of 8 packets (256 bytes); callers must hold _sync while filling
    /// and sending it.
    /// </summary>
    private readonly byte[] _buffer = new byte[BytesPerPacket * MaxTransmitPackets];
    private readonly object _sync = new object();

    internal WinUsbTxFifo(USBPipe endPoint) {
      // Caps a blocked write at 20 seconds so a hung device surfaces as an error instead of
      // stalling the caller.
      endPoint.Policy.PipeTransferTimeout = TimeoutMilliseconds;
      _endPoint = endPoint;
    }

    /// <summary>
    /// Sends the first <see paramref="byteLength"/> bytes of <see cref="_buffer"/>.
    /// </summary>
    private void Send(int byteLength) {
      try {
        _endPoint.Write(_buffer, 0, byteLength);
      } catch (USBException exception) {
        // The pause happens only while the fifo is open, so a write that fails because of closing
        // is reported without delay.
        if (!IsClosed) Thread.Sleep(40);
        throw new FifoException("Failed to send data.", exception);
      }
    }

    /// <summary>
    /// Translates <see paramref="length"/> atoms from <paramref name="packets"/> starting at <paramref name="offset"/>
    /// to bytes and passes them on to the fifo.
    /// </summary>
    /// <remarks>
    /// Call this methode only if the below conditions are meet:
    /// <code>
    /// offset >= 0 &amp;&amp; offset &lt; packets.Length &amp;&amp;
    /// length > 0 &amp;&amp; length &lt;= MaxTransmitPackets &amp;&amp;
    /// offset + length &lt;= packets.Length
    /// </code>
    /// </remarks>
    private void Enqueue(TamValue32[][] packets, int offset, int length) {
      // collect up to MaxTransmitPackages packages into one buffer
      var index = 0;

      var end = offset + length;
      for (var packetIndex = offset; packetIndex < end; ++packetIndex) {
        var packet = packets[packetIndex];
        for (
          var wordIndex = 0;
          wordIndex < packet.Length;
          ++wordIndex, index += BytesPerWord) {
          // Words are written in the machine byte order of BitConverter, little-endian on Windows.
          BitConverter.GetBytes(packet[wordIndex].AsUInt32).CopyTo(_buffer, index);
        }
      }

      // Sends whole packets only; with length 3 that is 96 bytes.
      Send(length * BytesPerPacket);
    }
  
    public void Enqueue(TamValue32[] packet) {
      if (packet == null) throw new ArgumentNullException("packet");

      lock(_sync) {
        // Packets longer than 8 words would overrun the packet slot; only the first 32 bytes are
        // sent.
        for (var wi = 0; wi < packet.Length; ++wi) {
          var pv = packet[wi];
          var index = wi * BytesPerWord;
          BitConverter.GetBytes(pv.AsUInt32).CopyTo(_buffer, index);
        }
        Send(BytesPerPacket);
      }
    }

    public void Enqueue(TamValue32[][] packets, int length) {
      if (packets == null)
        throw new ArgumentNullException("packets");
      if (length > packets.Length)
        throw new ArgumentOutOfRangeException("length");

      lock (_sync) {
        int packetIndex;
        // Splits the batch into full groups of 8; for length 19 that is two sends of 8 and one of
        // 3.
        for (packetIndex = 0; packetIndex + MaxTransmitPackets <= length;
          packetIndex += MaxTransmitPackets)
          Enqueue(packets, packetIndex, MaxTransmitPackets);
        // A negative or zero length sends nothing.
        if (packetIndex < length)
          Enqueue(packets, packetIndex, length - packetIndex);
      }
    }

    /// <summary>
    /// Always <see cref="false"/>.
    /// </summary>
    public bool IsFull { get { return false; } }

    /// <summary>
    /// Always 0.
    /// </summary>
    public int Count { get { return 0; } }
  } // class WinUsbTxFifo
} // Melbenex.TriaLink.Adapter.Usb
