namespace Melbenex.Tam.Periphery {
	using System.CodeDom.Compiler;
	using System.ComponentModel;
	using System.Numerics;

	/// <summary>
	///    Configuration value for logic inputs
	/// </summary>
	[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
	[EditorBrowsable(EditorBrowsableState.Never)]
	public class PeripheryReadonlyLogicInputConfig : PeripheryUInt {
		internal PeripheryReadonlyLogicInputConfig(PeripheryDevice device, string name, string description, PeripheryAccess access, uint address)
			: base(device, name, description, "-", access, address, 32) {
		}
		public new LogicInputConfig ReadValue() {
			return (LogicInputConfig) base.ReadValue();
		}
	}

	[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
	[EditorBrowsable(EditorBrowsableState.Never)]
	public class PeripheryLogicInputConfig : PeripheryReadonlyLogicInputConfig {
		
		internal PeripheryLogicInputConfig(PeripheryDevice device, string name, string description, PeripheryAccess access, uint address)
			: base(device, name, description, access, address) {
		}

		public void WriteValue(LogicInputConfig value) {
			base.WriteValue((uint) value);
		}
	}
	/// <summary>
	///    Configuration value for STO inputs
	/// </summary>
	[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
	[EditorBrowsable(EditorBrowsableState.Never)]
	public class PeripheryReadonlyStoInputConfig : PeripheryUInt {
		internal PeripheryReadonlyStoInputConfig(PeripheryDevice device, string name, string description, PeripheryAccess access, uint address)
			: base(device, name, description, "-", access, address, 32) {
		}
		public new StoInputConfig ReadValue() {
			return (StoInputConfig) base.ReadValue();
		}
	}

	[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
	[EditorBrowsable(EditorBrowsableState.Never)]
	public class PeripheryStoInputConfig : PeripheryReadonlyStoInputConfig {
		
		internal PeripheryStoInputConfig(PeripheryDevice device, string name, string description, PeripheryAccess access, uint address)
			: base(device, name, description, access, address) {
		}

		public void WriteValue(StoInputConfig value) {
			base.WriteValue((uint) value);
		}
	}
	[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
	[EditorBrowsable(EditorBrowsableState.Never)]
	public class PeripheryReadonlyOutputsConfig : PeripheryUInt {
		internal PeripheryReadonlyOutputsConfig(PeripheryDevice device, string name, string description, PeripheryAccess access, uint address)
			: base(device, name, description, "-", access, address, 32) {
		}
		public new OutputsConfig ReadValue() {
			return (OutputsConfig) base.ReadValue();
		}
	}

	[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
	[EditorBrowsable(EditorBrowsableState.Never)]
	public class PeripheryOutputsConfig : PeripheryReadonlyOutputsConfig {
		
		internal PeripheryOutputsConfig(PeripheryDevice device, string name, string description, PeripheryAccess access, uint address)
			: base(device, name, description, access, address) {
		}

		public void WriteValue(OutputsConfig value) {
			base.WriteValue((uint) value);
		}
	}
	/// <summary>
	///    Configuration varaible for safe encoder 1 part 1
	/// </summary>
	[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
	[EditorBrowsable(EditorBrowsableState.Never)]
	public class PeripheryReadonlySafeEncoderConfig1 : PeripheryUInt {
		internal PeripheryReadonlySafeEncoderConfig1(PeripheryDevice device, string name, string description, PeripheryAccess access, uint address)
			: base(device, name, description, "-", access, address, 32) {
		}
		public new SafeEncoderConfig1 ReadValue() {
			return (SafeEncoderConfig1) base.ReadValue();
		}
	}

	[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
	[EditorBrowsable(EditorBrowsableState.Never)]
	public class PeripherySafeEncoderConfig1 : PeripheryReadonlySafeEncoderConfig1 {
		
		internal PeripherySafeEncoderConfig1(PeripheryDevice device, string name, string description, PeripheryAccess access, uint address)
			: base(device, name, description, access, address) {
		}

		public void WriteValue(SafeEncoderConfig1 value) {
			base.WriteValue((uint) value);
		}
	}
	/// <summary>
	///    Configuration varaible for safe encoder 1 part 2
	/// </summary>
	[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
	[EditorBrowsable(EditorBrowsableState.Never)]
	public class PeripheryReadonlySafeEncoderConfig2 : PeripheryUInt {
		internal PeripheryReadonlySafeEncoderConfig2(PeripheryDevice device, string name, string description, PeripheryAccess access, uint address)
			: base(device, name, description, "-", access, address, 32) {
		}
		public new SafeEncoderConfig2 ReadValue() {
			return (SafeEncoderConfig2) base.ReadValue();
		}
	}

	[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
	[EditorBrowsable(EditorBrowsableState.Never)]
	public class PeripherySafeEncoderConfig2 : PeripheryReadonlySafeEncoderConfig2 {
		
		internal PeripherySafeEncoderConfig2(PeripheryDevice device, string name, string description, PeripheryAccess access, uint address)
			: base(device, name, description, access, address) {
		}

		public void WriteValue(SafeEncoderConfig2 value) {
			base.WriteValue((uint) value);
		}
	}
	/// <summary>
	///    Configuration register for safe functions
	/// </summary>
	[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
	[EditorBrowsable(EditorBrowsableState.Never)]
	public class PeripheryReadonlySafeFuncConfigReg : PeripheryUInt {
		internal PeripheryReadonlySafeFuncConfigReg(PeripheryDevice device, string name, string description, PeripheryAccess access, uint address)
			: base(device, name, description, "-", access, address, 32) {
		}
		public new SafeFuncConfigReg ReadValue() {
			return (SafeFuncConfigReg) base.ReadValue();
		}
	}

	[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
	[EditorBrowsable(EditorBrowsableState.Never)]
	public class PeripherySafeFuncConfigReg : PeripheryReadonlySafeFuncConfigReg {
		
		internal PeripherySafeFuncConfigReg(PeripheryDevice device, string name, string description, PeripheryAccess access, uint address)
			: base(device, name, description, access, address) {
		}

		public void WriteValue(SafeFuncConfigReg value) {
			base.WriteValue((uint) value);
		}
	}
	/// <summary>
	///    Times for safety functions
	/// </summary>
	[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
	[EditorBrowsable(EditorBrowsableState.Never)]
	public class PeripheryReadonlySafeFunctionTimes : PeripheryUInt {
		internal PeripheryReadonlySafeFunctionTimes(PeripheryDevice device, string name, string description, PeripheryAccess access, uint address)
			: base(device, name, description, "-", access, address, 32) {
		}
		public new SafeFunctionTimes ReadValue() {
			return (SafeFunctionTimes) base.ReadValue();
		}
	}

	[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
	[EditorBrowsable(EditorBrowsableState.Never)]
	public class PeripherySafeFunctionTimes : PeripheryReadonlySafeFunctionTimes {
		
		internal PeripherySafeFunctionTimes(PeripheryDevice device, string name, string description, PeripheryAccess access, uint address)
			: base(device, name, description, access, address) {
		}

		public void WriteValue(SafeFunctionTimes value) {
			base.WriteValue((uint) value);
		}
	}
	[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
	[EditorBrowsable(EditorBrowsableState.Never)]
	public class PeripheryReadonlyPersistSafetyParameterControl : PeripheryUInt {
		internal PeripheryReadonlyPersistSafetyParameterControl(PeripheryDevice device, string name, string description, PeripheryAccess access, uint address)
			: base(device, name, description, "-", access, address, 32) {
		}
		public new PersistSafetyParameterControl ReadValue() {
			return (PersistSafetyParameterControl) base.ReadValue();
		}
	}

	[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
	[EditorBrowsable(EditorBrowsableState.Never)]
	public class PeripheryPersistSafetyParameterControl : PeripheryReadonlyPersistSafetyParameterControl {
		
		internal PeripheryPersistSafetyParameterControl(PeripheryDevice device, string name, string description, PeripheryAccess access, uint address)
			: base(device, name, description, access, address) {
		}

		public void WriteValue(PersistSafetyParameterControl value) {
			base.WriteValue((uint) value);
		}
	}
}
