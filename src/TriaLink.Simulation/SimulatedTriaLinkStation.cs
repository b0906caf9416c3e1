/*
 * Simulates the addressing and periphery-register behaviour that TriaLink stations share, so
 * derived stations only add their own commands. A station keeps one station address and three
 * group addresses, which AssignAddresses, Reset and incoming status packets change. It also keeps
 * a dictionary of periphery registers, seeded with identity values on each power-cycle reset.
 * Service, status and IP tunnel packets reach the station through the processor delegates bound in
 * the constructor, and each Process overload yields null when IsAddressed rejects the packet. Both
 * Create methods call Reset(true) before returning, and the periphery-backed properties depend on
 * that call.
 */
using System;
using System.Collections.Generic;
using Melbenex.Diagnostics;
using Melbenex.Tam.Configuration;
using Melbenex.TriaLink.Adapter.Simulation.Properties;
using Melbenex.TriaLink.Groups;
using Melbenex.TriaLink.IPTunnel.Packets;
using Melbenex.TriaLink.Packets;

namespace Melbenex.TriaLink.Adapter.Simulation
{
    public class SimulatedTriaLinkStation : IDisposable
    {
        #region Properties
        #region Private
        /// <summary>
        /// ResetPeriphery copies this value into periphery register 0x101, and HardwareRevision
        /// exposes it widened to uint.
        /// </summary>
        private readonly ushort _hardwareRevision;
        /// <summary>
        /// These two values only seed periphery registers 0x103 and 0x104 on a power-cycle reset.
        /// FpgaFirmwareId and PeripheryLayoutId read the registers, so they show any value a status
        /// packet wrote afterwards, until the next power cycle.
        /// </summary>
        private readonly uint _fpgaFirmwareId;
        private readonly uint _peripheryLayoutId;
        #endregion

        #endregion
        #region Internal Fields
        internal SimulatedTriaLink Link { get; set; }

        /// <summary>
        /// When true, IsAddressed also accepts packets whose source port is Port.None, whatever
        /// their destination.
        /// </summary>
        internal bool IsAdapter { get; }
        #endregion

        #region Construction

        protected SimulatedTriaLinkStation(uint hardwareId, ushort hardwareRevision, UniqueDeviceId hardwareSerialNumber, uint fpgaFirmwareId, uint peripheryLayoutId, bool isAdapter)
        {
            HardwareId = hardwareId;
            // HardwareIdDetails is built from HardwareId, so HardwareId has to be assigned first,
            // as it is here.
            HardwareIdDetails = new HardwareIdentification(HardwareId);
            
            _hardwareRevision = hardwareRevision;
            HardwareSerialNumber = hardwareSerialNumber;
            // The delegates bind to the virtual Process overloads, so packets handed to them reach
            // a derived class's override; they are created before any derived constructor body
            // runs.
            ServiceProcessor = Process;
            _fpgaFirmwareId = fpgaFirmwareId;
            _peripheryLayoutId = peripheryLayoutId;
            StatusProcessor = Process;
            IPTunnelProcessor = Process;

            IsAdapter = isAdapter;
        }

        /// <summary>
        /// Index 0 holds the station address and indexes 1 to 3 the group addresses; these start
        /// values are the same ones a power-cycle Reset restores.
        /// </summary>
        private readonly byte[] _addresses = { 0, 0xff, 0xff, 0xff };
        /// <summary>
        /// Keys come from GetPeripheryRegisterKey or, for status packets, from request word 6 with
        /// its two low flag bits cleared. Both forms keep bits 0 and 1 at zero, so they share one
        /// key space.
        /// </summary>
        private readonly Dictionary<uint, TamValue32> _peripheryRegisters = new Dictionary<uint, TamValue32>();

        /// <summary>
        /// Derives the hardware id from product name, controller flag, local node number and double
        /// support, and always passes false for the adapter flag.
        /// </summary>
        protected SimulatedTriaLinkStation(TamStationConfiguration configuration, bool hasController, bool supportsDoubles) : this(
                HardwareIdentification.CreateHardwareId(configuration.ProductName, hasController, configuration.LocalNodeNumber, supportsDoubles),
                configuration.HardwareRevision,
                configuration.HardwareSerialNumber,
                configuration.FpgaFirmwareId,
                configuration.PeripheryLayoutId,
                false
            )
        {  
        }

