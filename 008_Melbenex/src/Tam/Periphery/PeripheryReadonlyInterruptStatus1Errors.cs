namespace Melbenex.Tam.Periphery {
	using System.CodeDom.Compiler;

	[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
	public class PeripheryReadonlyInterruptStatus1Errors : PeripheryUInt {
		public InterruptStatus1Errors ReadValue() {
			return (InterruptStatus1Errors)RawReadUInt32();
		}
	}
}
