namespace Melbenex.Tam.Periphery {
	using System.CodeDom.Compiler;

	/// <summary>
	/// Numeric valuetype <c>PeripheryReadonlySupervisionErrors</c>. 
	/// </summary>
	[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
	public class PeripheryReadonlySupervisionErrors : PeripheryUInt {
		/// <summary>
		/// Reads the value of PeripheryReadonlySupervisionErrors from the device.
		/// </summary>
		public SupervisionErrors ReadValue() {
			return (SupervisionErrors)RawReadUInt32();
		}
	}
}
