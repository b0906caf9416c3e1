using System.Collections.Generic;

namespace Melbenex.Firmware {

	/// <summary>
	/// A connection to a firmware unit.
	/// </summary>
	public interface IFirmwareUnit {

		/// <summary>
		/// The symbolic name of this unit.
		/// </summary>
		string Name { get; }

		/// <summary>
		/// A string containing the major revision of the firmware on this
		/// unit.
		/// </summary>
		string FullMajorRevision { get; }

		/// <summary>
		/// The flash areas that can be reprogrammed.
		/// </summary>
		IEnumerable<IFlashArea> FlashAreas { get; }

		/// <summary>
		/// The name of the product line this firmware is intended to run.
		/// </summary>
		string Family { get; }

		/// <summary>
		/// Whether this unit is connected.
		/// </summary>
		bool IsLive { get; }

		/// <summary>
		/// Returns a string description of the list of peripherals.
		/// </summary>
		/// <param name="aggressively">
		/// Whether to use all possible probing techniques.
		/// </param>
		/// <returns>
		/// A human readable string.
		/// </returns>
		string EnumeratePeripherals(bool aggressively);
	}
}
