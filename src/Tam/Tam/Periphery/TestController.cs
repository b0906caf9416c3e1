namespace Melbenex.Tam.Periphery
{
	using System.CodeDom.Compiler;
	using System.ComponentModel;
	using System.Diagnostics.CodeAnalysis;
	using Melbenex.Diagnostics;
	
	// Registers
	
	/// <summary>Represents the Periphery: PeripheryReadonlyLogicInputsTestControl register.</summary>
	[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974"), EditorBrowsable(EditorBrowsableState.Never)]
	public class PeripheryReadonlyLogicInputsTestControl : PeripheryUInt {
   
		internal PeripheryReadonlyLogicInputsTestControl(PeripheryDevice device, string name, string description, PeripheryAccess access, uint address)
		        : base(device, name, description, "-", access, address, 32) {
        }
   
		/// <summary>Reads the Periphery: PeripheryReadonlyLogicInputsTestControl register.</summary>
		public new LogicInputsTestControl ReadValue() {
			return (LogicInputsTestControl)base.ReadValue();
		}
	}
	
	/// <summary>Represents the Periphery: PeripheryLogicInputsTestControl register.</summary>
	[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974"), EditorBrowsable(EditorBrowsableState.Never)]
	public class PeripheryLogicInputsTestControl : PeripheryReadonlyLogicInputsTestControl {
   
		internal PeripheryLogicInputsTestControl(PeripheryDevice device, string name, string description, PeripheryAccess access, uint address)
		        : base(device, name, description, access, address) {
        }
   
		/// <summary>Writes the Periphery: PeripheryLogicInputsTestControl register.</summary>
		public void WriteValue(LogicInputsTestControl value) {
			base.WriteValue((uint)value);
		}
	}
	
	/// <summary>Represents the Periphery: PeripheryReadonlyOutputsTestControl register.</summary>
	[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974"), EditorBrowsable(EditorBrowsableState.Never)]
	public class PeripheryReadonlyOutputsTestControl : PeripheryUInt {
   
		internal PeripheryReadonlyOutputsTestControl(PeripheryDevice device, string name, string description, PeripheryAccess access, uint address)
		        : base(device, name, description, "-", access, address, 32) {
        }
   
		/// <summary>Reads the Periphery: PeripheryReadonlyOutputsTestControl register.</summary>
		public new OutputsTestControl ReadValue() {
			return (OutputsTestControl)base.ReadValue();
		}
	}
	
	/// <summary>Represents the Periphery: PeripheryOutputsTestControl register.</summary>
	[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974"), EditorBrowsable(EditorBrowsableState.Never)]
	public class PeripheryOutputsTestControl : PeripheryReadonlyOutputsTestControl {
   
		internal PeripheryOutputsTestControl(PeripheryDevice device, string name, string description, PeripheryAccess access, uint address)
		        : base(device, name, description, access, address) {
        }
   
		/// <summary>Writes the Periphery: PeripheryOutputsTestControl register.</summary>
		public void WriteValue(OutputsTestControl value) {
			base.WriteValue((uint)value);
		}
	}
	
	/// <summary>Represents the Periphery: PeripheryReadonlySafeEncoderTestControl register.</summary>
	[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974"), EditorBrowsable(EditorBrowsableState.Never)]
	public class PeripheryReadonlySafeEncoderTestControl : PeripheryUInt {
   
		internal PeripheryReadonlySafeEncoderTestControl(PeripheryDevice device, string name, string description, PeripheryAccess access, uint address)
		        : base(device, name, description, "-", access, address, 32) {
        }
   
		/// <summary>Reads the Periphery: PeripheryReadonlySafeEncoderTestControl register.</summary>
		public new SafeEncoderTestControl ReadValue() {
			return (SafeEncoderTestControl)base.ReadValue();
		}
	}
	
	/// <summary>Represents the Periphery: PeripherySafeEncoderTestControl register.</summary>
	[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974"), EditorBrowsable(EditorBrowsableState.Never)]
	public class PeripherySafeEncoderTestControl : PeripheryReadonlySafeEncoderTestControl {
   
		internal PeripherySafeEncoderTestControl(PeripheryDevice device, string name, string description, PeripheryAccess access, uint address)
		        : base(device, name, description, access, address) {
        }
   
		/// <summary>Writes the Periphery: PeripherySafeEncoderTestControl register.</summary>
		public void WriteValue(SafeEncoderTestControl value) {
			base.WriteValue((uint)value);
		}
	}
   
	/// <summary>Represents the Periphery: PeripheryReadonlyLogicInputsState register.</summary>
	[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974"), EditorBrowsable(EditorBrowsableState.Never)]
	public class PeripheryReadonlyLogicInputsState : PeripheryUInt {
   
		internal PeripheryReadonlyLogicInputsState(PeripheryDevice device, string name, string description, PeripheryAccess access, uint address)
		        : base(device, name, description, "-", access, address, 32) {
        }
   
		/// <summary>Reads the Periphery: PeripheryReadonlyLogicInputsState register.</summary>
		public new LogicInputsState ReadValue() {
			return (LogicInputsState)base.ReadValue();
		}
	}
	
	/// <summary>Represents the Periphery: PeripheryReadonlyStateOutputsState register.</summary>
	[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974"), EditorBrowsable(EditorBrowsableState.Never)]
	public class PeripheryReadonlyStateOutputsState : PeripheryUInt {
   
		internal PeripheryReadonlyStateOutputsState(PeripheryDevice device, string name, string description, PeripheryAccess access, uint address)
		        : base(device, name, description, "-", access, address, 32) {
        }
   
		/// <summary>Reads the Periphery: PeripheryReadonlyStateOutputsState register.</summary>
		public new StateOutputsState ReadValue() {
			return (StateOutputsState)base.ReadValue();
		}
	}
}
