using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Configuration;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net.NetworkInformation;
using System.Threading;
using System.Threading.Tasks;
using Melbenex.Collections;
using Melbenex.Configuration;
using Melbenex.Diagnostics;
using Melbenex.TriaLink.Adapter.Net.Properties;

namespace Melbenex.TriaLink.Adapter.Net {

    /// <summary>
    /// Looks for TriaLink devices connected to the local network.
    /// </summary>
    internal sealed class NetworkInterfaceAdapter : ITriaLinkAdapter {

        #region private

        /// <summary>
        /// Gets the time span between two consecutive host scans.
        /// </summary>
        static readonly TimeSpan ScanPause = TimeSpan.FromMilliseconds(Math.Max(500, 3000 - TsdNetAdapter.ConfiguredDefaultTimeout));

        class NicSite : IAdapterSite {

            readonly NetworkInterface _nic;

            public NicSite(NetworkInterface nic) {
                _nic = nic;
            }

            public object Foundation { get { return _nic; } }

            public override string ToString() {
                // Only the first IPv4 address is shown; a NIC without one shows an empty address.
                var unicastAddress = _nic
                    .GetIPProperties()
                    .UnicastAddresses
                    .Select(uiai => uiai.Address)
                    .FirstOrDefault(address => address.AddressFamily == System.Net.Sockets.AddressFamily.InterNetwork);
                return Tuple.Create(_nic.GetPhysicalAddress(), unicastAddress).ToString();
            }

        }

        readonly NetworkInterface _nic;
        readonly NicSite _site;

        readonly ReadOnlyProviderList<ITriaLink> _hosts = new ReadOnlyProviderList<ITriaLink>();

        /// <summary>
        /// Signals cancellation to <see cref="_scanner"/>.
        /// </summary>
        readonly CancellationTokenSource _scannerCts = new CancellationTokenSource();

        NetworkInterfaceAdapter(NetworkInterface nic) {
            _nic = nic;
            _site = new NicSite(_nic);
            _scanner = Task.Run(Poll);
        }

        /// <summary>
        /// Periodically scans the network to discover previously known hosts
        /// that have been re-connected.
        /// </summary>
        async Task Poll() {
            // the poll loop
            while (!IsDisposed) {
                // wait for the next scan
                try {
                    // Cancelling the token wakes the delay at once, so Dispose does not have to
                    // wait out a full pause before the loop ends.
                    await Task.Delay(ScanPause, _scannerCts.Token).ConfigureAwait(false);
                } catch (OperationCanceledException) {
                    break;
                }
                // WL may have stopped polling while we were delayed above
                try {
                    if (!IsDisposed && Enabled) {
                        // do it
                        var links = await Discover().ConfigureAwait(false);
                        // notify about discovered hosts
                        var hotPlug = HotPlug;
                        // The handler is copied to a local first so that a subscriber leaving between
                        // the null check and the call cannot cause a null reference.
                        if (hotPlug != null) {
                            foreach (var link in links) {
                                hotPlug(this, new TriaLinkHotPlugEventArgs(link));
                            }
                        }
                    }
                } catch (Exception ex) {
                    Log.Complain("ETH: Scan failed.", ex);
                }
            }
        }

        /// <summary>
        /// Created a <see cref="NetworkInterfaceAdapter"/> for the specified <see cref="NetworkInterface"/>.
        /// </summary>
        /// <param name="nic">An available NIC.</param>
        /// <returns>The <see cref="NetworkInterfaceAdapter"/> for the specified <see cref="NetworkInterface"/>.</returns>
        public static NetworkInterfaceAdapter Create(NetworkInterface nic) {
            return new NetworkInterfaceAdapter(nic);
        }

