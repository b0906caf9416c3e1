namespace Melbenex.Tam.Periphery {
	using System.CodeDom.Compiler;

	/// <summary>
	/// Numeric valuetype <c>PeripheryReadonlyInputBits</c>. Physical device inputs.
	/// </summary>
	[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
	public class PeripheryReadonlyInputBits : PeripheryUInt {
		/// <summary>
		/// Reads the value of PeripheryReadonlyInputBits from the device.
		/// </summary>
		public InputBits ReadValue() {
			return (InputBits)RawReadUInt32();
		}
	}
}
