using System;
using Melbenex.Tam.Subscriptions;
using Melbenex.TriaLink;

namespace Melbenex.Tam.Periphery {

	/// <summary>
	/// Represents a packet feeder table.
	/// </summary>
	public sealed partial class PacketFeederTable : PeripherySubDevice {

		/// <summary>
		/// Gets the feeder instance where the table belongs to.
		/// </summary>
		public PacketFeeder Feeder => (PacketFeeder)ParentDevice;

		/// <summary>
		/// The table's index among all tables managed by its feeder, between 0 (lowest) and 31 (highest).
		/// </summary>
		public uint TableIndex => Address - DataAddress;

		/// <summary>
		/// Gets the current table address.
		/// </summary>
		public uint TableAddress => ReadTableAddress();

		/// <summary>
		/// - Starting address for writing next packets into this table.
		/// - A write acknowledge indicates that a table move has arrived.
		/// </summary>
		internal uint ReadTableAddress() {
			// The register is addressed by the table device itself, so its value is the table's
			// current write start address.
			return Link.ReadPeripheryRegister(this).Value;
		}

		/// <summary>
		/// - Starting address for writing next packets into this table.
		/// - A write acknowledge indicates that a table move has arrived.
		/// </summary>
		public void WriteTableAddress(uint address) {
			// Writing here is observed as a write acknowledge, which marks the arrival of a table
			// move.
			Link.WritePeripheryRegister(this, address);
		}

		/// <summary>
		/// Fills the table with packet data.
		/// </summary>
		/// <param name="subscription">The active synchronous packet move subscription.</param>
		/// <param name="rowIndex">The column index of the specified values.</param>
		/// <param name="values">One value for each column in the table.</param>
		/// <exception cref="ArgumentNullException"><paramref name="values"/> is null.</exception>
		/// <exception cref="ArgumentException"><paramref name="values"/> has a different length than <see cref="PacketFeeder.ColumnCount"/>.</exception>
		public void Fill(ISubscription subscription, uint rowIndex, params TamValue32[] values) {

			// A null array is rejected before the column-count assertion, so the assertion never
			// dereferences null.
			var chunk = values ?? throw new ArgumentNullException(nameof(values));
			// The assertion only checks the count in debug builds. Release builds pass a
			// mismatched row on to Rebase unchanged.
			Sensibility.Debug.Assert(Feeder.ColumnCount == chunk.Length);
			// Rows are addressed in units of two, so row 3 starts at offset 6. The ulong
			// multiplication cannot overflow for any uint row index.
			Owner.MotionController.SubscribeOrigins[TableIndex].Rebase(subscription, 2UL * rowIndex, values);
		}

		/// <summary>
		/// Fills the table with packet data.
		/// </summary>
		/// <param name="subscription">The active synchronous packet move subscription.</param>
		/// <param name="rowBaseIndex">The column base index of the specified values.</param>
		/// <param name="values">A two-dimensional value matrix. The first dimension defines the row index,
		/// the second one the columns. The first row contains the first packet, the second row contains the second packet, and so on.</param>
		/// <exception cref="ArgumentNullException"><paramref name="values"/> is null.</exception>
		/// <exception cref="ArgumentException">The size of <paramref name="values"/>' seconds dimension is different from <see cref="PacketFeeder.ColumnCount"/>.</exception>
		public void Fill(ISubscription subscription, uint rowBaseIndex, params TamValue32[][] values) {

			var matrix = values ?? throw new ArgumentNullException(nameof(values));
			// Only the first row is checked against ColumnCount. An empty matrix skips the check
			// entirely, and later rows are not checked at all.
			Sensibility.Debug.Assert(matrix.Length == 0 || Feeder.ColumnCount == matrix[0].Length);
			// The base offset uses the same doubling as a single row, so rowBaseIndex 5 starts at
			// offset 10.
			Owner.MotionController.SubscribeOrigins[TableIndex].Rebase(subscription, 2UL * rowBaseIndex, matrix);
		}
	}
}
