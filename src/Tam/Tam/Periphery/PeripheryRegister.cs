using System.ComponentModel;
using System.Globalization;
using Melbenex.TriaLink;

namespace Melbenex.Tam.Periphery
{
	/// <summary>
	/// Abstract periphery register.
	/// </summary>
	/// <seealso cref="Melbenex.Tam.Periphery.IPeripheryRegister" />
	public abstract class PeripheryRegister : IPeripheryRegister
	{
		/// <summary>
		/// Unit denoting no unit.
		/// </summary>
		public const string NO_UNIT = "-";

		/// <summary>
		/// Defaults to 1 so registers built without scaling can be divided by Scale without
		/// guarding against zero.
		/// </summary>
		internal float Scale { get; } = 1;

		/// <summary>
		/// Blocks parameterless construction, so every register has a device, name and address.
		/// </summary>
		private PeripheryRegister()
		{
		}

		/// <summary>
		/// Offset stays 0 and Scale stays 1 on this path, so scaled writes pass the value through
		/// unchanged apart from rounding.
		/// </summary>
		internal PeripheryRegister(PeripheryDevice device, string name, string description, string unit, PeripheryAccess access, uint address)
		{
			Device = device;
			Name = name;
			Description = description;
			Unit = unit;
			Access = access;
			Address = address;
		}

		/// <summary>
		/// Chains to the basic constructor first, so the device and address are set before scaling
		/// is validated.
		/// </summary>
		internal PeripheryRegister(PeripheryDevice device, string name, string description, string unit, PeripheryAccess access, uint address, float offset, float scale)
			: this(device, name, description, unit, access, address)
		{
			// Zero is rejected because scaled writes divide by Scale, and a zero scale would give
			// infinity or NaN.
			if (scale == 0)
				throw new System.ArgumentOutOfRangeException(nameof(scale), "Scale must not be 0f");
			Offset = offset;
			Scale = scale;
		}

		internal float Offset { get; }

		/// <summary>
		/// Reads the value of the register. Reads from the device.
		/// </summary>
		/// <returns></returns>
		protected internal TamValue32 ReadValue() => Device.Layout.ReadPeripheryRegister(this);

		/// <summary>
		/// Writes value to the register. Writes to the device.
		/// </summary>
		/// <param name="value"></param>
		protected internal void WriteValue(TamValue32 value) => Device.Layout.WritePeripheryRegister(this, value);

		/// <summary>
		/// Gets the device.
		/// </summary>
		public PeripheryDevice Device { get; }

		/// <summary>
		/// The common name of the interrupt register.
		/// </summary>
		public string Name { get; }

		/// <summary>
		/// The description.
		/// </summary>
		public string Description { get; }

		/// <summary>
		/// The physical unit of the represented value.
		/// </summary>
		public string Unit { get; }

		/// <summary>
		/// The access right of the peripheral register.
		/// </summary>
		public PeripheryAccess Access { get; }

		/// <summary>
		/// The address of the register relative to the device register base address.
		/// </summary>
		[Browsable(false), EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		public uint Address { get; }

		/// <summary>
		/// <see cref="object.ToString"/>
		/// </summary>
		/// <returns></returns>
		public override string ToString() =>
			(Device?.ToString() +
			(string.IsNullOrEmpty(Name) ? string.Format(CultureInfo.InvariantCulture, " register 0x{0:X}", Address) : "." + Name));
	}
}