        public static SimulatedTriaLinkStation Create(TamStationConfiguration configuration)
        {
            var station = new SimulatedTriaLinkStation(configuration, false, false);
            // The power-cycle reset fills the periphery registers; without it FpgaFirmwareId and
            // PeripheryLayoutId would throw KeyNotFoundException, because the dictionary starts
            // empty.
            station.Reset(true);
            return station;
        }

        public static SimulatedTriaLinkStation Create(TamAdapterConfiguration? configuration)
        {
            string? productNameString;
            UniqueDeviceId serialNumber;
            ushort hardwareRevision;
            uint fpgaFirmwareId, peripheryLayoutId;

            // A null configuration yields an Unknown product with zero revision, serial number and
            // ids, so its periphery layout id is then replaced as below.
            if (configuration is null)
            {
                productNameString = ProductType.Unknown.Name;
                serialNumber = default;
                hardwareRevision = 0x00;
                fpgaFirmwareId = 0x00;
                peripheryLayoutId = 0x00;
            }
            else
            {
                productNameString = configuration.ProductName ?? ProductType.Unknown.Name; // can be caused by TAM config, masked by adapter GUI, propagated to users
                serialNumber = configuration.HardwareSerialNumber;
                hardwareRevision = configuration.HardwareRevision;
                fpgaFirmwareId = configuration.FpgaFirmwareId;
                peripheryLayoutId = configuration.PeripheryLayoutId;
            }

            // since the simulated TriA-Link does not know periphery register 0x033C, set the true id.
            var peripheryLayout = peripheryLayoutId == 0 ? 2u : peripheryLayoutId;
            // The adapter subclass is returned through the base type; its hardware id uses node
            // number 0, no controller and no double support.
            var station = new SimulatedTriaLinkAdapterStation(
                HardwareIdentification.CreateHardwareId(productNameString, false, 0, false),
                hardwareRevision,
                serialNumber,
                fpgaFirmwareId,
                peripheryLayout);
            station.Reset(true);
            return station;
        }
        #endregion

        #region IDisposable Members
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        #endregion

        #region Protected Methods
        /// <summary>
        /// Does nothing here; derived stations override it, as the drive station does to dispose
        /// its axes.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
        }
        #endregion

        #region Internal Properties
        /// <summary>
        /// Group addresses are 0xff after a power-cycle reset or a clear, so a packet sent to
        /// destination 0xff is accepted by every station whose matching group is still cleared.
        /// </summary>
        internal byte GroupAddress0 => _addresses[1];

        internal byte GroupAddress1 => _addresses[2];

        internal byte GroupAddress2 => _addresses[3];

        internal HardwareIdentification HardwareIdDetails { get; }

        internal Func<ServicePacket, IServiceResponse?> ServiceProcessor { get; }
        #endregion

        #region Public Properties

        /// <summary>
        /// Gets the station address.
        /// </summary>
        /// <value>
        /// The station address.
        /// </value>
        public byte StationAddress => _addresses[0];

        /// <summary>
        /// Gets the hardware id from Esi.
        /// </summary>
        /// <value>
        /// The hardware id.
        /// </value>
        public uint HardwareId { get; }

        /// <summary>
        /// Gets the hardware revision from Esi.
        /// </summary>
        /// <value>
        /// The hardware revision.
        /// </value>
        public uint HardwareRevision => _hardwareRevision;

        /// <summary>
        /// Gets the hardware serial number.
        /// </summary>
        /// <value>
        /// The hardware serial number.
        /// </value>
        public UniqueDeviceId HardwareSerialNumber { get; }
        #endregion

        #region Periphery registers and service interface
        /// <summary>
        /// Discards every register written through status packets, then seeds the five identity
        /// registers 0x100 to 0x104 of periphery device 7 from the constructor values.
        /// </summary>
        private void ResetPeriphery()
        {
            _peripheryRegisters.Clear();
            _peripheryRegisters[GetPeripheryRegisterKey(7, 0x100)] = (TamValue32)HardwareId;
            _peripheryRegisters[GetPeripheryRegisterKey(7, 0x101)] = (TamValue32)(uint)_hardwareRevision;
            _peripheryRegisters[GetPeripheryRegisterKey(7, 0x102)] = (TamValue32)HardwareSerialNumber.ShrunkValue;
            _peripheryRegisters[GetPeripheryRegisterKey(7, 0x103)] = (TamValue32)_fpgaFirmwareId;
            _peripheryRegisters[GetPeripheryRegisterKey(7, 0x104)] = (TamValue32)_peripheryLayoutId;
        }
        #endregion

