using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Melbenex.Tam.Subscriptions;
using Melbenex.TriaLink;

namespace Melbenex.Tam.Periphery
{
	/// <summary>
	/// Represents a TEM-based packet feeder.
	/// </summary>
	public sealed partial class PacketFeeder : PeripherySubDevice, IEnumerable<PacketFeederTable>, IPublisher {

		/// <summary>
		/// The number of tables a feeder is composed of.
		/// </summary>
		public const int TABLE_COUNT = 32;

		/// <summary>
		/// The FIFO status register address of a feeder.
		/// </summary>
		public const uint ENABLE_STATUS_ADDRESS = 52;

		/// <summary>
		/// The feed length status register address of a feeder.
		/// </summary>
		public const uint LENGTH_STATUS_ADDRESS = 53;

		/// <summary>
		/// The packet position status register address of a feeder.
		/// </summary>
		public const uint POSITION_STATUS_ADDRESS = 54;

		/// <summary>
		/// The general status register address of a feeder.
		/// </summary>
		public const uint GENERAL_STATUS_ADDRESS = 55;

		/// <summary>
		/// The enable control register address of a feeder.
		/// </summary>
		public const uint ENABLE_CONTROL_ADDRESS = 60;

		/// <summary>
		/// The feed length control register address of a feeder.
		/// </summary>
		public const uint LENGTH_CONTROL_ADDRESS = 61;

		/// <summary>
		/// The downsampling control register address of a feeder.
		/// </summary>
		public const uint DOWNSAMPLING_CONTROL_ADDRESS = 62;

		/// <summary>
		/// The general control register address of a feeder.
		/// </summary>
		public const uint GENERAL_CONTROL_ADDRESS = 63;

		/// <summary>
		/// The wait time when busy polling.
		/// </summary>
		public const int POLLING_INTERVAL = 10;

		/// <summary>
		/// The smallest number a packet length can be.
		/// </summary>
		public const int MIN_LENGTH = 2;

		/// <summary>
		/// Returns, for a given table index, the corresponding table.
		/// </summary>
		/// <exception cref="ArgumentOutOfRangeException"><paramref name="index"/> in not between zero and <see cref="TableCount"/>.</exception>
		public PacketFeederTable this[int index] {
			// The index is not range-checked here, so an index outside 0..31 surfaces as the
			// array's IndexOutOfRangeException rather than an ArgumentOutOfRangeException.
			get {
				return _tables[index];
			}
		}

		/// <summary>
		/// The transactional FIFO status register.
		/// </summary>
		public PeripheryReadonlyUInt EnableStatus => _enableStatus;

		/// <summary>
		/// The feed length status register.
		/// </summary>
		public PeripheryReadonlyUInt LengthStatus => _lengthStatus;

		/// <summary>
		/// The packet position status register.
		/// </summary>
		public PeripheryReadonlyUInt PositionStatus => _positionStatus;

		/// <summary>
		/// The general status register of feeders.
		/// </summary>
		public PeripheryReadonlyPacketFeederGeneralStatus GeneralStatus => _generalStatus;

		/// <summary>
		/// The enable control register of feeders.
		/// </summary>
		public PeripheryUInt EnableControl => _enableControl;

		/// <summary>
		/// The feed length control register of feeders.
		/// </summary>
		public PeripheryUInt LengthControl => _lengthControl;

		/// <summary>
		/// The downsampling control register of feeders.
		/// </summary>
		public PeripheryUInt DownsamplingControl => _downsamplingControl;

		/// <summary>
		/// The general control register of feeders.
		/// </summary>
		public PeripheryPacketFeederGeneralControl GeneralControl => _generalControl;

		/// <summary>
		/// The number of tables a feeder is composed of.
		/// </summary>
		public int TableCount => TABLE_COUNT;

		/// <summary>
		/// The number of milliseconds in which handshake between PLL and packet feeders must succeed.
		/// Defaults to 1 second.
		/// </summary>
		public int HandshakeTimeout { get; set; } = 1_000;

