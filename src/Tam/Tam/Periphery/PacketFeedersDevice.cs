using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using Melbenex.TriaLink;
using Melbenex.TriaLink.Adapter;
using Melbenex.TriaLink.Packets;
using Melbenex.Tam.Subscriptions;

namespace Melbenex.Tam.Periphery
{
    /// <summary>
    /// Packet feeders device. 
    /// </summary>
    public sealed class PacketFeedersDevice : PeripheryDevice, IEnumerable<PacketFeeder>
    {
        #region constants

        /// <summary>The peripheral device identification of packet feeders.</summary>
        public const PeripheryDeviceIdentification IDENTIFICATION = PeripheryDeviceIdentification.PacketFeeders;

        /// <summary>The description of this device.</summary>
        public const string DESCRIPTION = "SDRAM packet feeders";

        /// <summary>
        /// Number of <see cref="PacketFeeder">packet feeders</see> in this device.
        /// </summary>
        public const int TABLE_FEEDER_COUNT = 8;

        /// <summary>
        /// Size of one packet feeder.
        /// </summary>
        /// <remarks>When changing this constant, please make sure that 
        /// the documentation in the class <see cref="PacketFeeder"/> remains accurate.</remarks>
        private const uint TABLE_FEEDER_SIZE = 64;
        #endregion

        readonly List<PacketFeeder> _packetFeeders;

        /// <summary>
        /// packet feeders device. part of the periphery register space.
        /// </summary>
        internal PacketFeedersDevice(PeripheryLayout layout)
            : base(layout, IDENTIFICATION, 0, null, DESCRIPTION)
        {
            // Eight feeders are created once in the constructor, so indices 0..7 stay valid for
            // the device's life.
            _packetFeeders = new List<PacketFeeder>(TABLE_FEEDER_COUNT);
            for (int i = 0; i < TABLE_FEEDER_COUNT; i++)
            {
                var name = String.Format(CultureInfo.InvariantCulture, "Packet feeder {0}", i);
                // Each feeder gets a 64-unit sub-address block. For example, feeder 3 starts at 3
                // × 64 = 192.
                _packetFeeders.Add(new PacketFeeder(this, name, name, TABLE_FEEDER_SIZE * (uint)i));
            }

            // The capacity is read once here. Every table address check compares against this
            // cached value.
            PacketCapacity = layout.GetPacketFeederCapacity();
        }

        /// <summary>
        /// Indexer for each packet feeder.
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        public PacketFeeder this[int index] => _packetFeeders[index];

	    /// <summary>
        /// Number of packet feeder instances under this device.
        /// </summary>
        public int FeederCount => _packetFeeders.Count;

	    /// <summary>
        /// The device-specific capacity in afterburner packets.
        /// </summary>
        public UInt32 PacketCapacity { get; }

        #region IEnumerable<PacketFeeder> Members

        /// <summary>
        /// Returns an enumerator over the packet feeders of this device.
        /// </summary>
        public IEnumerator<PacketFeeder> GetEnumerator()
        {
            return _packetFeeders.GetEnumerator();
        }

        #endregion

        #region IEnumerable Members

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        #endregion
    }

	/// <summary>
	/// Access to one of the tables of a packet feeder.<para/>
	/// <para>
	/// Use the write operation <see cref="Fill(ISubscription,uint,TamValue32[])"/>
	/// to fill the table with data using a <see cref="Layout">Tria-Link periphery layout</see>.</para>
	/// </summary>
	public sealed class PacketFeederTable : PeripherySubDevice
	{
		/// <summary>
		/// Sub-address 0 within the table, 32 bits wide. It holds the table's SDRAM start address.
		/// </summary>
		readonly PeripheryUInt _addressRegister;

