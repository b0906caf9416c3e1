namespace Melbenex.Tam.Periphery {
	using System.CodeDom.Compiler;
	/// <summary>
	/// Numeric valuetype <c>PeripheryReadonlyInterruptStatus2Errors</c>. 
	/// </summary>
	[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
	public class PeripheryReadonlyInterruptStatus2Errors : PeripheryUInt {
		/// <summary>
		/// Reads the value of PeripheryReadonlyInterruptStatus2Errors from the device.
		/// </summary>
		public InterruptStatus2Errors ReadValue() {
			return (InterruptStatus2Errors)RawReadUInt32();
		}
	}
}