        /// <summary>
        /// Creates <see cref="NetworkInterfaceAdapter"/>s accoring to the given parameters.
        /// </summary>
        /// <param name="nicNames">The names of the NICs.</param>
        /// <returns>An array with the requested <see cref="NetworkInterfaceAdapter"/>s.</returns>
        internal static NetworkInterfaceAdapter[] Create(params string[] nicNames) {
            NetworkInterface[] availableNics, selectedNics;
            try {
                availableNics = (from nic in NetworkInterface.GetAllNetworkInterfaces()
                                 where NetworkChannel.IsSupportedInterface(nic)
                                 select nic).ToArray();
            } catch (NetworkInformationException ex) {
                throw new TriaLinkAdapterException("Failed to examine network interfaces.", ex);
            }

            // An empty name list selects every supported NIC.
            if (nicNames.Length > 0) {
                // select those with the specified name
                selectedNics = nicNames
                    .Select(nicName => availableNics.FirstOrDefault(nic => nic.Name == nicName))
                    .ToArray();
                // report failures for those without:
                (from t in nicNames.Zip(selectedNics, (name, nic) => (name, nic))
                 where t.nic == null
                 select new Exception("NIC " + t.name + " not found.")).ThrowCombined(ex => new TriaLinkAdapterException("Some network interfaces weren't found on this computer.", ex));
            } else {
                // they didn't specify some name, so we take them all
                selectedNics = availableNics;
            }
            return selectedNics.Select(Create).ToArray();
        }

        #endregion

        #region ITriaLinkAdapter overrides

        /// <summary>
        /// Releases the resources claimed by all devices connected to this NIC and stops the discovering of connected devices.
        /// </summary>
        public void Dispose() {
            if (!IsDisposed) {
                // stop the scanner
                _scannerCts.Cancel();
                // This waits for the poll loop to leave, so no scan adds hosts after DisposeHosts
                // below has emptied the list.
                _scanner.Wait();
                _scannerCts.Dispose();
                _scanner.Dispose();
                // free all hosts
                DisposeHosts();

                var disposed = Disposed;
                if (disposed != null)
                    disposed(this, EventArgs.Empty);
            }
        }

        #endregion

        #region private

        /// <summary>
        /// The key depends on the NIC name, so renaming the NIC starts from a fresh setting that
        /// defaults to enabled.
        /// </summary>
        string SettingsKey { get { return _nic.Name + " adapter enabled"; } }

        /// <summary>
        /// Disposal is tracked by the cancellation flag, so it turns true as soon as Dispose
        /// cancels, before the scanner has stopped.
        /// </summary>
        bool IsDisposed { get { return _scannerCts.IsCancellationRequested; } }

        /// <summary>
        /// Reads and gets a NIC's enable status from the settings.
        /// </summary>
        bool Enabled {
            get {
                var key = SettingsKey;
                var settings = Settings.Instance;
                
                // ensure presence of the user adapter enabled property
                try {
                    // The raw property lookup shows whether this NIC's key exists; reading a
                    // missing key through the indexer would fail.
                    if (settings.GetPropertiesRaceFree()[key] == null) {
                        EnsureEnabledProperty();
                    }
                    return (bool)settings[key];
                } catch (ConfigurationErrorsException) {
                    // If the settings cannot be read, the NIC is treated as enabled.
                    return true;
                }
            }
        }