		/// <summary>
		/// Gets or sets the number of columns to which
		/// the packet feeder's table are set when the tables are refilled.
		/// </summary>
		public int ColumnCount { get; set; }

		/// <summary>
		/// Gets all enabled tables.
		/// </summary>
		/// <returns>The table array.</returns>
		public PacketFeederTable[] GetEnabledTables() {
			// EnableStatus is a bitset with one bit per table: bit n set means table n is enabled.
			// For example 0x00000005 selects tables 0 and 2.
			var tableBitset = EnableStatus.ReadValue();
			// TableIndex is below TABLE_COUNT (32), so the shift stays within the 32 bits of a
			// uint. The result keeps table order, and it is empty when no bit is set.
			return _tables.Where(table => (tableBitset & (1U << (int)table.TableIndex)) != 0).ToArray();
		}

		/// <summary>
		/// Appends the last part of a move to the tables provided.
		/// After 0.75 seconds the return value indicates if the feed was successful.
		/// </summary>
		/// <exception cref="SynchronizationException">Synchronization error.</exception>
		/// <exception cref="InvalidOperationException">Tracking cannot resume with packets fed since first or last feed.</exception>
		/// <returns>The arm succeeded. If it is false the last move is discarded by the motion controller.
		/// The FPGA firmware is panic stopped.</returns>
		public bool FeedLast() {
			// Feeds the remaining Length with the default continuation arguments and does not
			// start a deferred cycle afterwards.
			return ContinueTables(Length);
		}

		/// <summary>
		/// Appends a move to the tables provided.
		/// After 0.75 seconds the return value indicates if the feed was successful.
		/// </summary>
		/// <exception cref="SynchronizationException">Synchronization error.</exception>
		/// <exception cref="InvalidOperationException">Tracking cannot resume with packets fed since first or last feed.</exception>
		/// <returns>The arm succeeded. If it is false the last move is discarded by the motion controller.
		/// The FPGA firmware is panic stopped.</returns>
		public bool FeedMove() {
			// Both continuation flags are passed as false. This is the only difference from
			// FeedCycleMove before the deferred cycle starts.
			if (!ContinueTables(Length, false, false))
				return false;
			// When the link is in emergency state, no deferred cycle is started after the tables
			// were continued, and the feed reports failure.
			if (Link.IsEmergency)
				return false;
			// The outcome of the deferred cycle becomes the result of the whole feed.
			return FeedCycleDeferred();
		}

		/// <summary>
		/// Appends a move with looped continuation to the tables provided.
		/// After 0.75 seconds the return value indicates if the feed was successful.
		/// </summary>
		/// <exception cref="SynchronizationException">Synchronization error.</exception>
		/// <exception cref="InvalidOperationException">Tracking cannot resume with packets fed since first or last feed.</exception>
		/// <returns>The arm succeeded. If it is false the last move is discarded by the motion controller.
		/// The FPGA firmware is panic stopped.</returns>
		public bool FeedCycleMove() {
			// Continues with default flags. Apart from that, it follows the same sequence as
			// FeedMove: continue, check for emergency, then start the deferred cycle.
			if (!ContinueTables(Length))
				return false;
			if (Link.IsEmergency)
				return false;
			return FeedCycleDeferred();
		}

		/// <summary>
		/// Iterates through all the tables of this feeder.
		/// </summary>
		/// <returns>The enumerator.</returns>
		public IEnumerator<PacketFeederTable> GetEnumerator() {
			// The cast selects the generic enumerator of the array, so tables are yielded in index
			// order 0..31.
			return ((IEnumerable<PacketFeederTable>)_tables).GetEnumerator();
		}

		IEnumerator IEnumerable.GetEnumerator() {
			return GetEnumerator();
		}

		/// <summary>
		/// Gets the isochronous base period.
		/// </summary>
		[Obsolete("Use the equally named property on the Link property.", false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public uint IsochronousBasePeriod => Link.IsochronousBasePeriod;
	}
}
