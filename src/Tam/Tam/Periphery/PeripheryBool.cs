namespace Melbenex.Tam.Periphery {
	using Melbenex.TriaLink;

	/// <summary>
	/// A register holding a boolean value that can be read and written.
	/// </summary>
	public sealed class PeripheryBool : PeripheryReadonlyBool {

		/// <summary>
		/// The width is accepted but not passed on; the base register is built without it.
		/// </summary>
		public PeripheryBool(PeripheryDevice device, string name, string description, PeripheryAccess access, uint address, byte width) :
				base(device, name, description, access, address, width) {
		}

		/// <summary>
		/// Converts through TamValue32 because the base register writes only that type.
		/// </summary>
		public void WriteValue(bool value) {
			base.WriteValue((TamValue32)value);
		}
	}

	/// <summary>
	/// A register holding a boolean value that can be read.
	/// </summary>
	public class PeripheryReadonlyBool : PeripheryRegister {

		public PeripheryReadonlyBool(PeripheryDevice device, string name, string description, PeripheryAccess access, uint address, byte width) :
				base(device, name, description, "-", access, address) {
		}

		/// <summary>
		/// The cast relies on an explicit conversion from the base register value to bool.
		/// </summary>
		public bool ReadValue() {
			return (bool)base.ReadValue();
		}
	}
}
