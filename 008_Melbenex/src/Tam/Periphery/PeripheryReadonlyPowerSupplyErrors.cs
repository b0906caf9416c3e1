namespace Melbenex.Tam.Periphery {
	using System.CodeDom.Compiler;

	[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
	internal class PeripheryReadonlyPowerSupplyErrors : PeripheryUInt {
		public PowerSupplyErrors ReadValue() {
			return (PowerSupplyErrors)RawReadUInt32();
		}
	}
}
