namespace Melbenex.Tam.Periphery;

using System.CodeDom.Compiler;
using System.Diagnostics.CodeAnalysis;

[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
public class PeripheryReadonlyEncoderADConfigurationTypes : PeripheryUInt {

	internal PeripheryReadonlyEncoderADConfigurationTypes(PeripheryDevice device, string name, string description, PeripheryAccess access, uint address)
		:  base(device, name, description, "-", access, address, 32) {
	}
	
	public EncoderADConfigurationTypes ReadValue() {
		return (EncoderADConfigurationTypes)base.ReadValue();
	}
}

[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
public class PeripheryReadonlyEncoderADMuxTypes : PeripheryUInt {

	internal PeripheryReadonlyEncoderADMuxTypes(PeripheryDevice device, string name, string description, PeripheryAccess access, uint address)
		:  base(device, name, description, "-", access, address, 32) {
	}
	
	public EncoderADMuxTypes ReadValue() {
		return (EncoderADMuxTypes)base.ReadValue();
	}
}

[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
public class PeripheryReadonlyInputBits : PeripheryUInt {

	internal PeripheryReadonlyInputBits(PeripheryDevice device, string name, string description, PeripheryAccess access, uint address)
		:  base(device, name, description, "-", access, address, 32) {
	}
	
	public InputBits ReadValue() {
		return (InputBits)base.ReadValue();
	}
}

[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
public class PeripheryReadonlyInterruptStatus1Errors : PeripheryUInt {

	internal PeripheryReadonlyInterruptStatus1Errors(PeripheryDevice device, string name, string description, PeripheryAccess access, uint address)
		:  base(device, name, description, "-", access, address, 32) {
	}
	
	public InterruptStatus1Errors ReadValue() {
		return (InterruptStatus1Errors)base.ReadValue();
	}
}

[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
public class PeripheryReadonlyInterruptStatus2Errors : PeripheryUInt {

	internal PeripheryReadonlyInterruptStatus2Errors(PeripheryDevice device, string name, string description, PeripheryAccess access, uint address)
		:  base(device, name, description, "-", access, address, 32) {
	}
	
	public InterruptStatus2Errors ReadValue() {
		return (InterruptStatus2Errors)base.ReadValue();
	}
}
