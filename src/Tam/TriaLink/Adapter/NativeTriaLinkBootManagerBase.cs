/*
 * Discovers the stations and groups on a Tria-Link line during boot. IdentifyStations first
 * requires a closed ring. It then pings the broadcast group, claims every unknown station that
 * responds and clears any zero group addresses those stations report. Next it hands out addresses
 * through the boot addressee, counting down from 64, until a new address gets no answer, and
 * finally builds observed groups from a second broadcast ping. Responses reach a shared list
 * through OnStatusResponse. PingBroadcast clears and returns that same list, so each result stays
 * valid only until the next ping, and subclasses supply the blocking WaitOnce.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Melbenex.Collections;
using Melbenex.Diagnostics;
using Melbenex.TriaLink.Groups;
using Melbenex.TriaLink.Packets;
using Melbenex.TriaLink.Sessions;
using StatusTxWord2Masks = Melbenex.TriaLink.Packets.StatusPacket.TxWord2Masks;

namespace Melbenex.TriaLink.Adapter {

    /// <summary>
    /// A station manager, which discovers the line topology.
    /// </summary>
    public abstract class NativeTriaLinkBootManagerBase: BootManager, IStatusResponseHandler {

        protected NativeTriaLinkBootManagerBase(ITriaLinkBootProtocol protocol)
            : base(protocol) { }

        /// <summary>
        /// TaMs may repond to strange group-addresses at boot time, so
        /// let us check the station identify and clean this up.
        /// </summary>
        /// <param name="response"></param>
        protected void CheckForIllegalGroupAddresses(StatusPacket response) {
            // A group address of zero counts as illegal. For example, if only Group1Address is 0,
            // bits holds just the group-1 selector, and only that address is rewritten.
            const StatusTxWord2Masks g1 = StatusTxWord2Masks.WriteGroup1AddressSelector;
            const StatusTxWord2Masks g2 = StatusTxWord2Masks.WriteGroup2AddressSelector;
            const StatusTxWord2Masks g3 = StatusTxWord2Masks.WriteGroup3AddressSelector;
            var bits = (StatusTxWord2Masks)(((response.Group1Address == 0) ? (int)g1 : 0) |
                ((response.Group2Address == 0) ? (int)g2 : 0) |
                ((response.Group3Address == 0) ? (int)g3 : 0));
            if (bits != 0) {
                var station = response.GetStation(GroupManager);
                Log.Warn("Station {0} has illegal group addresses, which are now reset to undefined. Due to the illegal addresses, the station address may have been altered during booting. If this warning persists, consider to change the startup settings of the station.", station.Address);
                // The session is deactivated before the result is checked, so a timeout still
                // frees it before the exception is thrown.
                var session = Protocol.WriteStatus(true, station, bits);
                var result = session.WaitResponse();
                session.Deactivate();
                if (!result) {
                    throw new TriaLinkException("Failed to clear illegal group addresses. A timeout occurred.");
                }
            }
        }

        /// <summary>
        /// Identify the composition of groups according to the setting of group addresses.
        /// </summary>
        protected void IdentifyGroups() {
            // Groups the stations by group address, and records for each station which of its
            // three group slots, numbered 1 to 3, holds that address.
            var responses = PingBroadcast();
            var group2Lists = new Dictionary<byte, GroupAddressMap>();
            foreach (StatusPacket item in responses) {
                byte[] addresses = { item.Group1Address, item.Group2Address, item.Group3Address };
                for (int i = 0; i < 3; i++) {
                    byte address = addresses[i];
                    // Address 255 is skipped, so no group is ever created for it.
                    if (address == 255) {
                        continue;
                    }

                    GroupAddressMap list;
                    if (!group2Lists.ContainsKey(address)) {
                        list = new GroupAddressMap();
                        group2Lists.Add(address, list);
                    } else {
                        list = group2Lists[address];
                    }
                    // A repeated source is warned about and its first entry is kept, because a
                    // second Add with the same key would throw in the keyed collection.
                    if (!list.Contains(item.Source)) {
                        list.Add(new AddressMapEntry(item.Source, i + 1));
                    } else {
                        Log.Warn("Tria-Link: Got response from station " + item.Source + ", again.");
                    }
                }
            }

            foreach (var pair in group2Lists) {
                // One group is created for each distinct address, always as Observed and on the
                // PciUsb port.
                GroupManager.CreateGroup(this, pair.Key, GroupOwnership.Observed, Port.PciUsb, pair.Value.ToArray());
            }
        }

        /// <summary>
        /// The collection is keyed by station address, so Contains(item.Source) checks for the
        /// station rather than for the entry.
        /// </summary>
        private sealed class GroupAddressMap: KeyedCollection<byte, AddressMapEntry> {

            protected override byte GetKeyForItem(AddressMapEntry item) {
                return item.StationAddress;
            }
        }

        /// <summary>
        /// Performs a ping on broadcast address.
        /// </summary>
        /// <returns>A list of ping responses.</returns>
        protected IList<IStatusResponse> PingBroadcast() {
            // Clearing first leaves only this ping's responses in the list. The same instance is
            // returned and reused, so callers must finish with it before pinging again.
            _responses.Clear();
            // Passing this as the handler routes each reply to OnStatusResponse, which appends it
            // to _responses.
            var session = Protocol.ReadStatus(null, this, GroupManager.BroadcastGroup);
            WaitOnce();
            session.Deactivate();
            return _responses;
        }
        private readonly IList<IStatusResponse> _responses = new List<IStatusResponse>();

        /// <exception cref="TriaLinkException">Always thrown.</exception>
        protected void EscalateRingOpenFailure() {
            throw new TriaLinkException("The Tria-Link is not ready. Ensure there is one and only one master, and check cabling. If cabling seems to be correct, replace cabling, begin to reduce the number of Tria-Link stations or replace hardware.");
        }

        protected virtual void CheckClosed() {
            if (!IsClosed) {
                EscalateRingOpenFailure();
            }
        }

        void IStatusResponseHandler.OnStatusResponse(IStatusResponse response) {
            _responses.Add(response);
        }

        bool ISessionClaimant.ExpectConflicts {
            get { return true; }
        }

        void ISessionClaimant.OnSessionTimeout(ISession session) { }

        /// <exception cref="TriaLinkException"/>
        protected override void IdentifyStations() {
            CheckClosed();
            WaitOnce();
            var responses = PingBroadcast();
            // 256 bits cover every possible byte address.
            var responded = new BitSet(256);
            var adapterAddress = GroupManager.AdapterStation.Address;
            foreach (StatusPacket item in responses) {
                var address = item.Source;
                responded[address] = true;
                // The adapter's own address and 0 are never claimed, 255 is only logged, and a
                // station is claimed only if the GroupManager does not know it yet.
                if (address != adapterAddress && address != 0) {
                    if (address == 255) {
                        Log.Warn("Tria-Link: Filtered response from broadcast address.");
                    } else if (GroupManager.GetStation(address) == null) {
                        GroupManager.ClaimStation(this, address, item.DestinationPort);
                    }
                }
                // Group addresses are checked for every response, including the ones filtered out
                // above.
                CheckForIllegalGroupAddresses(item);
            }
            // The search starts at 64 and skips down past addresses that answered the ping. If 64
            // and 63 responded, for example, 62 is tried first.
            var station = (byte)64;
            ITriaLinkStation tamStation;
            while (true) {
                while (responded[station]) {
                    station--;
                }
                tamStation = GroupManager.ClaimStation(this, station, Port.PciUsb);
                // Assigns the candidate address through the boot addressee, then reads status at
                // that address to see whether a station took it.
                Protocol.WriteStatus(false, GroupManager.BootAddressee, StatusTxWord2Masks.SetStationAddress, tamStation);
                var ring = Protocol.ReadStatus(null, null, tamStation);
                try {
                    WaitOnce();
                }
                finally {
                    // The read session is deactivated even when WaitOnce throws a timeout.
                    ring.Deactivate();
                }
                var response = ring.StatusResponse;
                if (response == null) {
                    // No answer ends the search. tamStation is then left holding the unanswered
                    // address, while stations that did answer stay claimed.
                    break;
                }
                // Moves below the address just taken, and the inner loop then skips any addresses
                // that answered the ping.
                station--;
            }
            // Only the final, unanswered address is released.
            tamStation.ReleaseClaim(this);
            IdentifyGroups();
        }

        /// <summary>
        /// Called to wait if there are still reponses expected.
        /// </summary>
        /// <exception cref="TriaLinkTimeoutException"/>
		protected abstract void WaitOnce();
    }
}
