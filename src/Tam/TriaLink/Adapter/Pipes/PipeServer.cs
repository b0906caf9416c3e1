using System;
using System.IO;
using System.IO.Pipes;
using System.Threading;
using System.Threading.Tasks;
using Melbenex.Diagnostics;
using Melbenex.IO;
using Melbenex.TriaLink.Packets;

namespace Melbenex.TriaLink.Adapter.Pipes {

  /// <summary>
  /// Serves a Tria-Link to a software observer in another process (a <see cref="PipeClient"/>):
  /// packets the client writes are sent into the link, and the received packets of the
  /// client's sessions and subscriptions are passed on to it.
  /// </summary>
  sealed class PipeServer : IDisposable {
    readonly ITriaLink _link;
    readonly PipeInfo _info;
    readonly string[] _epilogue;
    readonly object _lock = new object();
    NamedPipeServerStream _asyPipe;
    NamedPipeServerStream _isoPipe;
    TaskCompletionSource<bool> _disconnected = CreateDisconnected(true);
    bool _enabled;
    bool _disposed;

    PipeServer(ITriaLink link, string[] epilogue) {
      _link = link;
      _epilogue = epilogue;
      _info = PipeInfo.ForServer(link);
    }

    /// <summary>
    /// Creates the pipe server for <paramref name="link"/>.
    /// </summary>
    /// <returns>The server, or <c>null</c> if a client could not recreate the link.</returns>
    internal static PipeServer Create(ITriaLink link) {
      if (link == null)
        throw new ArgumentNullException(nameof(link));
      var epilogue = PipeProtocol.CreateEpilogueFromLink(link);
      return epilogue == null ? null : new PipeServer(link, epilogue);
    }

    static TaskCompletionSource<bool> CreateDisconnected(bool completed) {
      var result = new TaskCompletionSource<bool>(TaskCreationOptions.RunContinuationsAsynchronously);
      if (completed)
        result.SetResult(true);
      return result;
    }

    /// <summary>
    /// Gets or sets whether the server offers its pipes to clients.
    /// </summary>
    internal bool Enabled {
      get {
        lock (_lock)
          return _enabled;
      }
      set {
        lock (_lock) {
          if (_disposed || value == _enabled)
            return;
          _enabled = value;
          if (value)
            Listen();
          else
            CloseClient();
        }
      }
    }

    /// <summary>
    /// Returns a task that completes when no client is connected.
    /// </summary>
    internal Task WaitForClientDisconnectAsync() {
      lock (_lock)
        return _disconnected.Task;
    }

    /// <summary>
    /// Passes a received packet on to the connected client, if any.
    /// </summary>
    internal void Transmit(TamValue32[] packet) {
      NamedPipeServerStream pipe;
      lock (_lock) {
        pipe = IsochronousPacket.IsEventPacket(packet) ? _isoPipe : _asyPipe;
        if (pipe == null || !pipe.IsConnected)
          return;
      }
      var bytes = PipeTxFifo.ToBytes(packet);
      try {
        lock (pipe)
          pipe.Write(bytes, 0, bytes.Length);
      }
      catch (Exception x) when (x is IOException || x is ObjectDisposedException || x is InvalidOperationException) {
        OnClientLost(pipe);
      }
    }

    void Listen() {
      try {
        _asyPipe = new NamedPipeServerStream(_info.PipeName, PipeDirection.InOut, 1, PipeTransmissionMode.Byte, PipeOptions.Asynchronous);
        _isoPipe = new NamedPipeServerStream(_info.IsochronousPipeName, PipeDirection.Out, 1, PipeTransmissionMode.Byte, PipeOptions.Asynchronous);
      }
      catch (Exception x) when (x is IOException || x is NotSupportedException || x is NotImplementedException || x is PlatformNotSupportedException || x is UnauthorizedAccessException) {
        Log.Complain("Tria-Link: Failed to offer the Tria-Link via pipe.", x);
        _asyPipe?.Dispose();
        _asyPipe = null;
        _isoPipe = null;
        _enabled = false;
        return;
      }
      var asyPipe = _asyPipe;
      var isoPipe = _isoPipe;
      Task.Run(() => Serve(asyPipe, isoPipe));
    }

    void Serve(NamedPipeServerStream asyPipe, NamedPipeServerStream isoPipe) {
      try {
        asyPipe.WaitForConnection();
        isoPipe.WaitForConnection();
        lock (_lock) {
          if (!ReferenceEquals(asyPipe, _asyPipe))
            return;
          _disconnected = CreateDisconnected(false);
        }
        // The client recreates the link from the epilogue before it reads any packet.
        var streamString = new StreamString(asyPipe);
        foreach (var text in _epilogue)
          streamString.Write(text);
        var buffer = new byte[Packet.TotalByteSize];
        while (asyPipe.IsConnected) {
          var offset = 0;
          while (offset < buffer.Length) {
            var read = asyPipe.Read(buffer, offset, buffer.Length - offset);
            if (read == 0)
              throw new EndOfStreamException();
            offset += read;
          }
          var packet = new TamValue32[Packet.WordCount];
          for (var i = 0; i < packet.Length; i++)
            packet[i] = new TamValue32(buffer[4 * i], buffer[4 * i + 1], buffer[4 * i + 2], buffer[4 * i + 3]);
          _link.TxAsyFifo.Enqueue(packet);
        }
      }
      catch (Exception x) when (x is IOException || x is ObjectDisposedException || x is InvalidOperationException || x is FifoException) {
      }
      OnClientLost(asyPipe);
    }

    void OnClientLost(PipeStream pipe) {
      lock (_lock) {
        if (!ReferenceEquals(pipe, _asyPipe) && !ReferenceEquals(pipe, _isoPipe))
          return;
        CloseClient();
        // The pipes are offered again for the next client.
        if (_enabled && !_disposed)
          Listen();
      }
    }

    void CloseClient() {
      _asyPipe?.Dispose();
      _isoPipe?.Dispose();
      _asyPipe = null;
      _isoPipe = null;
      _disconnected.TrySetResult(true);
    }

    public void Dispose() {
      lock (_lock) {
        if (_disposed)
          return;
        _disposed = true;
        _enabled = false;
        CloseClient();
      }
    }
  }
}
