using System;
using System.Collections;
using System.Collections.Generic;
using Melbenex.Sensibility;
using Melbenex.TriaLink;

namespace Melbenex.Tam.Periphery {

	/// <summary>
	/// Represents a TEM-based packet feeders associated with a specific motion controller.
	/// </summary>
	public sealed partial class PacketFeedersDevice : PeripheryDevice, IEnumerable<PacketFeeder> {

		/// <summary>
		/// Uniquely identifies the associated device on TaO/TIM/TIB.
		/// </summary>
		public new const PeripheryDeviceIdentification IDENTIFICATION = PeripheryDeviceIdentification.PacketFeeders;

		/// <summary>
		/// A human-friendly description of the associated device.
		/// </summary>
		public new const string DESCRIPTION = "SDRAM packet feeders";

		/// <summary>
		/// The number of local SDRAM based packet feeders.
		/// </summary>
		/// <remarks>
        /// At the moment this number is eight for all motion controllers in the system. 
		/// </remarks>
		public const int TABLE_FEEDER_COUNT = 8;

		/// <summary>
		/// Returns, for a given index, the feeder device.
		/// </summary>
		/// <exception cref="ArgumentOutOfRangeException"><paramref name="index"/> is less than zero or not less than <see cref="FeederCount"/>.</exception>
		public PacketFeeder this[int index] {
			get {
                // The valid range is 0 to FeederCount - 1. Unlike the table indexer, this one
                // throws ArgumentOutOfRangeException itself.
                if (0 > index || index >= FeederCount)
					throw new ArgumentOutOfRangeException(nameof(index));
				return _feeders[index];
			}
		}

		/// <summary>
		/// The number of referenced packet feeders.
		/// </summary>
		public int FeederCount => _feeders.Length;

		/// <summary>
		/// The total number of packets packet feeders associated with a motion controller can store. 
		/// </summary>
		public uint PacketCapacity { get; } = 0x009FFF00U;

		/// <summary>
		/// Iterates through all the virtual table feeders.
		/// </summary>
		/// <returns>The enumerator.</returns>
		public IEnumerator<PacketFeeder> GetEnumerator() {
			return ((IEnumerable<PacketFeeder>)_feeders).GetEnumerator();
		}

		IEnumerator IEnumerable.GetEnumerator() {
			return GetEnumerator();
		}
	}
}
