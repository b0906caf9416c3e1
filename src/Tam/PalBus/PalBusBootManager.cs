/*
 * Assigns bus addresses to the stations on a PAL bus during boot and locates the local adapter
 * station. FindAdapterStation queries the adapter's address through a broadcast station,
 * optionally retrying after a subscription reset. AcquireStations first resets addresses and then
 * hands out addresses in rounds of identify requests, while IdentifyStations keeps the addresses
 * stations already report and gives free ones only to stations without one. Both collect replies
 * in a PalBusEnumerator and pass each new address to AssignStation, which makes the station take
 * it and reads it back to confirm.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Globalization;
using System.Linq;
using System.Threading;
using Melbenex.TriaLink;
using Melbenex.TriaLink.Groups;
using Melbenex.TriaLink.Sessions;

namespace Melbenex.PalBus {
  using Settings = Properties.Settings;

  sealed class PalBusBootManager : BootManager {
    /// <summary>
    /// Addresses 0x10 through 0x7e, 111 in all, form the range handed out to stations.
    /// </summary>
    const byte LAST_ADDRESS = 0x7e;

    internal const byte FIRST_ADDRESS = 0x10;

    internal const int INTER_PACKET_DELAY = 50;

    public PalBusBootManager(ITriaLinkBootProtocol protocol)
      : base(protocol) { }

    [SuppressMessage("Microsoft.Usage", "CA1806:DoNotIgnoreMethodResults", MessageId = "Melbenex.TriaLink.Groups.GroupManager.ClaimStation(Melbenex.TriaLink.Groups.ITriaLinkClient,System.Byte,Melbenex.TriaLink.Port,Melbenex.TriaLink.Groups.SubBus)")]
    protected internal override void FindAdapterStation(bool acceptInvalidAddress, bool reset) {
      byte stationAddress;
      bool foundStation = false;
      // The 0xfe station on the local port serves only this query; the finally block releases it
      // even when the search throws.
      var broadcastStation = GroupManager.ClaimStation(this, 0xfe, Port.Local);
      try {
        foundStation = TryFindAdapterAddress(broadcastStation, out stationAddress);
        if (reset && !foundStation) {
          Protocol.SubscriptionManager.ResetAny();

          const int retries = 4;
          // Spreads the default timeout over the retries, less the response wait, never below 10
          // ms; a 1000 ms timeout with a 100 ms response wait gives 150 ms.
          int wait = Math.Max(10, Protocol.DefaultTimeout / retries - STATION_RESPONSE_WAIT);
          int retry = retries;
          // The counter is tested after each attempt and starts at 4, so this loop makes five
          // attempts at most.
          do {
            Thread.Sleep(wait);
            // Drops whatever is queued in the asynchronous receive buffer before the next query.
            Protocol.Link.RxAsyFifo.Clear();
            foundStation = TryFindAdapterAddress(broadcastStation, out stationAddress);
          } while (retry-- > 0 && !foundStation);
        }
      }
      finally {
        if (broadcastStation != null)
          broadcastStation.ReleaseClaim(this);
      }
      if (foundStation) {
        // Address 0 means the adapter has none yet and 0xff is the broadcast address; any other
        // address is claimed for this manager on the local port.
        switch (stationAddress) {
          case 0:
            if (!acceptInvalidAddress)
              throw new TriaLinkException("Adapter station must have an address.\nMake sure there is a master in the Tria-Link,\nand re-initialize the Tria-Link before using the observer.");

            break;
          case 0xff:
            throw new TriaLinkException("Internal error: adapter station address must not be the broadcast address.");

          default:
            GroupManager.ClaimStation(this, stationAddress, Port.Local);
            break;
        }
      }
      else
        throw new TriaLinkException("No response from adapter station. Check cables and adapter station!");
    }

    void AssignStation(IAddressControlResponse identifyResponse, byte address) {
      var subBus = identifyResponse.Bus;
      // The device is addressed by its hardware id and unique id through the boot addressee, on
      // the sub-bus where it answered.
      Protocol.ControlAddress(null, null, GroupManager.BootAddressee, false, AddressControlCommand.AssumeAddress, identifyResponse.HardwareId, identifyResponse.UniqueDeviceId, address, subBus);

      // The claim is kept on success; both failure paths below release it before throwing.
      var stationByAddress = GroupManager.ClaimStation(this, address, Port.PciUsb, subBus);
      IAddressControlResponse resultByAddress;
      try {
        resultByAddress = stationByAddress.GetUniqueDeviceId();
      }
      catch (TriaLinkException exception) {
        stationByAddress.ReleaseClaim(this);
        throw new TriaLinkException(
          string.Format(
            CultureInfo.InvariantCulture,
            "No identify response from address {0:x2} ({1} {2}).",
            address,
            new HardwareIdentification(identifyResponse.HardwareId),
            identifyResponse.UniqueDeviceId),
          exception);
      }
      // The read-back must match the hardware id and unique id of the identify response and the
      // address just assigned.
      if (resultByAddress.HardwareId != identifyResponse.HardwareId ||
          resultByAddress.UniqueDeviceId != identifyResponse.UniqueDeviceId ||
          resultByAddress.Address != address) {

        stationByAddress.ReleaseClaim(this);
        throw new TriaLinkException(
          string.Format(
            CultureInfo.InvariantCulture,
            "Incorrect identify response from address 0x{0:x2} ({1} {2}).{3}                                Expected 0x{4:x2} ({5} {6}).",
            resultByAddress.Address,
            new HardwareIdentification(resultByAddress.HardwareId),
            resultByAddress.UniqueDeviceId,
            Environment.NewLine,
            address,
            new HardwareIdentification(identifyResponse.HardwareId),
            identifyResponse.UniqueDeviceId));
      }
    }

    protected override void AcquireStations() {
      // Sends Reset to the broadcast group once, before the identify rounds start.
      Protocol.ControlAddress(null, null, GroupManager.BroadcastGroup, false, AddressControlCommand.Reset, 0, new UniqueDeviceId(), 0, SubBus.Local);
      PalBusEnumerator result = new PalBusEnumerator();
      byte address = FIRST_ADDRESS;
      // Each round identifies the stations still without an address. The loop ends when a round
      // gets no responses or the address range is used up, so it depends on assigned stations no
      // longer answering the boot addressee.
      do {
        result.Reset();

        IAddressControlSession handle = Protocol.ControlAddress(
          null,
          result,
          GroupManager.BootAddressee,
          true,
          AddressControlCommand.Identify,
          0,
          new UniqueDeviceId(),
          0,
          SubBus.Local);

        // Responses reach the enumerator while this thread waits; deactivating ends the session
        // before the list is read.
        Thread.Sleep(STATION_RESPONSE_WAIT);
        handle.Deactivate();

        // Same lock the enumerator takes when adding responses, so callbacks cannot change the
        // list during the loop.
        lock (result) {
          foreach (var response in result) {
            Contract.Assume(response != null);

            // Once the range is used up, remaining responders in this round stay without an
            // address.
            if (address <= LAST_ADDRESS) {
              AssignStation(response, address);
              address++;
            }
          }
        }
      } while (result.Count > 0 && address <= LAST_ADDRESS);

      // Restarting the slave stations after assignment depends on a setting.
      if (Settings.Instance.RestartPalSlavesOnBoot)
        Protocol.RestartStations();
    }

    protected override void IdentifyStations() {
      var result = new PalBusEnumerator();

      // No reset is sent here, unlike AcquireStations, and stations that report an address keep
      // it.
      var addressControlSession = Protocol.ControlAddress(null, result, GroupManager.BroadcastGroup, true, AddressControlCommand.Identify, 0, new UniqueDeviceId(), 0, SubBus.Local);
      Thread.Sleep(STATION_RESPONSE_WAIT);
      addressControlSession.Deactivate();

      lock (result) {
        var usedAddresses = new List<int>();
        foreach (var response in result) {
          Contract.Assume(response != null);

          var address = response.Address;
          if (address != 0) {
            try {
              // An ArgumentException from the claim is reported as a duplicate address for that
              // station.
              var station = GroupManager.ClaimStation(this, address, Port.PciUsb, response.Bus);
              Contract.Assume(station != null);
            }
            catch (ArgumentException exception) {
              throw new TriaLinkException(
                string.Format(
                  CultureInfo.InvariantCulture, 
                  "{0} {1} has duplicate address {2}.", 
                  new HardwareIdentification(response.HardwareId), 
                  response.UniqueDeviceId, 
                  address), 
                exception);
            }
            usedAddresses.Add(address);
          }
        }

        // Free addresses are 0x10..0x7e minus those in use, taken in ascending order; used
        // addresses outside that range change nothing.
        var availableAddresses = Enumerable.Range(FIRST_ADDRESS, LAST_ADDRESS - FIRST_ADDRESS + 1).Except(usedAddresses);
        var availableAddress = availableAddresses.GetEnumerator();
        foreach (var response in result) {
          Contract.Assume(response != null);
          // Each station reporting address 0 gets the next free address; once none are left, the
          // rest stay at 0.
          if (response.Address == 0 && availableAddress.MoveNext())
            AssignStation(response, (byte)availableAddress.Current);
        }
      }
    }
  }
}
