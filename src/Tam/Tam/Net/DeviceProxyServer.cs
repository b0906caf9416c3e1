/*
 * Runs a loopback HTTP index page and keeps one TCP proxy per matching TriaLink station, each
 * bound to its own 127.x.y.0 address. CreateAsync builds the server, which claims a free 127.n.0.0
 * address and port for the listener, and then creates proxies for the whole topology. Tree
 * subscriptions repeat proxy creation for nodes added later and for links that boot. Each
 * DeviceTcpProxy points its device's Homepage at its local endpoint and removes itself from the
 * owner's list when it is closed or its station is disposed. The _proxies list and the pending
 * _reservedAddresses, both guarded by the _proxies lock, keep concurrent creations from picking
 * overlapping third octets.
 */
using System.Collections.Generic;
using Melbenex.Diagnostics;
using Melbenex.TriaLink.IPTunnel;
using Melbenex.Collections;
using Melbenex.Properties;
using System;
using System.Net;
using System.Threading.Tasks;
using System.Text;
using System.Linq;
using Melbenex.TriaLink;
using System.IO;
using System.Globalization;

namespace Melbenex.Tam.Net
{
    /// <summary>
    /// Ties one TcpProxy to the TamStation it serves. It is built only through Create, so a proxy
    /// without a matching station is never wrapped.
    /// </summary>
    sealed class DeviceTcpProxy
    {
        readonly DeviceProxyServer _owner;
        readonly TcpProxy _proxy;
        readonly TamStation _station;

        DeviceTcpProxy(DeviceProxyServer owner, TcpProxy proxy, TamStation station)
        {
            _owner = owner;
            _proxy = proxy;
            _station = station;

            // Subscribing here makes disposal of the station close the proxy. The device's
            // Homepage then points at the proxy's loopback endpoint, which the index page lists
            // and DeviceWebService uses as its base address.
            _station.Disposed += OnStationDisposed;
            if (_station.Device is TamDevice device)
                device.Homepage = new Uri(FormattableString.Invariant($"{Uri.UriSchemeHttp}{Uri.SchemeDelimiter}{proxy.LocalEndPoint.Address}:{proxy.LocalEndPoint.Port}"));
        }

        internal static DeviceTcpProxy Create(DeviceProxyServer owner, TcpProxy proxy)
        {
            // Searches the topology's stations depth-first for the one whose TriaLinkStation is
            // the proxy's station. Returns null when none matches, and the caller filters those
            // out.
            var station = TamEnumerable.AsDepthFirstLeaves<TamStation>(owner.Topology).FirstOrDefault(s => s.TriaLinkStation == proxy.Station);
            return station == null ? null : new DeviceTcpProxy(owner, proxy, station);
        }

        public IPEndPoint Server => _proxy.LocalEndPoint;
        public string Name => _station.Name;

        /// <summary>
        /// Blocks the thread raising Disposed until the proxy has closed.
        /// </summary>
        void OnStationDisposed(object sender, EventArgs e) => CloseAsync().GetAwaiter().GetResult();

        /// <summary>
        /// Unregisters first so the owner no longer lists this proxy, then detaches the handler,
        /// then closes the underlying TcpProxy. The returned task completes with that close.
        /// </summary>
        public Task CloseAsync()
        {
            _owner.UnregisterProxy(this);
            _station.Disposed -= OnStationDisposed;
            return _proxy.CloseAsync();
        }
    }

    sealed class DeviceProxyServer
    {
        private static readonly IPAddress Subnet = new IPAddress(127);

        private readonly TreeHandler _treeHandler;
        private readonly Task _server;
        private readonly List<DeviceTcpProxy> _proxies = new List<DeviceTcpProxy>();
        /// <summary>
        /// Address ranges claimed by CreateProxiesAsync calls that are still waiting for their
        /// proxies. Read and written only under the _proxies lock.
        /// </summary>
        private readonly IList<byte[]> _reservedAddresses = new List<byte[]>();
        /// <summary>
        /// Base listener address. InitializeStartAddress raises its second octet on conflicts, and
        /// CreateProxiesAsync copies it as the base for proxy addresses, so listener and proxies
        /// share the same 127.n block.
        /// </summary>
        private readonly byte[] _startAddress = new byte[] { 127, 1, 0, 0 };
        private HttpListener _httpListener = new HttpListener();

