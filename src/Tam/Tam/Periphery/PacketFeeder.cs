using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Threading;
using Melbenex.Tam.Subscriptions;
using Melbenex.TriaLink;
using Melbenex.TriaLink.Subscriptions;

namespace Melbenex.Tam.Periphery
{
    /// <summary>
    /// Single packet feeder within a <see cref="PacketFeedersDevice">packet feeders device</see>.
    /// </summary>
	public sealed class PacketFeeder : PeripherySubDevice, IEnumerable<PacketFeederTable>, IPublisher
	{
        #region constants

        /// <summary>
        /// Number of <see cref="PacketFeederTable">tables</see> 
        /// in each <see cref="PacketFeedersDevice">packet feeders device</see>.
        /// </summary>
        public const int TABLE_COUNT = 32;

        /// <summary>
        /// Address of the <see cref="PacketFeeder.EnableStatus">enable status</see> register.
        /// </summary>
        public const uint ENABLE_STATUS_ADDRESS = 0x34;

        /// <summary>
        /// Address of the <see cref="PacketFeeder.LengthStatus">length status</see> register.
        /// </summary>
        public const uint LENGTH_STATUS_ADDRESS = 0x35;

        /// <summary>
        /// Address of the <see cref="PacketFeeder.PositionStatus">position status</see> register.
        /// </summary>
        public const uint POSITION_STATUS_ADDRESS = 0x36;

        /// <summary>
        /// Address of the <see cref="PacketFeeder.GeneralStatus">general status</see> register.
        /// </summary>
        public const uint GENERAL_STATUS_ADDRESS = 0x37;

        /// <summary>
        /// Address of the <see cref="PacketFeeder.EnableControl">enable control</see> register.
        /// </summary>
        public const uint ENABLE_CONTROL_ADDRESS = 0x3c;

        /// <summary>
        /// Address of the <see cref="PacketFeeder.LengthControl">length control</see> register.
        /// </summary>
        public const uint LENGTH_CONTROL_ADDRESS = 0x3d;

        /// <summary>
        /// Address of the <see cref="PacketFeeder.DownsamplingControl">downsampling control</see>.
        /// </summary>
        public const uint DOWNSAMPLING_CONTROL_ADDRESS = 62;

        /// <summary>
        /// Address of the <see cref="PacketFeeder.GeneralControl">general control</see> register.
        /// </summary>
        public const uint GENERAL_CONTROL_ADDRESS = 0x3f;

        /// <summary>
        /// Polling interval [ms] used to detect the error interrupt.
        /// </summary>
        public const int POLLING_INTERVAL = 10;

        /// <summary>
        /// Minimum number of table entries (2).
        /// </summary>
        public const int MIN_LENGTH = 2;

        #endregion constants

		/// <summary>
		/// One table per bit of the 32-bit enable registers. Filled once in the constructor and
		/// never resized, so the list position equals TableIndex.
		/// </summary>
		readonly List<PacketFeederTable> _tables;

        #region IPublisher-Members
        /// <summary>
        /// Reports the downsampling currently in the hardware register, read live on every access
        /// rather than cached.
        /// </summary>
        ushort IPublisher.Downsampling
		{
			get
			{
				return (ushort)DownsamplingControl.ReadValue();
			}
		}

	    PublishSpeed IPublisher.Speed => PublishSpeed.Regular;

	    /// <summary>
		/// Implements a <see cref="Publisher">Tria-Link publisher</see> operating on a stations packet feeder,
		/// used to maintain data subscriptions.
		/// </summary>
		public Melbenex.TriaLink.Subscriptions.Publisher TriaLinkPublisher { get; private set; }

		/// <summary>
		/// This feeder publishes no subscribables, so no index can be resolved and every lookup
		/// throws.
		/// </summary>
		ushort IPublisher.GetValueIndex(ISubscribable subscribable)
		{
			throw new KeyNotFoundException("No subscribables defined for a table in a packet feeder.");
		}