        void DisposeHosts() {
            lock (_hosts) {
                // Disposing an adapter removes its link through OnHostDisposed, which shrinks the
                // list; the same thread already holds the lock, so that works.
                while (_hosts.Count > 0) {
                    int originalCount = _hosts.Count;
                    _hosts[0].Adapter.Dispose();
                    // If the count did not drop, the host stayed in the list, and looping again
                    // would repeat forever on the same entry.
                    if (_hosts.Count == originalCount) {
                        Log.Complain("ETH: Failed to close sockets.");
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Adds the adapter settings property to the settings, if it is not there already.
        /// </summary>
        /// <returns><c>true</c> if the settings may have to be saved; <c>false</c> otherwise.</returns>
        bool EnsureEnabledProperty() {
            var key = SettingsKey;
            var settings = Settings.Instance;
            lock (settings) {
                var collection = settings.Properties;
                var property = collection[key];
                if ((property == null)) {
                    // The new property copies the provider and attributes of an existing setting
                    // so it is saved to the same user settings store.
                    var template = collection["MaxTcpRoundTrip"];
                    // create a new property based on the MaxTcpRoundTrip template
                    var defaultValue = true.ToString(CultureInfo.InvariantCulture);
                    property = new SettingsProperty(template) {
                        Name = SettingsKey,
                        PropertyType = typeof(bool),
                        DefaultValue = defaultValue
                    };
                    var attributes = property.Attributes;
                    // The default is also set as an attribute, so a reset of the settings gives
                    // true and not the type default.
                    attributes[typeof(DefaultSettingValueAttribute)] = new DefaultSettingValueAttribute(defaultValue);
                    attributes.Remove(typeof(SettingsDescriptionAttribute));
                    collection.Add(property);
                    return true;
                }
                return false;
            }
        }

        /// <summary>
        /// Adds the NIC-specific Enabled property to the settings, if it is not there already,
        /// then writes the specified value to the settings file.
        /// </summary>
        void EnsureEnabledProperty(bool enabled) {
            var settings = Settings.Instance;
            var key = SettingsKey;
            try {
                bool save = EnsureEnabledProperty();
                // A save happens only when the property was just added or the stored value
                // differs, which avoids rewriting the file on every Reset.
                if (save || (bool)settings[key] != enabled) {
                    settings[key] = enabled;
                    settings.Save();
                }
            } catch (Exception ex) when (ex is ConfigurationErrorsException || ex is IOException) {
                throw new TriaLinkAdapterException("Failed to " + (enabled ? "en" : "dis") + "sable the NIC.", ex);
            }
        }

        /// <summary>
        /// Searches for TriaLink Ethernet devices connected to the network interface.
        /// </summary>
        /// <returns>An enumerable containing the discovered TriaLink hosts.</returns>
        IEnumerable<ITriaLink> DiscoverCore() {
            // we use this to convey exceptions from callbacks which can't actually be caught
            var failures = new ConcurrentBag<TriaLinkAdapterException>();

            // get the thus far know hosts to make sure that all the known hosts are discovered (in case of Wifi where packets can be lost)
            TriaLinkNetAdapter[] knownHosts;
            lock (_hosts) {
                // Known hosts are handed to discovery so they are found again even if their
                // broadcast answer is lost.
                knownHosts = _hosts.Select(link => (TriaLinkNetAdapter)link.Adapter).ToArray();
            }
            // get link information: async discovery works by callback.
            var links = TsdNetAdapter
                .Discover(failures, _nic, knownHosts)
                .Select(adapter => adapter.Link)
                .ToArray();
            // Failures from callbacks are only logged, so a partly failed scan still returns the
            // hosts it found.
            foreach (var failure in failures) {
                Log.Complain(failure);
            }

            // add discovered hosts
            lock (_hosts) {
                foreach (var link in links) {
                    // The handler is attached before the link is added, so a link disposed later
                    // always leaves the list.
                    link.Disposed += OnHostDisposed;
                    _hosts.Add(link);
                }
            }

            // discovery cycle finished -> allow another discovery later
            _dicsoverer = null;
            return links;
        }

        Task<IEnumerable<ITriaLink>> _dicsoverer;

        async Task<IEnumerable<ITriaLink>> Discover() {
            // The task is created unstarted so it can be published before it runs; a task that
            // loses the exchange is never started.
            var discoverer = new Task<IEnumerable<ITriaLink>>(DiscoverCore);
            // Only one discovery runs at a time: whoever swaps its task into the empty slot starts
            // it, and the slot is cleared when it finishes, also when it fails.
            var passedToken = Interlocked.CompareExchange(ref _dicsoverer, discoverer, null);
            if (passedToken == null) {
                try {
                    discoverer.Start();
                    return await discoverer.ConfigureAwait(false);
                } finally {
                    _ = Interlocked.CompareExchange(ref _dicsoverer, null, discoverer);
                }
            } else {
                // A caller that loses the race waits for the running discovery and returns
                // nothing, so each link is reported by one caller only.
                await passedToken.ConfigureAwait(false);
                return Array.Empty<ITriaLink>();
            }
        }

        void RemoveUnresponsiveLinks() {
            // "ping" all
            ITriaLink[] hosts;
            lock (_hosts) {
                hosts = _hosts.ToArray();
            }
            var candidates = hosts.Select(link => new { link, task = ((TriaLinkNetAdapter)link.Adapter).PingAsync() }).ToArray();
            // this used to be a read normally, however, in subnets with higher packet loss this was leading to an exception
            // because the host controls were being removed and disposed of before they had a chance to react and throw a nicer error
            var tasks = candidates.Select(t => t.task).ToArray();
            // All pings are waited on together, so hosts are checked in parallel and none is
            // disposed while others are still answering.
            Task.WaitAll(tasks);
            // vote out all unresponsive members
            foreach (var candidate in candidates) {
                if (!candidate.task.Result) {
                    // Disposing raises Disposed, and OnHostDisposed then removes the link from the
                    // list.
                    candidate.link.Adapter.Dispose();
                }
            }
        }

        /// <summary>
        /// When a hosted device gets disposed, it is removed from the known <see cref="_hosts"/>.
        /// </summary>
        /// <param name="sender">The addapter firing the event.</param>
        /// <param name="e">The event arguments.</param>
        void OnHostDisposed(object sender, EventArgs e) {
            lock (_hosts) {
                var link = (ITriaLink)sender;
                // remove the just disposed link from the hosted links
                _hosts.Remove(link);
                // The handler is detached so a disposed link holds no reference back to this
                // adapter.
                link.Disposed -= OnHostDisposed;
            }
        }

        #endregion

        #region ITriaLinkAdapter Members

        TriaLinkRole ITriaLinkAdapter.Role => Enabled ? TriaLinkRole.Unknown : TriaLinkRole.Untouched;

        public event EventHandler<TriaLinkHotPlugEventArgs> HotPlug;

        bool ITriaLinkAdapter.CanChangeRole => false;

        int ITriaLinkAdapter.DefaultTimeout => 1200;

        System.Collections.Generic.IReadOnlyList<ITriaLink> ITriaLinkAdapter.Links => _hosts.AsReadOnly();

        // the first open host is proposed
        ITriaLink ITriaLinkAdapter.Link {
            get {
                lock (_hosts) {
                    return _hosts.FirstOrDefault();
                }
            }
        }

        bool ITriaLinkAdapter.HasSdramFifo => false;

        ISdramTxFifo ITriaLinkAdapter.SdramFifo => null;

        bool ITriaLinkAdapter.SupportsTime => false;

        Timestamp ITriaLinkAdapter.CurrentTime => default(Timestamp);

        object ITriaLinkAdapter.Site => _site;

        public DataLinkLayers PhysicalLayer => DataLinkLayers.Network;

        string ITriaLinkAdapter.Name => _nic.Name;

        string ITriaLinkAdapter.Description => _nic.Description;

        bool ITriaLinkAdapter.IsHosted => false;

        string ITriaLinkAdapter.SlownessReason => null;

        public void Reset(TriaLinkRole role) {
            // purge unresponsive links
            RemoveUnresponsiveLinks();

            // role settings in all links don't matter
            // when Reset is successful, the system shall assume that the role is contained in the allowed roles

            // optionally disable the adapter
            bool isEnabled;
            if (Enabled) {
                if (role == TriaLinkRole.Untouched) {
                    // Turning a NIC off is saved first and then its hosts are freed; a failed save
                    // throws before any host is disposed.
                    EnsureEnabledProperty(false);
                    DisposeHosts();
                    isEnabled = false;
                } else {
                    isEnabled = true;
                }
            } else if (role == TriaLinkRole.Unknown) {
                EnsureEnabledProperty(true);
                isEnabled = true;
            } else {
                isEnabled = false;
            }
            // check operational status
            bool isOperational;
            try {
                var nicFromId = NetworkInterface.GetAllNetworkInterfaces()
                    .FirstOrDefault(nic => nic.Id == _nic.Id);
                // A NIC that no longer exists counts as not operational, since the null comparison
                // gives false.
                isOperational = nicFromId?.OperationalStatus == OperationalStatus.Up;
            } catch (NetworkInformationException ex) {
                throw new TriaLinkAdapterException($"Failed to reset NIC {_site}", ex);
            }

            // optionally try to connect all hosts
            if (isEnabled && isOperational) {
                // The discovered links are not raised through HotPlug here; they are added to the
                // list, where callers read them.
                Discover().Wait();
            }
        }

        void ITriaLinkAdapter.Reset() {
            Reset(TriaLinkRole.Unknown);
        }

        void SurpriseRemove() {
            Dispose();
        }

        TimestampSource ITriaLinkAdapter.TimestampSourcePriority => Serial.TriaLinkSerialPortAdapter.ThrowTimestampSourceDeprecation();

        bool ITriaLinkAdapter.LocalBusAccessIsCpuBound => Serial.TriaLinkSerialPortAdapter.ThrowLocalBusAccessIsCpuBoundDeprecation();

        #endregion

        [SuppressMessage("Microsoft.Design", "CA1001:TypesThatOwnDisposableFieldsShouldBeDisposable", Justification = "Scanner task is disposed in Dispose method")]
        readonly Task _scanner;

        public event EventHandler Disposed;

    }
}
