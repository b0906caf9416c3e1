using System;

namespace Melbenex.Tam.Periphery
{
	/// <summary>
	/// Represents a peripheral device that is a part of another peripheral device.
	/// </summary>
	public abstract class PeripherySubDevice : PeripheryDevice
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="PeripherySubDevice"/> class.
		/// </summary>
		/// <param name="parentDevice">The parent device.</param>
		/// <param name="name">The name.</param>
		/// <param name="description">The description.</param>
		/// <param name="subaddress">The subaddress.</param>
		/// <exception cref="ArgumentNullException"><paramref name="parentDevice"/> is <c>null</c>.</exception>
		protected PeripherySubDevice(PeripheryDevice parentDevice, string name, string description, uint subaddress)
			: base(GetLayout(parentDevice), parentDevice.Identification, parentDevice.SubAddress + subaddress, name, description)
		{
			// The Layout and Identification come from the parent, and the subaddress is the
			// parent's subaddress plus the local offset, so nested sub-devices accumulate their
			// offsets.
			ParentDevice = parentDevice;
		}

		/// <summary>
		/// Gets the parent device.
		/// </summary>
		public PeripheryDevice ParentDevice { get; }

		/// <summary>
		/// Exists so the null check runs inside the base-constructor call, before parentDevice is
		/// dereferenced.
		/// </summary>
		private static PeripheryLayout GetLayout(PeripheryDevice device)
		{
			if (device == null)
				throw new ArgumentNullException(nameof(device));
			return device.Layout;
		}
	}
}
