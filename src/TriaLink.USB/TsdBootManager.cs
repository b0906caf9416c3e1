/*
 * Adapts the boot sequence for TSD device adapters. The adapter station is first claimed at
 * address 251, and the address the adapter actually reports decides which claim is kept. Station
 * identification runs only when the connection is not over USB and the bridge mode read from the
 * adapter is ClosedRing. After that, the adapter's ring address is checked against its status
 * response. The closed check pings the adapter itself, and the wait step reuses that check.
 */
using System;
using System.Diagnostics;
using Melbenex.Diagnostics;
using Melbenex.TriaLink.Adapter.Serial;
using Melbenex.TriaLink.Groups;
using Melbenex.TriaLink.Sessions;

namespace Melbenex.TriaLink.Adapter {
    /// <summary>
    /// Specializes the default <see cref="TriaLinkBootManager"/> for TSD device adapters.
    /// </summary>
    internal sealed class TsdBootManager : TriaLinkBootManager {
        /// <summary>
        /// Set for USB connections; it skips both the bridge-mode read and station identification.
        /// </summary>
        private readonly bool _overUsb;

        public TsdBootManager(ITriaLinkBootProtocol protocol, bool overUsb = false) : base(protocol) {
            _overUsb = overUsb;
        }

        /// <summary>
        /// Reads one value from the adapter station and casts entry 0 to the mode. A false result
        /// from WaitResponse throws, and a response without entry 0 gives Connected.
        /// </summary>
        private BridgeMode ReadBridgeMode() {
            var session = Protocol.ReadUris(GroupManager.AdapterStation, 0x266B00u, 0, 0, 0, 0, 0);
            var sessionLost = session.WaitResponse();
            session.Deactivate();
            if (!sessionLost) throw new TriaLinkException("Failed to determine bridge mode.");
            if (session.Response.TryGetValue(0, out var mode)) return (BridgeMode)mode.AsInt32;
            return BridgeMode.Connected;
        }

        /// <summary>
        /// Asks the adapter station for its status. If the response maps to a station other than
        /// the boot addressee, this manager's claim on it is released; for the boot addressee only
        /// a warning is logged.
        /// </summary>
        private void DetermineAdapterRingAddress() {
            var status = Protocol.ReadStatus(null, null, GroupManager.AdapterStation);
            var sessionLost = status.WaitResponse();
            status.Deactivate();
            if (!sessionLost) throw new TriaLinkException("Failed to determine ring address of adapter station.");
            var claimedStation = status.StatusResponse.GetStation(GroupManager);
            if (claimedStation != null) {
                if (!ReferenceEquals(claimedStation, GroupManager.BootAddressee)) {
                    claimedStation.ReleaseClaim(this);
                }
                else {
                    Log.Warn("Tria-Link: Adapter has the boot address.");
                }
            }
        }

        /// <summary>
        /// A failing PingSelf call means not closed. Otherwise the base check must hold and the
        /// ping must have reached the Responded phase; the ping session is deactivated afterwards.
        /// </summary>
        public override bool IsClosed {
            get {
                ISession pingSession;
                try {
                    pingSession = Protocol.PingSelf();
                }
                catch (TriaLinkException) {
                    return false;
                }
                var result = base.IsClosed && base.IsClosed && pingSession.Phase >= SessionPhase.Responded;
                pingSession.Deactivate();
                return result;
            }
        }

        /// <summary>
        /// Evaluates IsClosed only for the ping it sends; the result is discarded.
        /// </summary>
        protected override void WaitOnce() {
            _ = IsClosed;
        }

        /// <summary>
        /// Example: if the adapter reports 12, the claim on 251 is released and 12 is claimed. A
        /// report of 0 returns with nothing claimed when acceptInvalidAddress is set, and a report
        /// of 255 always throws.
        /// </summary>
        protected override void FindAdapterStation(bool acceptInvalidAddress, bool reset) {
            var expectedAdapterAddress = (byte)251;
            var virginAdapter = GroupManager.ClaimStation(this, expectedAdapterAddress, 0);
            byte adapterAddress;
            try {
                var found = TryFindAdapterAddress(virginAdapter, out adapterAddress);

                // Only when reset is requested is the lookup retried back to back, for up to ten
                // seconds, before the method gives up.
                if (!found && reset) {
                    var timeout = TimeSpan.FromSeconds(10);
                    var stopwatch = Stopwatch.StartNew();
                    Log.Inform("Waiting up to {0} seconds for the adapter to respond.", timeout.TotalSeconds);
                    do
                        found = TryFindAdapterAddress(virginAdapter, out adapterAddress);
                    while (!found && stopwatch.Elapsed < timeout);
                    if (!found) throw new TriaLinkException("The TSD device adapter failed to respond.");
                }
            }
            catch (TriaLinkException) {
                // The claim on 251 must not outlive a failure, so it is released before the
                // exception is rethrown.
                virginAdapter.ReleaseClaim(this);
                throw;
            }

            if (expectedAdapterAddress != adapterAddress) {
                virginAdapter.ReleaseClaim(this);
                switch (adapterAddress) {
                    case 0:
                        if (acceptInvalidAddress)
                            return;
                        throw new TriaLinkException("Adapter station must report an address.");
                    case 0xFF:
                        throw new TriaLinkException("Adapter station address must not report having the broadcast address.");
                    default:
                        GroupManager.ClaimStation(this, adapterAddress, 0);
                        return;
                }
            }
        }

        protected override void AcquireStations() {
        }

        protected override void IdentifyStations() {
            // Over USB the bridge mode is never read, because the && short-circuits.
            if (!_overUsb && ReadBridgeMode() == BridgeMode.ClosedRing) {
                base.IdentifyStations();
                DetermineAdapterRingAddress();
            }
        }
    }
}