        /// <summary>
        /// Subscribes to tree changes before starting the listener, and each failure path disposes
        /// what was already set up before rethrowing. When no prefix could be registered, Homepage
        /// stays null, the listener is closed and nulled, and _server is a completed task so
        /// CloseAsync can still await it.
        /// </summary>
        private DeviceProxyServer(TamTopology topology)
        {
            Topology = topology;

            _treeHandler = new TreeHandler(Topology);
            _treeHandler.Subscribe<TamSystem>(SubscribeNodesChanged, UnsubscribeNodesChanged, true);
            _treeHandler.Subscribe<TamAdapter>(SubscribeNodesChanged, UnsubscribeNodesChanged, true);
            _treeHandler.Subscribe<TamLink>(SubscribeBooted, UnsubscribeBooted, true);

            try
            {
                _httpListener.Start();
            }
            catch (HttpListenerException ex)
            {
                _treeHandler.Dispose();
                throw new TamException("Failed to create the device proxy server.", ex);
            }

            try
            {
                Homepage = InitializeStartAddress();
            }
            catch (TamException)
            {
                _treeHandler.Dispose();
                _httpListener.Close();
                throw;
            }

            if (Homepage != null)
                _server = ServeIndex();
            else
            {
                _httpListener.Close();
                _httpListener = null;
                _server = Task.CompletedTask;
            }
        }

        internal TamTopology Topology { get; }

        /// <summary>
        /// Proxy creation for the whole topology runs after construction because it is
        /// asynchronous. If it fails with a TamException, the half-built server is closed before
        /// the exception propagates.
        /// </summary>
        public static async Task<DeviceProxyServer> CreateAsync(TamTopology topology)
        {
            var server = new DeviceProxyServer(topology);
            try
            {
                await server.CreateProxiesAsync(topology).ConfigureAwait(false);
            }
            catch (TamException)
            {
                await server.CloseAsync().ConfigureAwait(false);
                throw;
            }
            return server;
        }

        /// <summary>
        /// Used only to choose whether the URL reservation hint is logged as information or as a
        /// warning.
        /// </summary>
        private static bool IsWindows7
        {
            get
            {
                var os = Environment.OSVersion;
                var version = os.Version;
                return os.Platform == PlatformID.Win32NT && version.Major == 6 && version.Minor == 1;
            }
        }

        public Uri Homepage { get; }

        /// <summary>
        /// Protocols of the TamLink nodes yielded by AsDepthFirstLeavesReflexive, in that order.
        /// Their position in the whole topology's list decides each subtree's third-octet offset.
        /// </summary>
        private static TriaLinkProtocol[] GetAllProtocols(ITamNode root) =>
            TamEnumerable.AsDepthFirstLeavesReflexive<TamLink>(root)
            .Select(link => link.Protocol)
            .ToArray();