		/// <summary>
		/// Table of a packet feeder.
		/// </summary>
		/// <param name="feeder">The parent packet feeder of this table.</param>
		/// <param name="name">Name of the subdevice instance.</param>
		/// <param name="description">Optional description.</param>
		internal PacketFeederTable(PacketFeeder feeder, string name, string description, uint tableIndex, uint subAddress)
			: base(feeder, name, description, subAddress)
		{
			Feeder = feeder;
			TableIndex = tableIndex;
			// The register is written only through WriteTableAddress, which also keeps
			// TableAddress in step.
			_addressRegister = new PeripheryUInt(this, "Address", "Start address of this table in the SDRAM", "bytes", PeripheryAccess.ReadWrite, 0, 32);
		}

		/// <summary>
		/// The parent feeder of this table.
		/// </summary>
		public PacketFeeder Feeder { get; }

	    /// <summary>
	    /// The table number of this table.
	    /// </summary>
        public uint TableIndex { get; }

	    /// <summary>
		/// Table address.
		/// 
		/// The first address is zero, the address area is implemented as a part of 
		/// the SDRAM. Hence, SDRAM addresses have to be considered when initializing the SDRAM by the Tria-Link master.
		/// </summary>
		public uint TableAddress { get; private set; }

	    /// <summary>
	    /// Addresses are accepted in the range 0 to PacketCapacity − 1.
	    /// </summary>
	    void CheckAddress(UInt32 address, string parameterName)
		{
			// The cast holds because a table is only created by a PacketFeeder, whose parent is a
			// PacketFeedersDevice.
			var packetCapacity = ((PacketFeedersDevice)Feeder.ParentDevice).PacketCapacity;
			if (address >= packetCapacity)
				throw new ArgumentOutOfRangeException(parameterName, String.Format(CultureInfo.InvariantCulture, "Packet feeder addresses must be less than {0}.", packetCapacity));
		}

		ISdramTxFifo GetSdramFifo()
		{
			ISdramTxFifo sdfifo;
			// SDRAM writes need a full adapter that has a FIFO. Any other owner results in
			// NotSupportedException.
			var station = Layout.Owner as TamFullAdapter;
			if (station == null || !station.HasSdramFifo || (sdfifo = station.SdramFifo) == null)
				throw new NotSupportedException("No access to SDRAM.");
			return sdfifo;
		}

		Subscription GetRealSubscription(ISubscription subscription)
		{
			if (subscription == null)
				throw new ArgumentNullException(nameof(subscription));

			// Subscriptions made on another publisher are rejected so that data cannot be written
			// into a table the subscription does not describe.
			if (subscription.Publisher != Feeder)
				throw new ArgumentException(String.Format(CultureInfo.InvariantCulture, "{0} must be the subscription publisher to fill data in", Feeder.Name));

			// Only the concrete Subscription exposes the Tria-Link subscription needed to build
			// the packet.
			var realSub = subscription as Subscription;
			if (realSub == null)
				throw new ArgumentException("Internal error: can't navigate to the Tria-Link subscription", nameof(subscription));
			return realSub;
		}
        /// <summary>
        /// Reads current value of table address.
        /// </summary>
        /// <returns></returns>
        internal UInt32 ReadTableAddress() => _addressRegister.ReadValue();

	    /// <summary>
		/// Sets a new table address.
		/// </summary>
		/// <param name="address">The address.</param>
		public void WriteTableAddress(uint address)
		{
			// Checked before either assignment, so a rejected address leaves both the cached and
			// the hardware value unchanged.
			CheckAddress(address, nameof(address));
			// Cached locally because Fill adds rows to it without reading the hardware register
			// back.
			TableAddress = address;
			_addressRegister.WriteValue(address);
		}

