using System;
using Melbenex.TriaLink;

namespace Melbenex.Tam.Periphery {
	/// <summary>
	/// Provides general-purpose properties used by peripheral devices.
	/// </summary>
	public partial class PeripheryDevice {

		/// <summary>
		/// The local bus device address is stored in bits 16..23 of SubAddress.
		/// </summary>
		internal const int LOCAL_BUS_INDEX_SHIFT = 16;

		/// <summary>
		/// The local bus address of the device.
		/// </summary>
		internal byte Address => (byte)(SubAddress >> LOCAL_BUS_INDEX_SHIFT);

		/// <summary>
		/// SubAddress is the full register base of the device. Register offsets are added to it,
		/// and its upper bits hold the bus address.
		/// </summary>
		internal uint SubAddress { get; }

		/// <summary>
		/// The index of the peripheral device.
		/// </summary>
		public int Index {
			get {
				// The index is looked up on the link each time this property is read; it is not
				// cached.
				return (int)Link.GetDeviceIndexOfAddress(SubAddress);
			}
		}

		/// <summary>
		/// A human-friendly description of the associated device.
		/// </summary>
		public string Description { get; internal set; }

		/// <summary>
		/// Sends a ping package to a device and returns whether a response is received. 
		/// </summary>
		internal bool Ping(uint address) {
			return Link.PingPeripheryDevice(address);
		}

		/// <summary>
		/// Gets the layout of this device.
		/// </summary>
		public PeripheryLayout Layout => _layout;

		/// <summary>
		/// Gets the identification code of this device.
		/// </summary>
		public PeripheryDeviceIdentification Identification => _identification;

		/// <summary>
		/// A human-friendly name of the device.
		/// </summary>
		public virtual string Name { get; internal set; }

		/// <summary>
		/// Sends a ping package to a device and returns whether a response is received. 
		/// </summary>
		public bool Ping() {
			// The ping goes through the owning layout, using the device's full SubAddress.
			return _layout.Ping(SubAddress);
		}

		/// <summary>
		/// Gets the name of this instance.
		/// </summary>
		/// <returns>The name of this instance.</returns>
		public override string ToString() {
			return Name;
		}
	}
}