        /// <summary>
        /// Reserves a run of third octets, one per link under root, then asks for the proxies and
        /// registers those that have a matching station.
        /// </summary>
        private async Task CreateProxiesAsync(ITamNode root)
        {
            int linkCount;
            var tamRoot = TamEnumerable.NavigateToRoot(root);
            TriaLinkProtocol[] protocols;
            IList<TriaLinkProtocol> rootProtocols;
            // Both protocol lists are read under the root's lock so the subtree and the whole
            // topology come from the same state. An empty subtree returns before anything is
            // reserved.
            lock (tamRoot)
            {
                protocols = GetAllProtocols(root);
                linkCount = protocols.Length; // Count requires linear time when not using LINQ optimization.

                if (linkCount == 0)
                    return;

                rootProtocols = GetAllProtocols(tamRoot);
            }

            var addressBytes = new byte[_startAddress.Length];
            _startAddress.CopyTo(addressBytes, 0);

            // The address interval is determined by the position of the subtree in the overall topology.
            var startNodeIndex = rootProtocols.IndexOf(protocols[0]);
            if (startNodeIndex < 0)
                return; // release build tolerance

            addressBytes[2] += checked((byte)startNodeIndex);

            var reservedAddresses = new List<byte[]>();
            lock (_proxies)
            {
                // local copy to avoid potentially long linear lock
                var trafficProxies = _proxies
                    .Select(proxy => proxy.Server.Address.GetAddressBytes())
                    .Concat(_reservedAddresses)
                    .Where(bytes => bytes[0] == addressBytes[0] && bytes[1] == addressBytes[1])
                    .Select(bytes => bytes[2])
                    .ToArray();

                // Check if address space is free
                byte desiredAddress = addressBytes[2];
                // The run desired to desired+linkCount-1 is kept only if no registered or reserved
                // third octet with the same first two octets falls inside it. Otherwise the run
                // starts just above the highest one in use. Example: with desired 2, linkCount 2
                // and octets 3 and 5 in use, 3 collides, so the run moves to 6 and 7. It throws
                // when max + 1 + linkCount exceeds 255, for example max 253 with linkCount 2.
                if(!trafficProxies.All(reservedAddress => reservedAddress < desiredAddress || reservedAddress>= desiredAddress + linkCount))
                {
                    var maxAddress = trafficProxies.Max();
                    if (maxAddress + 1 + linkCount > 255)
                        throw new TamException(FormattableString.Invariant($"No free address found in the {addressBytes[0]}.{addressBytes[1]}.*.0 range."));

                    addressBytes[2] = unchecked((byte)(maxAddress + 1));
                }

                // Each address is stored both in the local list and in _reservedAddresses.
                // List.Remove compares byte arrays by reference, so the local list is what lets
                // the finally block remove exactly these entries.
                for (byte i = 0; i < linkCount; i++)
                {
                    var newAddress = new byte[addressBytes.Length];
                    addressBytes.CopyTo(newAddress, 0);
                    newAddress[2] += i;
                    reservedAddresses.Add(newAddress);
                    _reservedAddresses.Add(newAddress);
                }
            }

            IEnumerable<TcpProxy> proxies = null;
            try
            {
                // Only TriaLinkException is turned into a TamException. The protocols are
                // enumerated again here, outside the root's lock.
                proxies = await Server.CreateProxiesAsync(addressBytes, Subnet, TamEnumerable.AsDepthFirstLeavesReflexive<TamLink>(root).Select(link => link.Protocol).ToArray()).ConfigureAwait(false);
            }
            catch (TriaLinkException ex)
            {
                throw new TamException("Failed to discover devices supporting IP tunneling.", ex);
            }
            finally
            {
                // Runs on success and on failure. Proxies that came back are wrapped, those
                // without a station are dropped, the rest are added, and this call's reservations
                // are released, all in one locked step. Addresses therefore pass from reserved to
                // registered with no moment in which another call sees them as free.
                var newProxies = proxies?.Select(proxy => DeviceTcpProxy.Create(this, proxy)).Where(proxy => proxy != null).ToArray() ?? new DeviceTcpProxy[0];

                lock (_proxies)
                {
                    _proxies.AddRange(newProxies);
                    foreach (var item in reservedAddresses)
                        _reservedAddresses.Remove(item);
                }
            }
        }

        void SubscribeNodesChanged(ITamNodeComposite node) => node.NodesChanged += OnNodesChanged;

        void UnsubscribeNodesChanged(ITamNodeComposite node) => node.NodesChanged -= OnNodesChanged;

