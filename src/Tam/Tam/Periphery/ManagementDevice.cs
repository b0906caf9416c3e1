using System.Collections.Generic;
using System.Linq;
using Melbenex.TriaLink;

namespace Melbenex.Tam.Periphery
{
	/// <summary>
	/// Represents the TriaLink management bus.
	/// </summary>
	public sealed class ManagementDevice : PeripheryDevice
	{
		/// <summary>
		/// The device identification constant.
		/// </summary>
		public const PeripheryDeviceIdentification IDENTIFICATION = PeripheryDeviceIdentification.Management;

		/// <summary>
		/// The device description constant.
		/// </summary>
		public const string DESCRIPTION = "Link management bus";

		/// <summary>
		/// The broadcast address constant.
		/// </summary>
		public const byte BROADCAST_ADDRESS = 0;

		/// <summary>
		/// The first management unit in local bus 1.
		/// </summary>
		public const byte LINK2_ADDRESS = 64;

		/// <summary>
		/// The first management unit in local bus 2.
		/// </summary>
		public const byte LINK4_ADDRESS = 128;

		/// <summary>
		/// The management bus itself sits at subaddress 0 and has no name. Its units add their own
		/// subaddress on top.
		/// </summary>
		internal ManagementDevice(PeripheryLayout layout) : base(layout, IDENTIFICATION, 0, null, DESCRIPTION)
		{
			Broadcast = new LinkManagementUnit(this, nameof(Broadcast), "The broadcast management device", BROADCAST_ADDRESS);
			// Units Link1..Link31 sit at subaddresses 32 apart, so Link1 is at 32 and Link31 at
			// 992. Index 0 of Units is Link1, because the broadcast unit at address 0 is kept
			// separately.
			Units = 
				Enumerable
				.Range(1, 31)
				.Select(i => new LinkManagementUnit(this, $"Link{i}", $"Link{i} management unit", (uint)i * 32))
				.ToArray();
		}

		/// <summary>
		/// Gets a helper instance to broadcast to all periphery report units.
		/// </summary>
		public LinkManagementUnit Broadcast { get; }

		/// <summary>
		/// Gets the individual link report units.
		/// </summary>
		public IReadOnlyList<LinkManagementUnit> Units { get; }
	}
}