        #region Service Interface
        /// <summary>
        /// Only AddressControl requests get an answer; any other command, or a packet not addressed
        /// to this station, returns null unless a derived override handles it.
        /// </summary>
        protected internal virtual IServiceResponse? Process(ServicePacket request) => !IsAddressed(request.Destination, request.SourcePort)
            ? null
            : request.RequestCommand switch
            {
                ServiceRequestCommand.AddressControl => ExecuteAddressControlCommand(request),
                _ => null
            };

        /// <summary>
        /// Because &amp;&amp; binds tighter than ||, this reads as one of two cases. Either the
        /// destination matches one of the four addresses and the source port is not None, or the
        /// station is an adapter and the source port is None. An adapter thus accepts any None-port
        /// packet regardless of destination.
        /// </summary>
        protected internal bool IsAddressed(byte destination, Port sourcePort) =>
            (destination == StationAddress
                || destination == GroupAddress0
                || destination == GroupAddress1
                || destination == GroupAddress2)
            && sourcePort != Port.None
            || IsAdapter && sourcePort == Port.None;

        protected virtual IAddressControlResponse ExecuteAddressControlCommand(IAddressControlRequest request)
        {
            // The response reports this station's address both as sender and as the answered
            // address, together with the hardware id, the serial number and the local sub-bus.
            return request.CreateResponse(
                StationAddress,
                Port.Dsp,
                request.AddressControlCommand,
                HardwareId,
                HardwareSerialNumber,
                StationAddress,
                SubBus.Local);
        }

        /// <summary>
        /// this methods shall assign the addresses automatically like the TriaLink does.
        /// However, the distribution is currently set manually in each simulated station. this is
        /// only used for the unit tests in order to be faster than the network using the ServiceProcessor.
        /// </summary>
        /// <param name="stationAddress"></param>
        /// <param name="groupAddress0"></param>
        /// <param name="groupAddress1"></param>
        /// <param name="groupAddress2"></param>
        public void AssignAddresses(byte stationAddress, byte groupAddress0, byte groupAddress1, byte groupAddress2)
        {
            // Writes all four addresses at once and raises OnStationAddressChanged a single time,
            // even when only group addresses differ.
            _addresses[0] = stationAddress;
            _addresses[1] = groupAddress0;
            _addresses[2] = groupAddress1;
            _addresses[3] = groupAddress2;

            OnStationAddressChanged();
        }

        public virtual void Reset(bool powerCycle)
        {
            // A reset without power cycle leaves addresses and periphery registers untouched here;
            // subclasses add their own handling, as the drive station does.
            if (powerCycle)
            {
                _addresses[0] = 0;
                _addresses[1] = 0xff;
                _addresses[2] = 0xff;
                _addresses[3] = 0xff;

                OnStationAddressChanged();
                ResetPeriphery();
            }
        }
        #endregion

        #region Status Interface
        internal Func<StatusPacket, IStatusResponse?> StatusProcessor { get; }

        internal Func<IPTunnelPacket, IPTunnelPacket> IPTunnelProcessor { get; }

        /// <summary>
        /// Return periphery register FpgaFirmwareId
        /// </summary>
        public uint FpgaFirmwareId => (uint)_peripheryRegisters[GetPeripheryRegisterKey(7, 0x103)];

        /// <summary>
        /// Return periphery register PeripheryLayoutId
        /// </summary>
        public uint PeripheryLayoutId => (uint)_peripheryRegisters[GetPeripheryRegisterKey(7, 0x104)];

        private static uint GetPeripheryRegisterKey(byte peripheryDeviceAddress, uint peripheryRegisterAddress)
        {
            // Example for device 7, register 0x103: 7 << 16 gives 0x0007_0000; 0x103 << 2 gives
            // 0x040C under the low mask; 0x103 << 10 is 0x4_0C00, with no bits in the top byte.
            // The key is therefore 0x0007_040C. Register bits 14 and up move to the top byte, and
            // the low two bits are always zero.
            return
                ((uint)peripheryDeviceAddress << 16 & 0x00ff_0000U) |
                ((peripheryRegisterAddress << 2) & 0x0000_fffcU) |
                ((peripheryRegisterAddress << 10) & 0xff00_0000U);
        }