        /// <summary>
        /// When the first changed node is no longer in the sender's Nodes, the change is treated as
        /// a removal and ignored. Otherwise proxies are created for each changed node concurrently.
        /// A TamException from any of them is logged rather than thrown, since nothing awaits an
        /// async void handler.
        /// </summary>
        async void OnNodesChanged(object sender, NodesChangedEventArgs args)
        {
            var changedNodes = args.ChangedNodes;
            if (!args.Sender.Nodes.Contains(changedNodes.First())) // Check for pulled nodes because their adding should have been handled within booting already.
                return;

            var protocolCreation = Task.WhenAll(changedNodes.Select(node => CreateProxiesAsync(node)));

            try
            {
                await protocolCreation.ConfigureAwait(false);
            }
            catch (TamException ex)
            {
                Log.Complain(ex);
            }
        }

        void SubscribeBooted(ITamNodeComposite node) => ((TamLink)node).Booted += OnBooted;

        void UnsubscribeBooted(ITamNodeComposite node) => ((TamLink)node).Booted -= OnBooted;

        /// <summary>
        /// Creates proxies for the booted link's subtree. A TamException is logged because no
        /// caller awaits this handler.
        /// </summary>
        async void OnBooted(object sender, BootedEventArgs e)
        {
            var link = (TamLink)e.Sender;
            if (link.Nodes.Count == 0)
                return; // e.g. CPLDs start the router without nodes.

            var protocolCreation = CreateProxiesAsync(link);

            try
            {
                await protocolCreation.ConfigureAwait(false);
            }
            catch (TamException ex)
            {
                Log.Complain(ex);
            }
        }

        /// <summary>
        /// Headers are set before the first write because they go out once the body starts.
        /// Disposing the writer also closes the response's output stream, which completes the
        /// response.
        /// </summary>
        private static async Task WritePageAsync(HttpListenerResponse response, string page)
        {
            var encoding = Encoding.UTF8;

            var output = response.OutputStream;
            using (var writer = new StreamWriter(output, encoding))
            {
                response.ContentType = "text/html";
                response.ContentEncoding = encoding;
                // The "r" format gives the RFC 1123 form that HTTP uses for Date headers.
                response.Headers.Add(HttpResponseHeader.Date, DateTime.UtcNow.ToString("r", CultureInfo.InvariantCulture));

                await writer.WriteAsync(page).ConfigureAwait(false);
            }
        }

        private Uri InitializeStartAddress()
        {
            Uri serverUri;
            var port = Settings.Instance.AppHttpStartPort;
            var baseAddress = new IPAddress(_startAddress);
            while (true)
            {
                serverUri = new Uri(FormattableString.Invariant($"{Uri.UriSchemeHttp}{Uri.SchemeDelimiter}{baseAddress}:{port}/"));

                try
                {
                    _httpListener.Prefixes.Add(serverUri.AbsoluteUri);
                }
                catch (HttpListenerException ex)
                {
                    if (ex.ErrorCode == 183)
                    {
                        // address already in use
                        if (_startAddress[1] == 255)
                            throw new TamException("No free 127.*.0.0 address for the server.", ex);

                        _startAddress[1]++;
                        port++;
                        continue;
                    }

                    // Error code 5 gets a hint naming the exact netsh URL reservation command for
                    // the current user. Its log level depends on IsWindows7.
                    if (ex.ErrorCode == 5)
                    {
                        var complaint = "Failed to create local web-server. Consider invoking 'netsh http add urlacl url=" + serverUri.AbsoluteUri + " user=" + Environment.UserDomainName + @"\" + Environment.UserName + "' as an administrator.";
                        // https://blogs.msdn.microsoft.com/fiddler/2008/03/31/why-is-windows-xp-sp2-so-much-more-restricted-for-local-connections/
                        if (IsWindows7)
                            Log.Inform(complaint + " Note that this issue should no longer occur with Windows 10.");
                        else
                            Log.Warn(complaint);
                    }
                    else
                        Log.Complain("Failed to create local web-server.", ex);

                    // A null result makes the constructor close the listener and start no server
                    // loop.
                    serverUri = null;
                }
                break;
            }
            return serverUri;
        }

