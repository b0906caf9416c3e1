using System;
using System.Collections.ObjectModel;
using System.IO.Pipes;
using System.Linq;

namespace Melbenex.TriaLink.Adapter.Pipes {
  /// <summary>
  /// Allows Tria-Link over a named pipe.
  /// </summary>
  public sealed class PipeClient : ITriaLinkAdapter {

    /// <summary>
    /// Claims the hardware.
    /// </summary>
    public static ITriaLinkAdapter[] ClaimAdapters() {
      // One client per detected pipe; a pipe that fails to connect throws and aborts the whole
      // claim.
      var links =
        PipeInfo.Detect()
        .Select(info => new PipeClient(info))
        .ToArray<ITriaLinkAdapter>();
      return links;
    }

    private PipeClient(PipeInfo info) {
      // The asynchronous pipe is bidirectional, the isochronous pipe is receive only.
      _asyPipe = CreatePipe(info.PipeName, info.Site, PipeDirection.InOut);
      _isoPipe = CreatePipe(info.IsochronousPipeName, info.Site + " (isochronous)", PipeDirection.In);
      Site = info.Site + " (via pipe)";
      var fifos = new TriaLinkFifos(new PipeRxFifo(_asyPipe), new PipeRxIsoFifo(_isoPipe), new PipeTxFifo(_asyPipe), null);
      // The link type is read from the asynchronous pipe before any listener starts, so the
      // epilogue strings are not consumed as packets.
      Link = PipeProtocol.CreateLinkFromEpilogue(this, fifos, _asyPipe);
      Links = new System.Collections.ObjectModel.ReadOnlyCollection<ITriaLink>(new ITriaLink[] { Link });
      ((PipeRxFifo)fifos.RxAsyFifo).Listen();
      ((PipeRxIsoFifo)fifos.RxIsoFifo).Listen();
    }

    readonly PipeStream _asyPipe;
    readonly PipeStream _isoPipe;

    #region IDisposable Members

    bool _disposed;

    /// <summary>
    /// Deallocates the native recources.
    /// </summary>
    public void Dispose() {
      // Not thread safe; concurrent calls could dispose the pipes twice.
      if (!_disposed) {
        _disposed = true;
        _asyPipe.Dispose();
        _isoPipe.Dispose();
        Link?.Dispose();
        Disposed?.Invoke(this, EventArgs.Empty);
      }
    }
    #endregion

    /// <summary>
    /// In milliseconds; also used as the pipe connect timeout.
    /// </summary>
    internal const int DEFAULT_TIMEOUT = 500;

    private static PipeStream CreatePipe(string name, string site, PipeDirection direction) {
      var pipe = new NamedPipeClientStream(".", name, direction, PipeOptions.Asynchronous);
      try {
        pipe.Connect(DEFAULT_TIMEOUT);
      }
      catch (Exception x) when (x is TimeoutException || x is System.IO.IOException || x is UnauthorizedAccessException) {
        throw new TriaLinkAdapterException("Failed to connect to " + site + " via pipe.", x);
      }
      return pipe;
    }

    #region ITriaLinkAdapter Members

    /// <summary>
    /// Event raised when the adapter is disposed.
    /// </summary>
    public event EventHandler Disposed;

    /// <summary>
    /// Gets a node.
    /// </summary>
    public ITriaLink Link { get; }

    /// <summary>
    /// Gets the nodes of this adapter.
    /// </summary>
    /// <remarks>Currently, adapters provide only one Tria-Link node.</remarks>
    public System.Collections.Generic.IReadOnlyList<ITriaLink> Links { get; }

    /// <summary>
    /// Gets the role of the adapter.
    /// </summary>
    public TriaLinkRole Role => TriaLinkRole.Observer;

    /// <summary>
    /// Gets a value indicating whether role can be changed.
    /// </summary>
    public bool CanChangeRole => false;

    /// <summary>
    /// Gets the default timeout for this adapter.
    /// </summary>
    public int DefaultTimeout => DEFAULT_TIMEOUT;

    /// <summary>
    /// Gets a value indicating whether an SDRAM Fifo exists and can be used.
    /// </summary>
    public bool HasSdramFifo => false;

    /// <summary>
    /// Gets the SDRAM Fifo associated with this <see cref="ITriaLinkAdapter"/>.
    /// </summary>
    public ISdramTxFifo SdramFifo => null;

    /// <summary>
    /// Gets a value indicating whether the adapter supports the use of the Tria-Link time service.
    /// </summary>
    public bool SupportsTime => false;

    /// <summary>
    /// Gets the adapter's current timestamp.
    /// </summary>
    public Timestamp CurrentTime => default(Timestamp);

    string ITriaLinkAdapter.Name => null;

    string ITriaLinkAdapter.Description => null;

    /// <summary>
    /// Gets a device instance identifier or something alike.
    /// </summary>
    public object Site { get; }

    /// <summary>
    /// Gets a value indicating whether this adapter is hosted by another one providing hard real-time performance.
    /// </summary>
    public bool IsHosted => false;

    /// <summary>
    /// Gets a string describing why this adapter is slow.
    /// </summary>
    public string SlownessReason => null;

    TimestampSource ITriaLinkAdapter.TimestampSourcePriority => Adapter.Serial.TriaLinkSerialPortAdapter.ThrowTimestampSourceDeprecation();

    bool ITriaLinkAdapter.LocalBusAccessIsCpuBound => Adapter.Serial.TriaLinkSerialPortAdapter.ThrowLocalBusAccessIsCpuBoundDeprecation();

    DataLinkLayers ITriaLinkAdapter.PhysicalLayer => DataLinkLayers.Pipe;

    /// <summary>
    /// Sets the role of the adapter.
    /// </summary>
    public void Reset(TriaLinkRole role) {
      switch (role) {
      case TriaLinkRole.Unknown:
      case TriaLinkRole.Untouched:
        // A pipe observer cannot reset the other process's adapter, so accepted roles do nothing.
        return;
      }
      throw new System.InvalidOperationException("Cannot change the role of the Tria-Link pipe adapter.");
    }

    /// <summary>
    /// Resurrect the adapter.
    /// </summary>
    public void Reset() => Reset(TriaLinkRole.Unknown);

    #endregion
  }
}
