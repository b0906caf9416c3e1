/*
 * Presents one network interface card as a Tria-Link adapter whose only active role is host, and
 * keeps the list of links discovered through it. Whether the card is enabled is stored in a
 * per-card boolean user setting. That setting is created on first use by copying an existing
 * settings property. Reset first pings the known links and drops the ones that fail. It then
 * applies the requested role to the setting and, when hosting on a card that is up, runs discovery
 * and adds the new links. Each added link leaves the list through its Disposed event, and
 * DisposeHosts relies on that to empty the list.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Configuration;
using System.Linq;
using System.Net.NetworkInformation;
using System.Threading.Tasks;
using Melbenex.Collections;
using Melbenex.Configuration;
using Melbenex.Diagnostics;
using Melbenex.TriaLink.Udt;
using Melbenex.TriaLink.Adapter.Serial;
using Melbenex.TriaLink.Adapter.Usb.Properties;
using Property = System.Configuration.SettingsProperty;

namespace Melbenex.TriaLink.Adapter.Net {
    internal sealed class NetworkInterfaceAdapter : ITriaLinkAdapter, IDisposable {
        private readonly NetworkInterface _nic;
        private readonly NicSite _site;
        private bool _disposed;

        /// <summary>
        /// Adds and removes happen under a lock on this list itself, including removals made from
        /// OnHostDisposed.
        /// </summary>
        private readonly ReadOnlyProviderList<ITriaLink> _hosts = new ReadOnlyProviderList<ITriaLink>();

        private NetworkInterfaceAdapter(NetworkInterface nic) {
            _nic = nic;
            _site = new NicSite(_nic);
        }

        public static NetworkInterfaceAdapter Create(NetworkInterface nic) => new NetworkInterfaceAdapter(nic);

        /// <summary>
        /// Runs once, and later calls do nothing; the links are disposed before Disposed is raised,
        /// so subscribers are notified after the links are released.
        /// </summary>
        public void Dispose() {
            if (!_disposed) {
                _disposed = true;
                DisposeHosts();
                Disposed?.Invoke(this, EventArgs.Empty);
            }
        }

        public event EventHandler Disposed;

        /// <summary>
        /// The key embeds the card name; for example, a card named "Ethernet" uses the key
        /// "Ethernet adapter enabled".
        /// </summary>
        private string SettingsKey => _nic.Name + " adapter enabled";

        /// <summary>
        /// Reads the per-card setting, creating it with a default of true when it is absent; a
        /// configuration error counts as enabled.
        /// </summary>
        private bool Enabled {
            get {
                var settingsKey = SettingsKey;

                var settings = Settings.Instance;

                try {
                    var properties = UserSettings.GetPropertiesRaceFree(settings);

                    // The settings indexer below needs the property to exist, so a missing
                    // property is added first.
                    if (properties[settingsKey] == null)
                        EnsureEnabledProperty();
                    return (bool)settings[settingsKey];
                }
                catch (ConfigurationErrorsException) {
                    return true;
                }
            }
        }

        /// <summary>
        /// Reports None when the card is disabled and Host otherwise; this adapter offers no other
        /// role.
        /// </summary>
        TriaLinkRole ITriaLinkAdapter.Role {
            get {
                if (!Enabled)
                    return TriaLinkRole.None;

                return TriaLinkRole.Host;
            }
        }

        /// <summary>
        /// Disposes the first link repeatedly, relying on OnHostDisposed to remove each link from
        /// the list; the lock is reentrant, so that handler can run on this thread.
        /// </summary>
        private void DisposeHosts() {
            lock (_hosts) {
                while (_hosts.Count > 0) {
                    var links = _hosts.Count;
                    ((IDisposable)_hosts[0].Adapter).Dispose();
                    // If a dispose did not shrink the list, the loop would never end, so it logs
                    // and stops instead.
                    if (_hosts.Count == links) {
                        Log.Complain("ETH: Failed to close sockets.");
                        return;
                    }
                }
            }
        }

        bool ITriaLinkAdapter.CanChangeRole => false;

        int ITriaLinkAdapter.DefaultTimeout => 1200;

        IReadOnlyList<ITriaLink> ITriaLinkAdapter.Links => _hosts.AsReadOnly();

        ITriaLink ITriaLinkAdapter.Link {
            get {
                // Gives the first link, or null when none has been discovered.
                lock (_hosts) return _hosts.FirstOrDefault();
            }
        }

        bool ITriaLinkAdapter.HasSdramFifo => false;

        ISdramTxFifo ITriaLinkAdapter.SdramFifo => null;

        bool ITriaLinkAdapter.SupportsTime => false;

        Timestamp ITriaLinkAdapter.CurrentTime => default;

        object ITriaLinkAdapter.Site => _site;

        public DataLinkLayers PhysicalLayer => DataLinkLayers.IPv4;

        string ITriaLinkAdapter.Name => _nic.Name;

        string ITriaLinkAdapter.Description => _nic.Description;

        bool ITriaLinkAdapter.IsHosted => false;

        string ITriaLinkAdapter.SlownessReason => null;

        /// <summary>
        /// Example: an enabled card asked for None saves false and disposes its links; a disabled
        /// card asked for Host saves true and discovers; a disabled card asked for None only pings.
        /// </summary>
        public void Reset(TriaLinkRole role) {
            RemoveUnresponsiveLinks();

            bool create;
            if (Enabled) {
                if (role == TriaLinkRole.None) {
                    EnsureEnabledProperty(false);
                    DisposeHosts();
                    create = false;
                }
                else {
                    create = true;
                }
            }
            else {
                if (role == TriaLinkRole.Host) {
                    EnsureEnabledProperty(true);
                    create = true;
                }
                else {
                    create = false;
                }
            }

            // Fetches the card again by Id to read its current status; a card that is no longer
            // listed gives null and counts as down.
            var nic = NetworkInterface.GetAllNetworkInterfaces().FirstOrDefault(x => x.Id == _nic.Id);
            var up = nic?.OperationalStatus == OperationalStatus.Up;
            if (create && up) {
                var exceptions = new ConcurrentBag<TriaLinkAdapterException>();
                TriaLinkNetAdapter[] knownHosts;
                // Takes a snapshot under the lock so that the blocking discovery runs without
                // holding it and can skip hosts that are already linked.
                lock (_hosts) {
                    knownHosts = _hosts.Select(link => (TriaLinkNetAdapter)link.Adapter).ToArray();
                }
                var links = TsdNetAdapter.Discover(exceptions, _nic, knownHosts).Select(adapter => adapter.Link).ToArray();
                lock (_hosts) {
                    foreach (var link in links) {
                        // The handler is attached before the link is added, so any later dispose
                        // of the link removes it again.
                        link.Disposed += OnHostDisposed;
                        _hosts.Add(link);
                    }
                }
                // Discovery failures are logged one by one rather than thrown, so links that were
                // found still get added.
                foreach (var e in exceptions) Log.Complain(e);
            }
        }

        /// <summary>
        /// Requests the Host role, which also enables a card that was disabled.
        /// </summary>
        void ITriaLinkAdapter.Reset() {
            Reset(TriaLinkRole.Host);
        }

        TimestampSource ITriaLinkAdapter.TimestampSourcePriority => TriaLinkSerialPortAdapter.ThrowTimestampSourceDeprecation();

        bool ITriaLinkAdapter.LocalBusAccessIsCpuBound => TriaLinkSerialPortAdapter.ThrowLocalBusAccessIsCpuBoundDeprecation();

        /// <summary>
        /// Adds the property if it is missing and returns true only in that case. The copy
        /// constructor takes everything from DefaultUsbResponseTimeout, and then the name, type and
        /// default are replaced.
        /// </summary>
        private bool EnsureEnabledProperty() {
            var settingsKey = SettingsKey;

            var settings = Settings.Instance;
            lock (settings) {
                var properties = settings.Properties;
                var property = properties[settingsKey];
                if (property == null) {
                    property = new Property(properties["DefaultUsbResponseTimeout"]) {
                        Name = SettingsKey,
                        PropertyType = typeof(bool),
                        DefaultValue = true,
                    };
                    var attributes = property.Attributes;
                    // The copied default-value attribute belongs to the template property, so it
                    // is replaced with "True", and the description is dropped.
                    attributes[typeof(DefaultSettingValueAttribute)] = new DefaultSettingValueAttribute(true.ToString(System.Globalization.CultureInfo.InvariantCulture));
                    attributes.Remove(typeof(SettingsDescriptionAttribute));
                    properties.Add(property);
                    return true;
                }
                return false;
            }
        }

        private void EnsureEnabledProperty(bool enabled) {
            var settings = Settings.Instance;
            var settingsKey = SettingsKey;
            try {
                // Because of the short-circuit, a newly created property is written without being
                // read; otherwise the settings are saved only when the value differs.
                if (EnsureEnabledProperty() || (bool)settings[settingsKey] != enabled) {
                    settings[settingsKey] = enabled;
                    settings.Save();
                }
            }
            catch (Exception ex) when (ex is ConfigurationErrorsException || ex is System.IO.IOException) {
                // Configuration and IO failures are rewrapped as adapter exceptions that name the
                // attempted action.
                throw new TriaLinkAdapterException($"Failed to {(enabled ? "en" : "dis")}able the NIC.", ex);
            }
        }

        /// <summary>
        /// Pings every link at once and waits for all of them; each link whose ping returns false
        /// is disposed, which removes it through OnHostDisposed.
        /// </summary>
        private void RemoveUnresponsiveLinks() {
            var pings = _hosts.AsReadOnly().Select(link => new { link, task = ((TriaLinkNetAdapter)link.Adapter).PingAsync() }).ToArray();
            Task.WaitAll(pings.Select(t => t.task).ToArray());
            foreach (var ping in pings) {
                if (!ping.task.Result) ((IDisposable)ping.link.Adapter).Dispose();
            }
        }

        // Provides the adapter's site.
        private sealed class NicSite : IAdapterSite {
            private readonly NetworkInterface _nic;

            public NicSite(NetworkInterface nic) {
                _nic = nic;
            }

            public object Foundation => _nic;

            /// <summary>
            /// The text is a tuple of the MAC address and the first IPv4 unicast address, with null
            /// when the card has no IPv4 address.
            /// </summary>
            public override string ToString() => Tuple.Create(_nic.GetPhysicalAddress(), _nic.GetIPProperties().UnicastAddresses.Select(uiai => uiai.Address).FirstOrDefault(address => address.AddressFamily == System.Net.Sockets.AddressFamily.InterNetwork)).ToString();
        }

        /// <summary>
        /// Called when a link is disposed; it removes the link and detaches the handler under the
        /// list lock.
        /// </summary>
        private void OnHostDisposed(object sender, EventArgs e) {
            lock (_hosts) {
                var host = (ITriaLink)sender;
                _hosts.Remove(host);
                host.Disposed -= OnHostDisposed;
            }
        }
    }
}