        /// <summary>
        /// Serves requests one at a time until GetContextAsync fails because CloseAsync closed the
        /// listener. An HttpListenerException while answering one request is logged and the loop
        /// goes on.
        /// </summary>
        private async Task ServeIndex()
        {
            while (true)
            {
                HttpListenerContext context;
                try
                {
                    context = await _httpListener.GetContextAsync().ConfigureAwait(false);
                }
                catch (Exception ex) when (ex is ObjectDisposedException || ex is HttpListenerException)
                {
                    // closed, expected
                    break;
                }
                var request = context.Request;
                var response = context.Response;

                try
                {
                    switch (request.Url.AbsolutePath)
                    {
                        case "/":
                            response.StatusCode = 200;

                            var devices = new StringBuilder("<html><head><title>Overview</title></head><body><h2>Melbenex Devices</h2><ul>");
                            bool any = false;
                            // The topology lock keeps the device tree stable while each device's
                            // Homepage link is collected.
                            lock (Topology)
                                foreach (var device in TamEnumerable.AsDepthFirstLeaves<TamDevice>(Topology))
                                {
                                    var uri = device.Homepage;
                                    if (uri != null)
                                    {
                                        any = true;
                                        devices.Append(FormattableString.Invariant($"<li><a href=\"{uri}\">{device.Station.Name}</a></li>"));
                                    }
                                }
                            devices.Append("</ul>");
                            if (any)
                                devices.Append("<p><em>Note for TAM System Explorer users:</em> Browse directly to any device using its context menu \"Browse\".</p>");
                            else
                                devices.Append("None found offering a web interface");
                            devices.Append("</body></html>");

                            await WritePageAsync(response, devices.ToString()).ConfigureAwait(false);
                            break;
                        case "/favicon.ico":
                            var stream = response.OutputStream;
                            response.ContentType = "image/png";
                            response.StatusCode = 200;
                            response.Headers.Add(HttpResponseHeader.CacheControl, "public, max-age=2592000");
                            // The PNG resource is written straight to the output stream, and
                            // closing the stream completes the response.
                            Resources.TriaLink.Save(stream, System.Drawing.Imaging.ImageFormat.Png);
                            await stream.FlushAsync().ConfigureAwait(false);
                            stream.Close();
                            break;
                        default:
                            response.StatusCode = 404;
                            var page = "<html>\r\n"
                                + "  <head><title>404</title></head>\r\n"
                                + "  <body><h2>404 File Not Found</h2></body>\r\n"
                                + "</html>";
                            await WritePageAsync(response, page).ConfigureAwait(false);
                            break;
                    }
                }
                catch (HttpListenerException ex)
                {
                    Log.Complain(ex);
                }
            }
        }

        /// <summary>
        /// Called by DeviceTcpProxy.CloseAsync. List.Remove returns false when the proxy is not
        /// listed, so a second close does not throw here.
        /// </summary>
        internal void UnregisterProxy(DeviceTcpProxy proxy)
        {
            lock (_proxies)
                _proxies.Remove(proxy);
        }

        /// <summary>
        /// Closing the listener ends the ServeIndex loop. The list is copied because each proxy's
        /// CloseAsync calls UnregisterProxy, which removes it from _proxies. The returned task
        /// completes when every proxy and the server loop have finished.
        /// </summary>
        public Task CloseAsync()
        {
            _httpListener?.Close();
            _treeHandler.Dispose();
            DeviceTcpProxy[] trafficProxies;
            lock (_proxies)
            {
                // local copy for robust iteration
                trafficProxies = new DeviceTcpProxy[_proxies.Count];
                _proxies.CopyTo(trafficProxies);
            }
            return Task.WhenAll(trafficProxies.Select(proxy => proxy.CloseAsync()).Concat(new[] { _server }));
        }
    }
}
