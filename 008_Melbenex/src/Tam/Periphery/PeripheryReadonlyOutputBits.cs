namespace Melbenex.Tam.Periphery {
	using System.CodeDom.Compiler;

	/// <summary>
	/// Numeric valuetype <c>PeripheryReadonlyOutputBits</c>. Physical device outputs.
	/// </summary>
	[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
	public class PeripheryReadonlyOutputBits : PeripheryUInt {
		/// <summary>
		/// Reads the value of PeripheryReadonlyOutputBits from the device.
		/// </summary>
		public OutputBits ReadValue() {
			return (OutputBits)RawReadUInt32();
		}
	}
}
