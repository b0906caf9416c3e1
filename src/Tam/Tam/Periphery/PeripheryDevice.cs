using System;
using Melbenex.TriaLink;

namespace Melbenex.Tam.Periphery
{
	/// <summary>
	/// Periphery device on a local bus.
	/// </summary>
	public class PeripheryDevice
    {
		/// <summary>
		/// The shift is 16 bits, so local bus index 1 corresponds to 0x10000.
		/// </summary>
		internal const int LOCAL_BUS_INDEX_SHIFT = 16;

		private static int IncreaseIndex(int index)
		{
			// Guards against int overflow when the index is incremented.
			if (index == int.MaxValue)
				throw new ArgumentOutOfRangeException(nameof(index), FormattableString.Invariant($"Periphery device index is too large."));
			return index + 1;
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="PeripheryDevice"/> class.
		/// </summary>
		/// <param name="layout">The layout.</param>
		/// <param name="identification">The identification.</param>
		/// <param name="subaddress">The subaddress.</param>
		/// <param name="name">The name.</param>
		/// <param name="description">The description.</param>
		protected PeripheryDevice(PeripheryLayout layout, PeripheryDeviceIdentification identification, uint subaddress, string name, string description)
		{
			Layout = layout ?? throw new ArgumentNullException(nameof(layout));
			Identification = identification;
			SubAddress = subaddress;
			Index = (int)(subaddress >> LOCAL_BUS_INDEX_SHIFT);
			Name = name;
			Description = description;
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="PeripheryDevice"/> class for the device
		/// with the given index on the local bus.
		/// </summary>
		/// <param name="layout">The layout.</param>
		/// <param name="identification">The identification.</param>
		/// <param name="index">The index of the device, if multiple of the same type are used.</param>
		/// <param name="name">The name, or <c>null</c> for a name made of the identification and the index.</param>
		/// <param name="description">The description.</param>
		protected internal PeripheryDevice(PeripheryLayout layout, PeripheryDeviceIdentification identification, int index, string name, string description)
			: this(layout, identification, (uint)index << LOCAL_BUS_INDEX_SHIFT, name ?? FormattableString.Invariant($"{identification}_{IncreaseIndex(index)}"), description)
		{
			Index = index;
		}

		/// <summary>
		/// The device's bus address is the numeric value of its identification, truncated to a
		/// byte.
		/// </summary>
		internal byte Address => (byte)(int)Identification;

		internal uint SubAddress { get; }

		internal bool Ping(uint address)
		{
			// Passing false makes a peripheral read timeout come back as success = false instead
			// of an exception. A session timeout still throws.
			Layout.ReadPeripheryRegister(Address, SubAddress + address, false, out var success);
			return success;
		}

		/// <summary>
		/// Gets the layout.
		/// </summary>
		public PeripheryLayout Layout { get; }

		/// <summary>
		/// Gets the method by which the periphery device is identified.
		/// </summary>
		public PeripheryDeviceIdentification Identification { get; }

		/// <summary>
		///The index of the device, if multiple of the same type are used.
		/// </summary>
		public int Index { get; }

		/// <summary>
		/// The common name of the periphery device.
		/// </summary>
		public virtual string Name { get; internal set; }

		/// <summary>
		/// The description of the periphery device.
		/// </summary>
		public string Description { get; internal set; }

		/// <summary>
		/// Pings the periphery device.
		/// </summary>
		/// <returns>Whether the device responded to the ping.</returns>
		public bool Ping() => Ping(1);

		/// <summary>
		/// <see cref="object.ToString"/>
		/// </summary>
		/// <returns></returns>
		public override string ToString() => Name;
    }
}
