using System;
using System.Diagnostics.Contracts;
using Melbenex.Collections;
using Melbenex.Diagnostics;
using Melbenex.Firmware;
using Melbenex.TamUsb;
using Melbenex.TriaLink.Groups;
using Melbenex.TriaLink.Packets;

namespace Melbenex.TriaLink.Adapter {
    using System.Collections.Generic;
    using System.Diagnostics.Contracts;
    using Melbenex.TriaLink.PublicationServices;
    #pragma warning disable 1591

    /// <summary>
    /// Represents a TriaLink instance. No threading protection.
    /// </summary>
    public sealed partial class NativeTriaLink : TriaLinkFifos, ITriaLink {
        /// <summary>
        /// Milliseconds.
        /// </summary>
        internal const int DEFAULT_TIMEOUT = 500; // ms
        internal const int SESSION_THRESHOLD = 20; // packages per iteration

        /// <summary>
        /// Ten microseconds per tick, expressed in seconds.
        /// </summary>
        public const Double TICK_TIME = 10e-6;
        public const UInt32 ISOCHRONOUS_BASE_PERIOD = 1;
        #region Creation and destruction
        public static ITriaLink Create(ITriaLinkAdapter adapter, TriaLinkFifos fifos) {
            return new NativeTriaLink( adapter, fifos);
        }
        #endregion
        #region ITriaLink Members

        /// <summary>
        /// Guarded by IsDisposed, so a second call does nothing and Disposed is raised only once.
        /// </summary>
        public void Dispose() {
            if (IsDisposed) {
                return;
            }
            IsDisposed = true;
            TriaLink.TriaLink.Collection.Remove(this);

            if (_groupManager != null) {
                using (_groupManager.TriaLink.Lock()) {
                    // Stations are copied into a set first because disposing them would change the
                    // manager's collections during enumeration.
                    var stationsLocal = new HashSet<TriaLinkStation>(_groupManager.GetTriaLinkStations());
                    // All subscriptions are left before any station is disposed, so no link still
                    // points at a disposed station.
                    foreach (var station in stationsLocal) {
                        foreach (var subscriptionLink in station.ForwardSubscriptions) {
                            using (subscriptionLink.Source.TriaLink.Lock()) {
                                subscriptionLink.Source.Leave(subscriptionLink.PublicationPort);
                            }
                        }
                    }
                    foreach (var station in stationsLocal) {
                        station.Dispose();
                    }
                }
            }
            // The adapter is disposed after the stations and before subscribers are notified.
            Adapter.Dispose();
            // The handler is copied to a local first so a concurrent unsubscribe cannot null it
            // between the check and the call.
            EventHandler handler = Disposed;
            if (handler != null) {
                handler(this, EventArgs.Empty);
            }
        }

        public event System.EventHandler Disposed;

        /// <summary>
        /// Gets the adapter.
        /// </summary>
        /// <value>The adapter.</value>
        public ITriaLinkAdapter Adapter {
            get {
                return _adapter;
            }
        }

        /// <summary>
        /// Gets the <see cref="Melbenex.TriaLink.Adapter.DataLinkLayers"/> of this instance.
        /// </summary>
        /// <value>
        /// The data link layer of this instance.
        /// </value>
        public DataLinkLayers DataLinkLayer => _adapter.Layers;

        /// <summary>
        /// Gets the tick time.
        /// </summary>
        /// <value>
        /// The tick time in seconds.
        /// </value>
        public double TickTime => TICK_TIME;

        /// <summary>
        /// Gets the isochronous base period.
        /// </summary>
        /// <value>
        /// The isochronous base period in ticks.
        /// </value>
        public uint IsochronousBasePeriod => ISOCHRONOUS_BASE_PERIOD;


        /// <summary>
        /// Gets the default time-out to recover from a non-responding device.
        /// </summary>
        /// <value>The time-out.</value>
        public int DefaultTimeout => DEFAULT_TIMEOUT;


        /// <summary>
        /// Gets the sessioning threshold in packages per iteration.
        /// </summary>
        /// <value>The sessioning threshold.</value>
        public int SessionThreshold => SESSION_THRESHOLD;


        /// <summary>
        /// Gets the sessioning threshold in packages per iteration applied to all stations claimed by all sessions, including stations claimed prior to the start of packet processing.
        /// </summary>
        /// <value>The sessioning threshold.</value>
        public int GlobalSessionThreshold => _adapter.SoftIsoThreshold;


        /// <summary>
        /// Gets the additional sessioning threshold in packages per iteration applied to all stations claimed by all sessions, including stations claimed prior to the start of packet processing, when no station claims are in conflict.
        /// </summary>
        /// <value>The sessioning threshold when no conflicts.</value>
        public int SessionThresholdWhenNoConflicts => 64;


        /// <summary>
        /// Gets a value indicating whether this instance supports periphery.
        /// </summary>
        /// <value>
        ///   <c>true</c> if this instance supports periphery; otherwise, <c>false</c>.
        /// </value>
        public bool SupportsPeriphery => true;


        /// <summary>
        /// Gets a value indicating whether this instance supports address control.
        /// </summary>
        /// <value>
        ///   <c>true</c> if this instance supports address control; otherwise, <c>false</c>.
        /// </value>
        public bool SupportsAddressControl => true;


        /// <summary>
        /// Gets a value indicating whether [link synchronized].
        /// </summary>
        /// <value>
        ///   <c>true</c> if [link synchronized]; otherwise, <c>false</c>.
        /// </value>
        public bool IsSynchronized => _link1State == LinkStates.Synced && _link2State == LinkStates.Synced;



        /// <summary>
        /// Gets a value indicating whether the adapter itself has a TriaLink port (i. e. is a station).
        /// </summary>
        /// <remarks>
        /// The adapter is considered a station by the reference implementation. Sessioned applications must be aware of the adapter.
        /// The fact that a production tool does not need to be aware that the adapter is a station shall not prevent the
        /// application from disregarding the adapter while stations are discovered.
        /// </remarks>
        /// <value>
        /// A boolean value signifying whether the adapter is a station.
        /// </value>
        public bool AdapterIsStation => true;

        public TimestampSource TimestampSourcePriority {
            get {
                return TimestampSourcePriorityBacking;
            }
        }

        public bool LocalBusAccessIsCpuBound => false;

        string ITriaLink.Name => nameof(NativeTriaLink);
        #endregion
        #region BootManager
        public BootManager CreateBootManager(ITriaLinkBootProtocol protocol) {
            // Legacy devices get their own boot manager; all other adapters use the native one.
            if (Adapter is LegacyDeviceDescriptor) {
                return new LegacyTamUsbBootManager(protocol);
            }

            return new NativeTriaLinkBootManager(protocol);
        }
        #endregion

    }
    #pragma warning restore 1591
}
