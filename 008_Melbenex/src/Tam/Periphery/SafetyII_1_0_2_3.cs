using System.Diagnostics.CodeAnalysis;
using System.ComponentModel;
using Melbenex.TriaLink;

namespace Melbenex.Tam.Periphery {
	/// <summary>SafetyII Rev 1.0.2.3</summary>
	[EditorBrowsable(EditorBrowsableState.Never)]
	public sealed partial class SafetyIIMonitorDevice : SafetyMonitorDevice {
		[System.CodeDom.Compiler.GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")] public PeripheryLogicInputConfig LogicInput1Config { get; }
		[System.CodeDom.Compiler.GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")] public PeripheryLogicInputConfig LogicInput2Config { get; }
		[System.CodeDom.Compiler.GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")] public PeripheryLogicInputConfig LogicInput3Config { get; }
		[System.CodeDom.Compiler.GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")] public PeripheryLogicInputConfig LogicInput4Config { get; }
		[System.CodeDom.Compiler.GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")] public PeripheryLogicInputConfig LogicInput5Config { get; }
		[System.CodeDom.Compiler.GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")] public PeripheryLogicInputConfig LogicInput6Config { get; }
		[System.CodeDom.Compiler.GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")] public PeripheryLogicInputConfig LogicInput7Config { get; }
		[System.CodeDom.Compiler.GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")] public PeripheryLogicInputConfig LogicInput8Config { get; }
		[System.CodeDom.Compiler.GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")] public PeripheryStoInputConfig StoInputConfig { get; }
		[System.CodeDom.Compiler.GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")] public PeripheryOutputsConfig OutputsConfig { get; }
		[System.CodeDom.Compiler.GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")] public PeripherySafeEncoderConfig1 SafeEncoderConfig1Axis0 { get; }
		[System.CodeDom.Compiler.GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")] public PeripherySafeEncoderConfig2 SafeEncoderConfig2Axis0 { get; }
		[System.CodeDom.Compiler.GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")] public PeripherySafeEncoderConfig1 SafeEncoderConfig1Axis1 { get; }
		[System.CodeDom.Compiler.GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")] public PeripherySafeEncoderConfig2 SafeEncoderConfig2Axis1 { get; }
		[System.CodeDom.Compiler.GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")] public PeripheryFloat CurrentRangeMax { get; }
		[System.CodeDom.Compiler.GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")] public PeripheryUInt ConfigGuid { get; }
		[System.CodeDom.Compiler.GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")] public PeripheryUInt ConfigHwid { get; }
		[System.CodeDom.Compiler.GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")] public PeripheryPersistSafetyParameterControl PersistSafetyParameterControl { get; }
		[System.CodeDom.Compiler.GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")] public PeripherySafeEncoderTestControl SafeEncoderTestControl { get; }
		[System.CodeDom.Compiler.GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")] public PeripheryLogicInputsTestControl LogicInputsTestControl { get; }
		[System.CodeDom.Compiler.GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")] public PeripheryOutputsTestControl OutputsTestControl { get; }
		[System.CodeDom.Compiler.GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")] public PeripheryUInt ConfigCheckSumThisMonitor { get; }
		[System.CodeDom.Compiler.GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")] public PeripheryUInt ConfigCheckSumOtherMonitor { get; }
		[System.CodeDom.Compiler.GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")] public PeripheryReadonlyLogicInputsState LogicInputsState { get; }
		[System.CodeDom.Compiler.GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")] public PeripheryReadonlyStateOutputsState StateOutputsState { get; }
	}

	/// <summary>
	/// Base class with layout selector for all derived monitor types.
	/// </summary>
	[EditorBrowsable(EditorBrowsableState.Never)]
	public partial class SafetyMonitorDevice : MonitorControllerDevice {
		/// <summary>Creates the monitor device matching the hardware revision of the layout.</summary>
		/// <param name="index">The zero-based index of the peripheral device.</param>
		/// <param name="name">The name of the device instance.</param>
		internal static SafetyMonitorDevice Create(PeripheryLayout layout, int index, string name) {
#pragma warning disable CA1062 // Validate arguments of public methods
			return layout.HardwareRevision.Minor == 0
				? (SafetyMonitorDevice)new SafetyIMonitorDevice(layout, index, name)
				: new SafetyIIMonitorDevice(layout, index, name);
#pragma warning restore CA1062 // Validate arguments of public methods
		}

		[System.CodeDom.Compiler.GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")] public PeripheryReadonlyUInt DigitalInputs { get; }
		[System.CodeDom.Compiler.GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")] public PeripheryReadonlyStoErrors StoDiagnosis { get; }
		[System.CodeDom.Compiler.GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")] public PeripheryUInt StoResetControl { get; }
		[System.CodeDom.Compiler.GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")] public PeripheryStoTestControl StoTestControl { get; }
		[System.CodeDom.Compiler.GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")] public PeripheryUInt StoTestSuppressMode { get; }
	}
}