		/// <summary>
		/// Returns an actuator filling an existing packet feeder table using a Tria-Link periphery layout.
		/// </summary>
		/// <param name="subscription"> A user-defined subscription which defines the
		/// indices, types, and units of the actuator values values.</param>
		/// <param name="values">The multidimensional array of actuator values.
		/// the first index identifies the subscribable, the second the packet.</param>
		/// <remarks>
		/// <para>The actuator calls the values as commanded by its <see cref="Subscription"/>.
		/// </para>
		/// 
		/// <para>
		/// The effect of the actuator only occurs when the gen.comps are running.
		/// Use the corresponding queries <see cref="SynchronizedState.CanSend"/>,
		/// <see cref="SynchronizedState.CanReceive"/>. 
		/// </para>.
		/// 
		/// <para>
		/// Typical operation in digital control loops:
		/// These loops need the fixed reaction time of one (advanced transmission).
		/// 
		/// Fill a table.
		/// 
		/// Wait until the transmission period has elapsed for this table to allow it to stay active.
		/// 
		/// Fill the table with new values and buffer them.
		/// 
		/// Go to step 1, using the <see cref="PacketFeeder.FeedLast"/> function.
		/// </para>
		/// <para>The standard fill function transfers the packet data in blocks of four bytes. That leads to adequate transfer
		/// rates but transfers superfluous timestamp data for the primary layer.</para>
		/// <para>The more often called FillA rows based uses single transactions for each content but has lower speed. That is due
		/// to writing movements of the cursor of the SDRAM address bus.</para>
		/// </remarks>
		public void Fill(ISubscription subscription, uint rowIndex, params TamValue32[] values)
		{
			// Both the row index and TableAddress + rowIndex are range-checked here.
			CheckAddress(rowIndex, nameof(rowIndex));
			CheckAddress(TableAddress + rowIndex, nameof(rowIndex));
			var realSub = GetRealSubscription(subscription);
			var fifo = GetSdramFifo();
			// The timestamp is always zero, since the feeder sends the packet on its own cycle.
			var packet = new IsochronousPacket(realSub.TriaLinkSubscription, (Timestamp)new TamValue32(0u), values);
			// One row is one address unit. For example, TableAddress 100 and row 3 write at 103.
			uint sdramAddress = TableAddress + rowIndex;
			fifo.Enqueue(sdramAddress, packet.GetRawData());
		}

		/// <summary>
		/// Returns an actuator filling an existing packet feeder table using a Tria-Link periphery layout.
		/// </summary>
		/// <param name="subscription"> A user-defined subscription which defines the
		/// indices, types, and units of the actuator values.</param>
		/// <param name="rowBaseIndex">Row index in the table of the first packet that is send.</param>
		/// <param name="values">Each data packet is stored in a line of the array. The first index identifies they packet, the second the sample within that packet.</param>
		/// <remarks>
		/// <para>The actuator calls the values as commanded by its <see cref="Subscription"/>.
		/// </para>
		/// 
		/// <para>
		/// The effect of the actuator only occurs when the gen.comps are running.
		/// Use the corresponding queries <see cref="SynchronizedState.CanSend"/>,
		/// <see cref="SynchronizedState.CanReceive"/>. 
		/// </para>.
		/// 
		/// <para>
		/// Typical operation in digital control loops:
		/// These loops need the fixed reaction time of one (advanced transmission).
		/// 
		/// Fill a table.
		/// 
		/// Wait until the transmission period has elapsed for this table to allow it to stay active.
		/// 
		/// Fill the table with new values and buffer them.
		/// 
		/// Go to step 1, using the <see cref="PacketFeeder.FeedLast"/> function.
		/// </para>
		/// <para>The standard fill function transfers the packet data in blocks of four bytes. That leads to adequate transfer
		/// rates but transfers superfluous timestamp data for the primary layer. </para>
		/// </remarks>
		public void Fill(ISubscription subscription, uint rowBaseIndex, params TamValue32[][] values)
		{
		    // Checks the address one past the last row. For example, address 100 with 5 rows
		    // checks 105, which must be below PacketCapacity.
		    uint sdramAddress = TableAddress + rowBaseIndex;
		    CheckAddress(sdramAddress + (uint)values.Length, nameof(rowBaseIndex));
			var realSub = GetRealSubscription(subscription);
			var fifo = GetSdramFifo();
			// The caller's array is overwritten in place: each row becomes the raw packet data.
			// The caller must not reuse it as values afterwards.
			for (var r = 0; r < values.Length; r++)
				values[r] = new IsochronousPacket(realSub.TriaLinkSubscription, (Timestamp)new TamValue32(0u), values[r]).GetRawData();
			fifo.Enqueue(sdramAddress, values);
		}
	}   
}