		/// <summary>
		/// Gets the Tria-Link master associated with this publisher's station.
		/// </summary>
		public TamLink Link
		{
			get
			{
				return Layout.Owner.Link;
			}
		}

#pragma warning disable 618
		/// <summary>
		/// Kept only to satisfy the interface. Marked obsolete as an error, so any direct use fails
		/// to compile.
		/// </summary>
		[Obsolete("The property is implicitly handled by wrapping the ISubscribable instances having ValueType=Float40.", true)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		bool ISubscriptionParticipant.AlwaysUseSingleWord => false;

        /// <summary>
        /// The ISubscribable list views below describe an empty, read-only list. Lookups report
        /// "not found" and every mutation throws NotSupportedException.
        /// </summary>
        int IList<ISubscribable>.IndexOf(ISubscribable item) => -1;

        void IList<ISubscribable>.Insert(int index, ISubscribable item) => throw new NotSupportedException();

        void IList<ISubscribable>.RemoveAt(int index) => throw new NotSupportedException();
		ISubscribable IList<ISubscribable>.this[int index]
		{
			get
			{
                throw new ArgumentOutOfRangeException(nameof(index), "List is empty.");
			}
			set
			{
				throw new NotSupportedException();
			}
		}

        void ICollection<ISubscribable>.Add(ISubscribable item) => throw new NotSupportedException();

        void ICollection<ISubscribable>.Clear() => throw new NotSupportedException();

        bool ICollection<ISubscribable>.Contains(ISubscribable item) => false;

        void ICollection<ISubscribable>.CopyTo(ISubscribable[] array, int arrayIndex) { }

        int ICollection<ISubscribable>.Count => 0;

        bool ICollection<ISubscribable>.IsReadOnly => true;

        bool ICollection<ISubscribable>.Remove(ISubscribable item) => throw new NotSupportedException();

        /// <summary>
        /// Enumerates a shared empty array, so this allocates no list.
        /// </summary>
        IEnumerator<ISubscribable> IEnumerable<ISubscribable>.GetEnumerator() => ((IEnumerable<ISubscribable>)Array.Empty<ISubscribable>()).GetEnumerator();

        [Obsolete("Use the Speed property of this instance's Speed property.", false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        bool IPublisher.IsHighspeed => false;

        [Obsolete("Use the SamplesPerPacket property of this instance's Speed property.", false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        int IPublisher.SamplesPerPacket => 5;

        /// <summary>
        /// Gets the isochronous base period of the link.
        /// </summary>
        [Obsolete("Use the equally named property on the Link property.", false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public uint IsochronousBasePeriod => Link.IsochronousBasePeriod;

#pragma warning restore 618
		#endregion IPublisher-Members

		/// <summary>
		/// The i-th of 32 tables of a packet feeder.
		/// </summary>
		/// <param name="index"></param>
		/// <returns></returns>
		public PacketFeederTable this[int index] => _tables[index];

	    /// <summary>
		/// Enable status of the tables, the 'n'th table is enabled iff n-th column of the <see cref="TriaLinkPublisher">Publisher matrix</see> contains element with this index.
		/// Need polling using
		/// <see cref="PeripheryReadonlyUInt.ReadValue">ReadValue</see> 
		/// to confirm that the data have been taken over from the control registers.
		/// </summary>
		public PeripheryReadonlyUInt EnableStatus { get; }

	    /// <summary>
		/// Length status of the tables. Need polling using 
		/// <see cref="PeripheryReadonlyUInt.ReadValue">ReadValue</see> 
		/// to confirm that the data have been taken over from the control registers.
		/// </summary>
		public PeripheryReadonlyUInt LengthStatus { get; }

	    /// <summary>
		/// Actual reading position [number of rows] within the currently processed packet area. 
		/// There is no guaranteed relations between positions of different tables.
		/// </summary>
		public PeripheryReadonlyUInt PositionStatus { get; }

	    /// <summary>
        /// Status of the packet feeder
        /// </summary>
		public PeripheryReadonlyPacketFeederGeneralStatus GeneralStatus { get; }

	    /// <summary>
		/// <para>Enable control, the 'n'th table is enabled iff the n-th bit is ONE.</para>
		/// <para>Need handshake to make relocation of data visible by readback: 
		/// The availability of the feeder for a new control command can be recognized by the equality 
		/// of the acknowledge bits in the <see cref="GeneralStatus">general status register</see> and the control bits 
		/// in the <see cref="GeneralControl">general control register</see>.</para>
		/// <para>The control bits are updated delayed by the end of the currently processed packet period. 
		/// The acknowledge bit switches concurrently with the control bit.</para>
		/// <para>It is good practice to write a sequence of tables simultaneously using the <see cref="TableDevice.WriteBatch(TableBatchElement[])">batch operation</see>.</para>
		/// </summary>
		public PeripheryUInt EnableControl { get; }

	    /// <summary>
		/// <para>Length control, all tables are affected similarly.</para>
		/// <para>Need handshake to make relocation of data visible by readback: 
		/// The availability of the feeder for a new control command can be recognized by the equality 
		/// of the acknowledge bits in the <see cref="GeneralStatus">general status register</see> and the control bits 
		/// in the <see cref="GeneralControl">general control register</see>.</para>
		/// <para>The control bits are updated delayed by the end of the currently processed packet period. 
		/// The acknowledge bit switches concurrently with the control bit.</para>
		/// <para>It is good practice to write a sequence of tables simultaneously using the <see cref="TableDevice.WriteBatch(TableBatchElement[])">batch operation</see>.</para>
		/// </summary>
		public PeripheryUInt LengthControl { get; }

	    /// <summary>
	    /// <para>Downsampling control.</para>
	    /// <para>Need handshake to make relocation of data visible by readback: 
	    /// The availability of the feeder for a new control command can be recognized by the equality 
	    /// of the acknowledge bits in the <see cref="GeneralStatus">general status register</see> and the control bits 
	    /// in the <see cref="GeneralControl">general control register</see>.</para>
	    /// <para>The control bits are updated delayed by the end of the currently processed packet period. 
	    /// The acknowledge bit switches concurrently with the control bit.</para>
	    /// <para>It is good practice to write a sequence of tables simultaneously using the <see cref="TableDevice.WriteBatch(TableBatchElement[])">batch operation</see>.</para>
	    /// </summary>
		public PeripheryUInt DownsamplingControl { get; }

	    /// <summary>
		/// <para>A bitset with the 4-bit activity code in bit 0..3 and the acknowledgement in bit 6.
		/// (<see cref="PacketFeederGeneralControl">activities</see>).</para>
		/// 
		/// <para>Writing is performed after setting <see cref="LengthControl">length</see> and <see cref="EnableControl">enable</see> register. 
		/// This is recommended in an undocumented way.</para>
		/// 
		/// <para>Need handshake to make relocation of data visible by readback: 
		/// The availability of the feeder for a new control command can be recognized by the equality 
		/// of the acknowledge bits in the <see cref="GeneralStatus">general status register</see> and the control bits 
		/// in the <see cref="GeneralControl">general control register</see>.</para>
		/// 
		/// <para>The control bits are updated delayed by the end of the currently processed packet period. 
		/// The acknowledge bit switches concurrently with the control bit.</para>
		/// 
		/// <para>It is good practice to write a sequence of tables simultaneously using the <see cref="TableDevice.WriteBatch(TableBatchElement[])">batch operation</see>.</para>
		/// </summary>
		/// <remarks>Writing this register is acknowledged by writing the <see cref="GeneralStatus">general status register</see></remarks>
		public PeripheryPacketFeederGeneralControl GeneralControl { get; }

	    /// <summary>
		/// Total number of <see cref="PacketFeederTable">tables</see> under this feeder.
		/// </summary>
		public int TableCount => _tables.Count;

	    /// <summary>
		/// <para>Typical operation in digital control loops:</para>
		/// <para>Feed all (i.e. 8) tables after a period with the same length such that 
		/// they have access to the periphery devices assigned to their columns at all other times.</para>
		/// 
		/// <para>Wait until completion, i.e. for this period, before starting to replace tables by new data.</para>
		/// 
		/// <para>Replace table data in the SDRAM.</para>
		/// 
		/// <para>Go to step 1, using the <see cref="FeedLast">FeedLast()</see> function.</para>
		/// </summary>
		/// <param name="name">Name of the subdevice instance.</param>
		/// <param name="description">Optional description.</param>
		/// <param name="tableDevice">The device that provides address bus and SDRAM write access.</param>
		/// <param name="subAddress">First SDRAM address of the packet feeder.
		/// 
		/// The first address has offset 0, the address area is part of 
		/// the SDRAM. Hence, SDRAM addresses have to be considered when replacing data in the SDRAM by the Tria-Link master.
		/// 
		/// Its value must be a multiple of 0x100.
		/// </param>
		/// <exception cref="ArgumentNullException">
		/// description is null.
		/// tableDevice is null.
		/// name is null.
		/// </exception>
		/// <exception cref="ArgumentException">
		/// name is empty.
		/// tableDevice does not belong to the layout.
		/// </exception>
		/// <exception cref="ArgumentOutOfRangeException">
		/// subAddress is not a multiple of 0x100.
		/// the tableDevice implies a different peripheral device ID than subAddress.
		/// </exception>
		/// <exception cref="PeripheryLayoutSealedException">layout is sealed.</exception>
		internal PacketFeeder(PacketFeedersDevice tableDevice, string name, string description, uint subAddress)
			: base(tableDevice, name, description, subAddress)
		{
			// add tables
			_tables = new List<PacketFeederTable>(TABLE_COUNT);
			// The table index doubles as the sub-address, so table j sits at offset j inside this
			// feeder's area.
			for (int j = 0; j < TABLE_COUNT; j++)
			{
				var tableName = String.Format(CultureInfo.InvariantCulture, "Table {0}", j);
				// Name and description are the same string, for example "Table 5".
				_tables.Add(new PacketFeederTable(this, tableName, tableName, (uint)j, (uint)j));
			}

			// The enable and status registers are TABLE_COUNT (32) bits wide, one bit per table.
			// The length and position registers are 24 bits wide, so lengths above 0xFFFFFF do not
			// fit.
			EnableStatus = new PeripheryReadonlyUInt(this, "Enable status", "Actual enable status", "-", PeripheryAccess.Read, ENABLE_STATUS_ADDRESS, TABLE_COUNT);
			LengthStatus = new PeripheryReadonlyUInt(this, "Length status", "Length of actually processed tables", "Packets", PeripheryAccess.Read, LENGTH_STATUS_ADDRESS, 24);
			PositionStatus = new PeripheryReadonlyUInt(this, "Position status", "Position in actually processed tables", "Packets", PeripheryAccess.Read, POSITION_STATUS_ADDRESS, 24);
			GeneralStatus = new PeripheryReadonlyPacketFeederGeneralStatus(this, "General status", "General status", PeripheryAccess.Read, GENERAL_STATUS_ADDRESS);
			EnableControl = new PeripheryUInt(this, "Enable control", "Enable control command", "-", PeripheryAccess.ReadWrite, ENABLE_CONTROL_ADDRESS, TABLE_COUNT);
			LengthControl = new PeripheryUInt(this, "Length control", "Length control command", "Packets", PeripheryAccess.ReadWrite, LENGTH_CONTROL_ADDRESS, 24);
			// The unit is 0.01 ms per count in a 16-bit register, so the longest period is 65535 ×
			// 0.01 ms = 655.35 ms.
			DownsamplingControl = new PeripheryUInt(this, "Downsampling control", "Downsampling control command", "0.01 ms", PeripheryAccess.ReadWrite, DOWNSAMPLING_CONTROL_ADDRESS, 16);
			GeneralControl = new PeripheryPacketFeederGeneralControl(this, "General control", "General control command", PeripheryAccess.ReadWrite, GENERAL_CONTROL_ADDRESS);

		    // Milliseconds. SendAndVerify polls every POLLING_INTERVAL (10 ms), so this allows
		    // roughly 100 polls.
		    HandshakeTimeout = 1000;

            var station = Layout.Station;
            // Starts with a publisher that has no registers. Setting ColumnCount replaces it with
            // one of the requested width.
            TriaLinkPublisher = station.Link.SubscriptionManager.CreatePublisher(station, Array.Empty<uint>());
		}

		/// <summary>
		/// Maps bit n of the bitset to the table whose TableIndex is n. For example 0x5 yields
		/// tables 0 and 2.
		/// </summary>
		IEnumerable<PacketFeederTable> GetTables(uint tableBitset)
		{
			// The shift uses int, so table 31 maps to the sign bit. The & with the uint bitset
			// still tests it correctly.
			return _tables.Where(table => (tableBitset & 1 << (int)table.TableIndex) != 0);
		}

		/// <summary>
		/// Builds the enable bitset from tables that must all belong to this feeder. Duplicate
		/// tables set the same bit twice, which has no further effect. An empty argument list gives
		/// 0, meaning no table is enabled.
		/// </summary>
		private uint GetTableBitset(params PacketFeederTable[] tables)
		{
			if (tables == null)
				throw new ArgumentNullException(nameof(tables));

			uint bitset = 0;
			foreach (PacketFeederTable table in tables)
			{
				// Compares by reference, so a table of another feeder is rejected even when its
				// index matches.
				if (table.Feeder != this)
					throw new ArgumentException("All tables to enable must belong to the packet feeder", nameof(tables));

				// For example, tables with indices 1 and 4 give 0x2 | 0x10 = 0x12.
				bitset |= (uint)(1 << (int)table.TableIndex);
			}
			return bitset;
		}

		/// <summary>
		/// A FIFO error always ends in an exception, even when clearing succeeds. This way the
		/// caller learns the running command was disturbed.
		/// </summary>
		private void CheckFifoError(PacketFeederGeneralStatus generalStatus)
		{
			if (generalStatus.HasFifoError)
			{
				// first try to clear the error, then throw the error anyway.
				try
				{
					// A failure to clear is swallowed so that the FIFO error below is the
					// exception the caller sees.
					ClearFifoError();
				}
				catch (TamException) { /* suppress this exception. */ }
				throw new TamException("A FIFO error occurred.");
			}
		}

		/// <returns>False if there was a timeout.</returns>
		private bool SendAndVerify(PacketFeederGeneralControl command)
		{
			// Derive toggle mask by the subactivity change
			uint toggleMask = ((uint)GeneralControl.ReadValue() & 0xF) ^ ((uint)command & 0xF);

			// Do write the control command
			GeneralControl.WriteValue(command);

			// Derive the expected acknowledge
			uint commandedActivity = ((uint)command & 0xF);
			// Only the activity bits that change must be acknowledged. For example, control 0x1 to
			// command 0x3 gives mask 0x2, so only bit 1 is checked.
			uint expectedAcknowledge = (uint)(new PacketFeederGeneralControl(toggleMask));

			// Wall-clock timing. A system clock change during the wait lengthens or shortens the
			// timeout.
			DateTime startTime = DateTime.Now;
			double timeSpan = 0.0;

			// Checked once before the first sleep, so an acknowledge that is already present
			// returns without waiting.
			PacketFeederGeneralStatus feederStatus = GeneralStatus.ReadValue();
			CheckFifoError(feederStatus);
			var acknowledge = ((uint)feederStatus & 0xF);

			var activity = commandedActivity;
			// The loop keeps waiting while a masked bit still differs from the command. It stops
			// if the control register no longer holds the commanded activity, or when
			// HandshakeTimeout elapses.
			while ((expectedAcknowledge & (acknowledge ^ commandedActivity)) != 0 &&
				activity == commandedActivity &&
				timeSpan < HandshakeTimeout)
			{
				// Reading the control register again each round detects a change to the activity
				// by another writer. That ends the wait and yields false.
				Thread.Sleep(POLLING_INTERVAL);
				timeSpan = (DateTime.Now - startTime).TotalMilliseconds;

				feederStatus = GeneralStatus.ReadValue();
				CheckFifoError(feederStatus);
				acknowledge = ((uint)feederStatus & 0xF);

				activity = ((uint)GeneralControl.ReadValue()) & 0xF;
			}
			// timeout in this case
			if ((expectedAcknowledge & (acknowledge ^ commandedActivity)) != 0
				&& activity == commandedActivity)
				throw new TimeoutException("Acknowledge from " + Name + " missing.");

			// True only when the commanded activity is still in the control register. False means
			// another activity replaced it during the handshake.
			return activity == commandedActivity;
		}

		/// <summary>The time-out for the handshake [ms].</summary>
		public int HandshakeTimeout { get; set; }

		/// <summary>
		/// Number of columns of the <see cref="TriaLinkPublisher">publisher</see>.
		/// Setting a different number replaces the publisher.
		/// </summary>
		public int ColumnCount
		{
			// The column count is the register count of the current publisher, so it is 0 until
			// set.
			get
			{
				return TriaLinkPublisher.RegisterCount;
			}
			set
			{
				// Writing the same count keeps the existing publisher. Any other count creates a
				// fresh publisher with that many zeroed register slots. Subscriptions bound to the
				// old publisher do not move to the new one.
				if (value != TriaLinkPublisher.RegisterCount)
				{
					var station = Layout.Station;
					TriaLinkPublisher = station.Link.SubscriptionManager.CreatePublisher(station, new uint[value]);
				}
			}
		}

	    /// <summary>
		/// Gets the currently active table enablement of this feeder.
		/// </summary>
		public PacketFeederTable[] GetEnabledTables()
		{
			// Uses the status register, so it reflects what the hardware has taken over, not what
			// was last written to EnableControl.
			return GetTables(EnableStatus.ReadValue()).ToArray();
		}

		/// <summary>
		/// Enables the cyclic transmission of the content of selected tables on the first table attached.
		/// </summary>
		/// <param name="length">Length of the tables.</param>
		/// <param name="tables">The tables to feed.</param>
		/// <returns>true if successful, false if a conflict to previously set tables occurred.</returns>
		public Boolean FeedFirst(uint length, params PacketFeederTable[] tables)
		{
			// Lengths below MIN_LENGTH (2) are rejected before any register is touched.
			if (length < MIN_LENGTH)
				throw new ArgumentOutOfRangeException(nameof(length), "Length must be at least " + MIN_LENGTH + ".");

			// Validating the tables before writing means a bad table leaves the length and enable
			// registers unchanged.
			uint bitset = GetTableBitset(tables);

			// Write control data in the right order 
			LengthControl.WriteValue(length);
			// Length and enable are written before the general control register. Writing the
			// command first would make the feeder latch stale length or enable values.
			EnableControl.WriteValue(bitset);

			// The feeder takes over the control data only at the end of the current packet period,
			// so this can block up to HandshakeTimeout.
			return SendAndVerify(new PacketFeederGeneralControl(PacketFeederActivities.Send, false)); //Write first table and try to activate.
		}

		/// <summary>
		/// Following another <see cref="FeedFirst"/> command on the same feeder uses the latest soted control data for the cyclic transmission of the content of selected tables on the next table.
		/// </summary>
		/// <returns></returns>
		public Boolean FeedLast()
		{
			// Writes no length or enable data. It reuses the values stored by the preceding
			// FeedFirst on this feeder.
			return SendAndVerify(new PacketFeederGeneralControl(PacketFeederActivities.Send, false)); //Write final table and try to activate.
		}

		/// <summary>
		/// Moves the tables stored in the stack after the last time deactivated module to the active stack.
		/// The effect is that the associated gen.comp columns are disabled immediately and carries on,
		/// when the tables of the first module are eventually used.
		/// </summary>
		/// <returns></returns>
		public Boolean FeedMove()
		{
			// Issues only the Move activity. The length and enable registers are left untouched.
			return SendAndVerify(new PacketFeederGeneralControl(PacketFeederActivities.Move, false));
		}

		/// <summary>
		/// Moves the tables stored in the stack after the last time deactivated module to the active stack.
		/// The effect is that the associated gen.comp columns are disabled immediately and carries on.
		/// </summary>
		/// <remarks>This function synchronizes with the <see cref="PacketFeederGeneralStatus.Operation"/> bit, 
		/// whereas the <see cref="FeedMove"/> function just waits until the error flag is cleared.</remarks>
		/// <returns>false, when a synchronization goes wrong due to rounding issues.</returns>
		public Boolean FeedCycleMove()
		{
			// Issues the CycleMove activity through the same handshake as the other commands.
			return SendAndVerify(new PacketFeederGeneralControl(PacketFeederActivities.CycleMove, false));
		}

		/// <summary>
		/// <para>Behaves like a combination of <see cref="FeedFirst">feedFirstModule</see>
		///	and <see cref="FeedMove">feedMoveModule</see>.</para>
		///	
		///	<para>WARNING: This function does not work reliably, when combined with the data transmission functions of the regular device communication.</para>
		/// </summary>
		/// <param name="length">Length of the tables.</param>
		/// <param name="tables">The tables to feed.</param>
		/// <returns></returns>
		/// <exception cref="ArgumentOutOfRangeException">length &lt; <see cref="MIN_LENGTH"/></exception>
		public Boolean FeedAttachMove(uint length, params PacketFeederTable[] tables)
		{
		    // Lengths below MIN_LENGTH (2) are rejected before any register is touched.
		    if (length < MIN_LENGTH)
		        throw new ArgumentOutOfRangeException(nameof(length), "Length must be at least " + MIN_LENGTH + ".");

		    // Validating the tables before writing means a bad table leaves the length and enable
		    // registers unchanged.
		    uint bitset = GetTableBitset(tables);

		    // Write control data in the right order 
		    LengthControl.WriteValue(length);
		    // Length and enable must be written before the general control register, as in
		    // FeedFirst.
		    EnableControl.WriteValue(bitset);

		    var result = SendAndVerify(new PacketFeederGeneralControl(PacketFeederActivities.AttachMove, false)); // Like feedFirstModule, but with delay of one packet.
		    // Move is sent only when AttachMove was acknowledged. The result of the Move itself is
		    // not reported; a timeout during it still throws.
		    if (result)
		        SendAndVerify(new PacketFeederGeneralControl(PacketFeederActivities.Move, false)); // Move tables to the active feeder. 
            return result;
		}

		/// <summary>
		/// Deactivates periodic transmission on this feeder.
		/// </summary>
		public void Stop()
		{
			// Activity None ends periodic sending. Whether the handshake succeeded is discarded; a
			// timeout or FIFO error still throws.
			SendAndVerify(new PacketFeederGeneralControl(PacketFeederActivities.None, false));
		}

		/// <summary>
		/// Clears a possible FIFO error flag. 
		/// </summary>
		public void ClearFifoError()
		{
			// Writes the activity currently reported by the status register back with the clear
			// flag set, so clearing does not switch the running activity.
			GeneralControl.WriteValue(new PacketFeederGeneralControl(GeneralStatus.ReadValue().Activity, true));
		}

		#region IEnumerable<PacketFeeder> Members

		/// <summary>
		/// Returns an enumerator over the tables of this feeder.
		/// </summary>
		public IEnumerator<PacketFeederTable> GetEnumerator()
		{
			return _tables.GetEnumerator();
		}

		#endregion

		#region IEnumerable Members

		System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
		{
			return GetEnumerator();
		}

		#endregion
	}
}