        protected internal virtual StatusPacket? Process(StatusPacket packet)
        {
            StatusPacket? responsePacket = null;
            if (IsAddressed(packet.Destination, packet.SourcePort))
            {
                if (packet.ExpectResponse)
                {
                    // The response always has eight words: a header copied from the request, word
                    // 1 echoed, word 2 zero, and words 3 to 7 filled below.
                    responsePacket = new StatusPacket(new TamValue32[8]);
                    responsePacket.SetResponseHeaderFromRequest(packet, StationAddress);

                    responsePacket[1] = packet[1];
                    responsePacket[2] = (TamValue32)0u;
                }

                #region HandleNodeRegister
                // Set flags take byte lanes of word 3: byte 0 for the station, then bytes 1 to 3
                // for _addresses[1] to _addresses[3]. For example, 0x0302_0105 with SetAll gives
                // station 0x05 and groups 0x01, 0x02 and 0x03. Sets run before clears, so a packet
                // carrying both for one address ends with the cleared value.
                if (packet.SetStationAddress || packet.SetAll)
                {
                    _addresses[0] = (byte)(packet[3].AsUInt32 & 0xff);
                    // Only station address changes raise OnStationAddressChanged; group address
                    // changes do not.
                    OnStationAddressChanged();
                }
                if (packet.SetGroup1Address || packet.SetAll)
                {
                    _addresses[1] = (byte)((packet[3].AsUInt32 & 0xff00) >> 8);
                }
                if (packet.SetGroup2Address || packet.SetAll)
                {
                    _addresses[2] = (byte)((packet[3].AsUInt32 & 0xff0000) >> 16);
                }
                if (packet.SetGroup3Address || packet.SetAll)
                {
                    _addresses[3] = (byte)((packet[3].AsUInt32 & 0xff000000) >> 24);
                }
                if (packet.ClearStationAddress || packet.ClearAll)
                {
                    _addresses[0] = 0x00;
                    OnStationAddressChanged();
                }
                if (packet.ClearGroup1Address || packet.ClearAll)
                {
                    _addresses[1] = 0xff;
                }
                if (packet.ClearGroup2Address || packet.ClearAll)
                {
                    _addresses[2] = 0xff;
                }
                if (packet.ClearGroup3Address || packet.ClearAll)
                {
                    _addresses[3] = 0xff;
                }
                #endregion
                #region HandlePeripheryRegister
                // Word 3 of the reply reflects the addresses after the set and clear steps above.
                // Periphery register access happens only inside this block, so a write in a packet
                // without ExpectResponse is not stored.
                if (packet.ExpectResponse)
                {
                    responsePacket![3] = (TamValue32)((StationAddress & 0x000000ffU)
                        | (((uint)GroupAddress0 << 8) & 0x0000ff00U)
                        | (((uint)GroupAddress1 << 16) & 0x00ff0000U)
                        | (((uint)GroupAddress2 << 24) & 0xff000000U)); // STATUS_NODE_ADDRESSES
                    responsePacket[4] = packet[4]; // STATUS_PERIPHERY_DEVICE_ADDRESS
                    responsePacket[5] = packet[5]; // STATUS_NODE_DEVICE_TYPE
                    // Bits 0 and 1 of word 6 act as request flags and the remaining bits as the
                    // register key. With bit 0 set, word 7 is stored first, so the reply reads
                    // back the value just written.
                    if ((packet[6].AsUInt32 & 0x00000003) != 0)
                    {
                        var peripheryRegister = packet[6].AsUInt32 & 0xFFFFFFFC;
                        if ((packet[6].AsUInt32 & 0x00000001) != 0)
                        {
                            _peripheryRegisters[peripheryRegister] = packet[7];
                        }
                        if (_peripheryRegisters.ContainsKey(peripheryRegister))
                        {
                            responsePacket[6] = (TamValue32)peripheryRegister;
                            responsePacket[7] = _peripheryRegisters[peripheryRegister];
                        }
                        else
                        {
                            // An unknown register is reported with bit 1 set in word 6 and zero in
                            // word 7; a write always creates its key, so this happens only on pure
                            // reads.
                            responsePacket[6] = (TamValue32)(peripheryRegister | 0x2);
                            responsePacket[7] = (TamValue32)0x00000000;
                        }
                    }
                    else
                    {
                        responsePacket[6] = (TamValue32)0x00000000;
                        responsePacket[7] = (TamValue32)0x00000000;
                    }
                }
                #endregion
            }
            return responsePacket;
        }

        protected internal virtual IPTunnelPacket? Process(IPTunnelPacket packet)
        {
            // Tunnel packets get no answer from the base station.
            return null;
        }
        #endregion
        #region Virtual Methods
        /// <summary>
        /// Called after the station address is set or cleared by AssignAddresses, a power-cycle
        /// Reset or a status packet; the base implementation does nothing.
        /// </summary>
        protected virtual void OnStationAddressChanged()
        { }
        #endregion
    }
}
