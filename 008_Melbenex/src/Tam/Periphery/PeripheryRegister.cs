using System.ComponentModel;
using Melbenex.Sensibility;
using Melbenex.TriaLink;

namespace Melbenex.Tam.Periphery {
	/// <summary>
	/// Represents a single read-only register of the periphery.
	/// </summary>
	public abstract class PeripheryRegister : IPeripheryRegister {

		/// <summary>
		/// A constant that should be passed to the constructor if there is no physical unit. Not null.
		/// </summary>
		public const string NO_UNIT = "-";

		/// <summary>
		/// Offset and Scale together define the conversion for all typed registers: raw = (scaled +
		/// Offset) * Scale.
		/// </summary>
		internal float Offset { get; }

		internal float Scale { get; }

		protected internal TamValue32 ReadValue() {
			// All reads are routed through the device's layout, which adds Address to the device's
			// SubAddress.
			return Device.Layout.ReadPeripheryRegister(this);
		}

		protected internal void WriteValue(TamValue32 value) {
			// Writes use the same layout routing as reads.
			Device.Layout.WritePeripheryRegister(this, value);
		}

		/// <summary>
		/// Gets the device this instance communicates with.
		/// </summary>
		public PeripheryDevice Device { get; }

		/// <summary>
		/// Gets the name of the register.
		/// </summary>
		public string Name { get; }

		/// <summary>
		/// Gets the description of the register.
		/// </summary>
		public string Description { get; }

		/// <summary>
		/// Gets the physical unit of the register.
		/// </summary>
		public string Unit { get; }

		/// <summary>
		/// Gets the information when it is allowed or not to read or write the register.
		/// </summary>
		public PeripheryAccess Access { get; }

		/// <summary>
		/// Gets the address of the periphery register.
		/// </summary>
		[Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
		public uint Address { get; }

		/// <summary>
		/// Returns the name of the register.
		/// </summary>
		public override string ToString() {
			return Name;
		}
	}
}
