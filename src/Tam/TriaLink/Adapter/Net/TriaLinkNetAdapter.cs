/*
 * Connects to a controller over the network and exposes it as a single Tria-Link node built by a
 * caller-supplied factory. A reliable channel carries asynchronous traffic, and a fast channel
 * carries isochronous traffic when an isochronous port is given. The constructor builds both
 * channels and their FIFOs, starts them through the private Reset, and only then calls the link
 * factory. The static Discover and Create helpers find controllers, either by broadcast or by name
 * or address, and pass each responder's host name, address and round-trip time to a factory.
 * Disposal runs at most once, guarded by _disposed, which PunchUdp and DetectDisappearance also
 * read.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Threading;
using Melbenex.Diagnostics;
using Melbenex.Properties;

namespace Melbenex.TriaLink.Adapter.Net {
  /// <summary>
  /// Talks to controllers via the network.
  /// </summary>
  public abstract class TriaLinkNetAdapter : ITriaLinkAdapter {

    /// <inheritdoc/>
    public abstract int DefaultTimeout { get; }

    /// <summary>
    /// Creates a new adapter.
    /// </summary>
    /// <param name="hostName">The host name, that can be remote or local.</param>
    /// <param name="remoteAddress">The IP address of the remote host.</param>
    /// <param name="asyRemotePort">The remote port used for asynchronous traffic. Cannot be negative.</param>
    /// <param name="isoRemotePort">The remote port used for isochronous traffic, or a non-positive value to disable it.</param>
    /// <param name="linkFactory">A delegate creating a Tria-Link node representing the remote host.</param>
    /// <param name="roundtripTimeMs">The time it takes to send a message to the controller and get one back in millisecond.</param>
    protected TriaLinkNetAdapter(string hostName, IPAddress remoteAddress, int asyRemotePort, int isoRemotePort, int roundtripTimeMs, Func<TriaLinkNetAdapter, TriaLinkFifos, ITriaLink> linkFactory) {
      if (remoteAddress == null) throw new ArgumentNullException("remoteAddress");
      if (remoteAddress.Equals(IPAddress.Broadcast)) throw new ArgumentException("Cannot reliably connect to broadcast.", "remoteAddress");
      if (linkFactory == null) throw new ArgumentNullException("linkFactory");
      Address = remoteAddress;
      HostName = hostName ?? throw new ArgumentNullException(nameof(hostName));

      var asyRemoteEndPoint = new IPEndPoint(remoteAddress, asyRemotePort);
      _asyChannel = NetworkChannel.CreateReliable(asyRemoteEndPoint, roundtripTimeMs);
      // Both receive FIFOs get this adapter as owner. There is no isochronous send FIFO, so the
      // fourth TriaLinkFifos slot is null.
      var rxAsyFifo = new NetRxFifo(this, _asyChannel, 8, 1);
      var txAsyFifo = new NetTxFifo(this, _asyChannel);
      IRxFifo rxIsoFifo;
      // An isochronous port of zero or less leaves _isoChannel null. Every later use then goes
      // through ?., and the hole-punching timer is never created.
      if (isoRemotePort > 0) {
        _isoChannel = NetworkChannel.CreateFast(new IPEndPoint(remoteAddress, isoRemotePort), null, roundtripTimeMs);
        rxIsoFifo = new NetRxFifo(this, _isoChannel, 1000, 45);
      }
      else
        rxIsoFifo = null;
      // This starts the channels before the link exists. If it fails, the channels are disposed
      // here because the caller never gets a reference to dispose, and the finalizer path skips
      // managed channels. The exception is then rethrown.
      try {
        Reset(TriaLinkRole.Untouched, true);
      }
      catch (TriaLinkAdapterException) {
        _asyChannel.Dispose();
        _isoChannel?.Dispose();
        throw;
      }
      // The FIFOs are passed as asynchronous receive, isochronous receive (null when disabled),
      // asynchronous send, then null.
      Link = linkFactory(this, new TriaLinkFifos(rxAsyFifo, rxIsoFifo, txAsyFifo, null));
      Links = new System.Collections.ObjectModel.ReadOnlyCollection<ITriaLink>(new ITriaLink[] { Link });

      // SlownessReason stays null up to 72 ms. For example, 80 ms sets the message and 72 ms does
      // not.
      if (roundtripTimeMs > 72) SlownessReason = FormattableString.Invariant($"The network has a round trip time of around {roundtripTimeMs} ms. Using USB will save a couple of minutes.");
    }

    /// <summary>
    /// Deallocates the native resources.
    /// </summary>
    ~TriaLinkNetAdapter() { Dispose(false, false); }

    /// <inheritdoc/>
    public void Dispose() {
      // This is ordinary disposal, so it logs no connection-reset warning.
      Dispose(true, false);
      GC.SuppressFinalize(this);
    }

    /// <summary>
    /// Used when a connection reset is detected: surpriseRemoval true logs the reset warning before
    /// everything is released.
    /// </summary>
    private void Dispose(bool surpriseRemoval) {
      Dispose(true, surpriseRemoval);
      GC.SuppressFinalize(this);
    }

    private void Dispose(bool disposing, bool surpriseRemoval) {
      // CompareExchange moves _disposed from 0 to 1 once. Whichever of Dispose, the finalizer or a
      // queued reset disposal comes first does the work, and later calls return at once.
      if (Interlocked.CompareExchange(ref _disposed, 1, 0) != 0) return;

      Log.WarnIf(surpriseRemoval, FormattableString.Invariant($"Connection reset by {HostName}."));

      // The finalizer passes disposing false, which only marks the adapter disposed. Channels,
      // link and timer are released only on this path.
      if (disposing) {
        _asyChannel.Dispose();
        _isoChannel?.Dispose();
        Link?.Dispose();
        _udpHolePuncher?.Dispose();
        Disposed?.Invoke(this, EventArgs.Empty);
      }
    }

    internal IPAddress Address { get; }

    /// <summary>
    /// Gets the host name of the remote host.
    /// </summary>
    public string HostName { get; }

    // Resolves the host name for the given IP address and possibly returns the numeric representation.
    private static string ResolveNetworkAddressCore(IPAddress remoteAddress, IPAddress localAddress) {
      NetworkInterface[] networkInterfaces;
      try {
        networkInterfaces = NetworkInterface.GetAllNetworkInterfaces();
      }
      catch (NetworkInformationException x) {
        Log.Complain(x);
        return null;
      }
      // Takes the first DNS server of the one interface whose unicast addresses include
      // localAddress. Single throws if no interface has that address, or if more than one does.
      var dnsServer = networkInterfaces
        .Select(n => n.GetIPProperties())
        .Single(props => props.UnicastAddresses.Any(ua => ua.Address.Equals(localAddress)))
        .DnsAddresses
        .FirstOrDefault();
      // With no configured DNS server, or one given as the any address, the lookup ends with null,
      // so the caller falls back to the numeric address.
      if (dnsServer == null || dnsServer.Equals(IPAddress.Any)) return null;

      // A TCP connect to port 53 on that server works as a reachability check. The reverse lookup
      // below runs only if the connect succeeds, and a refused connection returns null without
      // logging.
      using (var socket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp)) {
        try {
          socket.Connect(dnsServer, 53);
        }
        catch (SocketException x) {
          if (x.SocketErrorCode != SocketError.ConnectionRefused) Log.Complain("Failed to query DNS.", x);
          return null;
        }
        catch (NotSupportedException) {
          return null;
        }
        try {
          socket.Shutdown(SocketShutdown.Both);
        }
        catch (SocketException x) {
          Log.Complain("Failed to shut down DNS socket.", x);
        }
      }

      try {
        return Dns.GetHostEntry(remoteAddress).HostName;
      }
      catch (SocketException x) {
        Log.Complain(FormattableString.Invariant($"Failed to resolve host name for {remoteAddress}."), x);
        return null;
      }
    }

    // Resolves the host name for the given IP address or otherwise returns the numeric representation.
    private static string ResolveNetworkAddress(IPAddress remoteAddress, IPAddress localAddress) {
      if (remoteAddress == null) throw new ArgumentNullException(nameof(remoteAddress));
      if (localAddress == null) throw new ArgumentNullException(nameof(localAddress));
      // Every null from the core lookup yields the address's numeric string. That covers interface
      // enumeration failure, no DNS server, an unreachable server and a failed reverse lookup.
      return ResolveNetworkAddressCore(remoteAddress, localAddress) ?? remoteAddress.ToString();
    }

    private static TriaLinkAdapterException ExamineSocketFailure(string remote, SocketException ex, bool isInitializing = false) {
      // Address-in-use and timeout always mean the remote refuses more connections. A connection
      // reset means that only while initializing. Anything else becomes a generic initialization
      // failure.
      switch (ex.SocketErrorCode) {
      case SocketError.AddressAlreadyInUse:
      case SocketError.TimedOut:
        return new TriaLinkAdapterException($"{remote} doesn't accept additional new connections.", ex);
      case SocketError.ConnectionReset when isInitializing:
        return new TriaLinkAdapterException($"{remote} doesn't accept additional new connections.", ex);
      default:
        return new TriaLinkAdapterException($"Could not initialize {remote}.", ex);
      }
    }

    /// <summary>
    /// Converts a socket exception to a Tria-Link adapter exception.
    /// </summary>
    protected static TriaLinkAdapterException ExamineSocketFailure(NetworkChannel channel, SocketException ex) => ExamineSocketFailure(channel.RemoteEndPoint.ToString(), ex);

    private void PunchUdp(object a) {
      // Runs on the timer every UdpHolePunchingTime. Once the adapter is disposed, it returns
      // without sending.
      if (_disposed != 0) return;
      try {
        // The punch itself is just an empty datagram sent on the isochronous channel.
        _isoChannel.Send(Array.Empty<byte>(), 0);
      }
      catch (Exception x) when (x is SocketException || x is FifoException) {
        Log.Complain("Failed to punch UDP holes. Giving up.", x);
        // Setting both times to infinite stops the timer without disposing it. _udpHolePuncher
        // stays non-null, so later Reset calls do not restart punching.
        _udpHolePuncher.Change(Timeout.InfiniteTimeSpan, Timeout.InfiniteTimeSpan);
      }
    }

    internal bool DetectDisappearance(SocketException ex) {
      // The barrier makes a disposal done on another thread visible before _disposed is read.
      Thread.MemoryBarrier();

      // An already disposed adapter counts as gone for any socket error.
      if (_disposed > 0)
        return true;

      // Only a connection reset triggers disposal. That disposal is queued to the thread pool with
      // surpriseRemoval true, so the caller gets true without waiting for channels and link to
      // close. Any other error returns false and leaves the adapter alive.
      if (ex.SocketErrorCode == SocketError.ConnectionReset) {
        ThreadPool.QueueUserWorkItem(_ => Dispose(true));
        return true;
      }

      return false;
    }

    /// <summary>
    /// Discovers hardware.
    /// </summary>
    protected static IEnumerable<TResult> Discover<TResult>(Action<NetworkChannel, Action<string>> startCallback, System.Collections.Concurrent.IProducerConsumerCollection<TriaLinkAdapterException> exceptions, NetworkInterface nic, IEnumerable<TriaLinkNetAdapter> knownHosts, int remoteDiscoveryPort, int timeout, Func<string, IPAddress, int, TResult> factory) {
      // Hosts that are already open are filtered out by address, so they are not reported again.
      var knownAddresses = knownHosts.Select(host => host.Address).ToArray();
      var broadcastChannels = NetworkChannel.CreateBroadcast(nic, remoteDiscoveryPort);
      var responses = new List<Tuple<IPAddress, string, IPAddress, int>>();
      var watch = new Stopwatch();
      try {
        // A TriaLinkAdapterException from one channel's start is collected, and the remaining
        // channels still start.
        foreach (var channel in broadcastChannels) {
          watch.Restart();
          try {
            // The reply callback is guarded by the lock on responses. It records the responder's
            // address, the description, the local address that received the reply, and
            // milliseconds since the stopwatch was last restarted.
            startCallback(channel, description => {
              var ip = channel.RemoteEndPoint.Address;
              if (!knownAddresses.Contains(ip))
                lock (responses)
                  responses.Add(Tuple.Create(ip, description, channel.GetLocalEndPoint().Address, (int)watch.ElapsedMilliseconds));
            });
          }
          catch (TriaLinkAdapterException x) {
            exceptions.TryAdd(x);
          }
        }
        // A thread joining itself cannot complete, so this blocks for the whole timeout while
        // replies arrive.
        Thread.CurrentThread.Join(timeout);
      }
      finally {
        // The channels are disposed even when a start callback throws, which stops further replies
        // before the list is read.
        foreach (var broadcastChannel in broadcastChannels) {
          broadcastChannel.Dispose();
        }
      }
      // ToArray runs the projection while the lock is held, so name resolution and the factory
      // calls happen inside the lock.
      lock (responses)
        return
          responses
          .Select(response => {
            var ip = response.Item1;
            var product = response.Item2;
            var local = response.Item3;
            var elapsed = response.Item4;
            // The name is resolved through the DNS server of the interface that received the
            // reply.
            var hostName = ResolveNetworkAddress(ip, local);
            Log.Inform(FormattableString.Invariant($"Discovered {product} at {hostName} ({ip}) in {elapsed}ms."));
            try {
              return factory(hostName, ip, elapsed);
            }
            catch (TriaLinkAdapterException x) {
              // A factory failure is collected and mapped to default(TResult). The Where below
              // drops it, along with any factory result equal to default, such as null.
              exceptions.TryAdd(x);
              return default(TResult);
            }
          })
          .Where(r => !Equals(r, default(TResult)))
          .ToArray();
    }

    /// <summary>
    /// Creates a node.
    /// </summary>
    protected static TResult Create<TResult>(string hostOrAddress, int txAsyDiscoveryRemotePort, Action<NetworkChannel, Action<string>> startCallback, int timeout, Func<string, IPAddress, int, TResult> factory) {
      // A string that parses as an IP address is used as is. Otherwise the first IPv4 address from
      // a DNS lookup is used, and a resolve failure becomes a TriaLinkAdapterException.
      bool hostIsAlreadyIp = IPAddress.TryParse(hostOrAddress, out var remoteAddress);
      if (!hostIsAlreadyIp)
        try {
          remoteAddress =
            Dns
            .GetHostEntry(hostOrAddress)
            .AddressList
            .First(a => a.AddressFamily == AddressFamily.InterNetwork);
        }
        catch (SocketException x) {
          throw new TriaLinkAdapterException("Failed to resolve network host name " + hostOrAddress + ".", x);
        }

      var endPoint = new IPEndPoint(remoteAddress, txAsyDiscoveryRemotePort);
      // The stopwatch starts before the channel is created, so the measured round-trip time covers
      // channel setup plus the first reply.
      var watch = Stopwatch.StartNew();
      using (var responded = new ManualResetEvent(false)) {
        using (var channel = NetworkChannel.CreateFast(endPoint, null, 0)) {
          int roundTripTime = 0;
          // A reply can arrive after the wait timed out and the event was disposed. Set then
          // throws ObjectDisposedException, which is ignored.
          startCallback(channel, _ => {
            roundTripTime = (int)watch.ElapsedMilliseconds;
            try {
              responded.Set();
            }
            catch (ObjectDisposedException) {
            }
          });
          // A host name passed in is kept as given. An address string is reverse-resolved through
          // the channel's local interface, falling back to the numeric form. No reply within
          // timeout returns default(TResult).
          if (responded.WaitOne(timeout)) {
            string hostName;
            if (hostIsAlreadyIp)
              hostName = ResolveNetworkAddress(remoteAddress, channel.GetLocalEndPoint().Address);
            else
              hostName = hostOrAddress;
            return factory(hostName, remoteAddress, roundTripTime);
          }
          else
            return default(TResult);
        }
      }
    }

    /// <summary>
    /// Untouched calls Restart on both channels; any other role calls EnsureStarted. The
    /// asynchronous channel goes first because the isochronous one is started with its local end
    /// point.
    /// </summary>
    void Reset(TriaLinkRole role, bool initializing) {
      try {
        if (role == TriaLinkRole.Untouched) {
          _asyChannel.Restart(null);
          _isoChannel?.Restart(_asyChannel.GetLocalEndPoint());
        }
        else {
          _asyChannel.EnsureStarted();
          _isoChannel?.EnsureStarted(_asyChannel.GetLocalEndPoint());
        }
      }
      catch (SocketException x) {
        // initializing is true only from the constructor, so only there is a connection reset
        // reported as refusing more connections.
        throw ExamineSocketFailure(HostName, x, initializing);
      }
      catch (FifoException x) {
        throw new TriaLinkAdapterException("Could not initialize a Tria-Link network adapter.", x);
      }

      // The timer is created at most once: on the first successful Reset with an isochronous
      // channel and a positive punching period. It fires immediately and then once every period.
      var udpHolePunchingTime = Settings.Instance.UdpHolePunchingTime;
      if (_udpHolePuncher == null && udpHolePunchingTime > TimeSpan.Zero && _isoChannel != null) {
        // There is no need to wait by default. NetworkChannel.Restart will take enough time.
        _udpHolePuncher = new Timer(PunchUdp, null, TimeSpan.Zero, udpHolePunchingTime);
      }
    }

    /// <summary>
    /// Pings the remote host.
    /// </summary>
    public System.Threading.Tasks.Task<bool> PingAsync() => _asyChannel.PingAsync();

    /// <inheritdoc/>
    public event EventHandler Disposed;

    /// <inheritdoc/>
    public ITriaLink Link { get; }

    /// <inheritdoc/>
    public System.Collections.Generic.IReadOnlyList<ITriaLink> Links { get; }

    /// <inheritdoc/>
    public TriaLinkRole Role => TriaLinkRole.Unspecified;

    /// <inheritdoc/>
    public bool CanChangeRole => false;

    /// <inheritdoc/>
    public bool HasSdramFifo => false;

    /// <inheritdoc/>
    public ISdramTxFifo SdramFifo => null;

    /// <inheritdoc/>
    public bool SupportsTime => false;

    /// <inheritdoc/>
    public Timestamp CurrentTime => default(Timestamp);

    string ITriaLinkAdapter.Name => null;

    string ITriaLinkAdapter.Description => null;

    /// <summary>
    /// The remote IP address serves as the adapter's site.
    /// </summary>
    object ITriaLinkAdapter.Site => this.Address;

    /// <inheritdoc/>
    public DataLinkLayers PhysicalLayer => DataLinkLayers.Network;

    /// <inheritdoc/>
    public bool IsHosted => false;

    /// <inheritdoc/>
    public string SlownessReason { get; }

    /// <inheritdoc/>
    public void Reset(TriaLinkRole role) {
      // Only Unknown and Untouched are accepted, both with initializing false. Any other role
      // throws, because Role is fixed at Unspecified.
      switch (role) {
      case TriaLinkRole.Unknown:
      case TriaLinkRole.Untouched:
        Reset(role, false);
        return;
      }
      throw new InvalidOperationException("Cannot change the role of the Tria-Link network adapter.");
    }

    /// <inheritdoc/>
    public void Reset() => Reset(TriaLinkRole.Unknown);

    [Obsolete("Get the property from the Link.", true), System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    public TimestampSource TimestampSourcePriority => Adapter.Serial.TriaLinkSerialPortAdapter.ThrowTimestampSourceDeprecation();

    [Obsolete("Get the property from the Link.", true), System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    public bool LocalBusAccessIsCpuBound => Adapter.Serial.TriaLinkSerialPortAdapter.ThrowLocalBusAccessIsCpuBoundDeprecation();

    /// <summary>
    /// _asyChannel always exists, while _isoChannel is null when the isochronous port is not
    /// positive.
    /// </summary>
    readonly NetworkChannel _asyChannel;
    readonly NetworkChannel _isoChannel;
    Timer _udpHolePuncher;
    /// <summary>
    /// 0 while alive, 1 once disposal has started. It is an int so that Interlocked.CompareExchange
    /// can set it.
    /// </summary>
    int _disposed;
  }
}
