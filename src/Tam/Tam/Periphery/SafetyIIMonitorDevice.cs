namespace Melbenex.Tam.Periphery {
    using Melbenex.Tam;
	using Melbenex.Tam.Periphery;
	using System;
	using System.CodeDom.Compiler;
	using System.ComponentModel;
	using System.Diagnostics.CodeAnalysis;
	using System.Runtime.CompilerServices;
	#pragma warning disable 0612 // Object or class member is obsolete
	#pragma warning disable 1591 // Missing XML comment for publicly visible type or member

	/// <summary>
    /// The representation on the PC of the two TAM SafetyII monitor devices.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
	public sealed partial class SafetyIIMonitorDevice : SafetyMonitorDevice {
		
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		private readonly PeripheryLogicInputConfig registerLogicInput1Config;
		
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		private readonly PeripheryLogicInputConfig registerLogicInput2Config;
		
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		private readonly PeripheryLogicInputConfig registerLogicInput3Config;
		
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		private readonly PeripheryLogicInputConfig registerLogicInput4Config;
		
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		private readonly PeripheryLogicInputConfig registerLogicInput5Config;
		
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		private readonly PeripheryLogicInputConfig registerLogicInput6Config;
		
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		private readonly PeripheryLogicInputConfig registerLogicInput7Config;
		
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		private readonly PeripheryLogicInputConfig registerLogicInput8Config;
		
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		private readonly PeripheryStoInputConfig registerStoInputConfig;
		
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		private readonly PeripheryOutputsConfig registerOutputsConfig;
		
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		private readonly PeripherySafeEncoderConfig1 registerSafeEncoderConfig1Axis0;
		
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		private readonly PeripherySafeEncoderConfig2 registerSafeEncoderConfig2Axis0;
		
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		private readonly PeripherySafeEncoderConfig1 registerSafeEncoderConfig1Axis1;
		
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		private readonly PeripherySafeEncoderConfig2 registerSafeEncoderConfig2Axis1;
		
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		private readonly PeripheryFloat registerCurrentRangeMax;
		
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		private readonly PeripheryUInt registerConfigGuid;
		
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		private readonly PeripheryUInt registerConfigHwid;
		
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		private readonly PeripheryPersistSafetyParameterControl registerPersistSafetyParameterControl;
		
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		private readonly PeripherySafeEncoderTestControl registerSafeEncoderTestControl;
		
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		private readonly PeripheryLogicInputsTestControl registerLogicInputsTestControl;
		
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		private readonly PeripheryOutputsTestControl registerOutputsTestControl;
		
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		private readonly PeripheryUInt registerConfigCheckSumThisMonitor;
		
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		private readonly PeripheryUInt registerConfigCheckSumOtherMonitor;
		
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		private readonly PeripheryReadonlyLogicInputsState registerLogicInputsState;
		
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		private readonly PeripheryReadonlyStateOutputsState registerStateOutputsState;
		
		/// <summary>
		/// Initializes an instance representing the TAM SafetyII monitoring
		/// device.
		/// </summary>
		/// <param name="layout">
		/// The peripheral layout which contains this device.
		/// </param>
		/// <param name="index">
		/// The slave index.
		/// </param>
		/// <param name="name">
		/// The name of the device derived from the labels on the module.
		/// </param>
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		internal SafetyIIMonitorDevice(PeripheryLayout layout, int index, string name) 
			: base(layout, index, name) {
			this.registerLogicInput1Config = new PeripheryLogicInputConfig(this, "LogicInput1Config", "The logic input 1 configuration register.", PeripheryAccess.ReadWrite, 161);
			this.registerLogicInput2Config = new PeripheryLogicInputConfig(this, "LogicInput2Config", "The logic input 2 configuration register.", PeripheryAccess.ReadWrite, 162);
			this.registerLogicInput3Config = new PeripheryLogicInputConfig(this, "LogicInput3Config", "The logic input 3 configuration register.", PeripheryAccess.ReadWrite, 163);
			this.registerLogicInput4Config = new PeripheryLogicInputConfig(this, "LogicInput4Config", "The logic input 4 configuration register.", PeripheryAccess.ReadWrite, 164);
			this.registerLogicInput5Config = new PeripheryLogicInputConfig(this, "LogicInput5Config", "The logic input 5 configuration register.", PeripheryAccess.ReadWrite, 165);
			this.registerLogicInput6Config = new PeripheryLogicInputConfig(this, "LogicInput6Config", "The logic input 6 configuration register.", PeripheryAccess.ReadWrite, 166);
			this.registerLogicInput7Config = new PeripheryLogicInputConfig(this, "LogicInput7Config", "The logic input 7 configuration register.", PeripheryAccess.ReadWrite, 167);
			this.registerLogicInput8Config = new PeripheryLogicInputConfig(this, "LogicInput8Config", "The logic input 8 configuration register.", PeripheryAccess.ReadWrite, 168);
			this.registerStoInputConfig = new PeripheryStoInputConfig(this, "StoInputConfig", "The STO inputs configuration register.", PeripheryAccess.ReadWrite, 169);
			this.registerOutputsConfig = new PeripheryOutputsConfig(this, "OutputsConfig", "The safe and state outputs configuration register.", PeripheryAccess.ReadWrite, 170);
			this.registerSafeEncoderConfig1Axis0 = new PeripherySafeEncoderConfig1(this, "SafeEncoderConfig1Axis0", "The axis 0 safe encoder configuration 1 register.", PeripheryAccess.ReadWrite, 171);
			this.registerSafeEncoderConfig2Axis0 = new PeripherySafeEncoderConfig2(this, "SafeEncoderConfig2Axis0", "The axis 0 safe encoder configuration 2 register.", PeripheryAccess.ReadWrite, 172);
			this.registerSafeEncoderConfig1Axis1 = new PeripherySafeEncoderConfig1(this, "SafeEncoderConfig1Axis1", "The axis 1 safe encoder configuration 1 register.", PeripheryAccess.ReadWrite, 173);
			this.registerSafeEncoderConfig2Axis1 = new PeripherySafeEncoderConfig2(this, "SafeEncoderConfig2Axis1", "The axis 1 safe encoder configuration 2 register.", PeripheryAccess.ReadWrite, 174);
			this.registerCurrentRangeMax = new PeripheryFloat(this, "CurrentRangeMax", "The cuurent range maximum configuration register.", "A", PeripheryAccess.ReadWrite, 175, 32);
			this.registerConfigGuid = new PeripheryUInt(this, "ConfigGuid", "The register containing the configuration GUID of the monitor.", "-", PeripheryAccess.ReadWrite, 176, 32);
			this.registerConfigHwid = new PeripheryUInt(this, "ConfigHwid", "The register containing the configuration HW ID of the monitor.", "-", PeripheryAccess.ReadWrite, 177, 32);
			this.registerPersistSafetyParameterControl = new PeripheryPersistSafetyParameterControl(this, "PersistSafetyParameterControl", "The safety parameters persistency control register.", PeripheryAccess.ReadWrite, 149);
			this.registerSafeEncoderTestControl = new PeripherySafeEncoderTestControl(this, "SafeEncoderTestControl", "The safe encoder test control register.", PeripheryAccess.ReadWrite, 150);
			this.registerLogicInputsTestControl = new PeripheryLogicInputsTestControl(this, "LogicInputsTestControl", "The logic inputs test control register.", PeripheryAccess.ReadWrite, 151);
			this.registerOutputsTestControl = new PeripheryOutputsTestControl(this, "OutputsTestControl", "The safe and state outputs test control register.", PeripheryAccess.ReadWrite, 153);
			this.registerConfigCheckSumThisMonitor = new PeripheryUInt(this, "ConfigCheckSumThisMonitor", "The register containing the configuration checksum of this monitor.", "-", PeripheryAccess.ReadWrite, 256, 32);
			this.registerConfigCheckSumOtherMonitor = new PeripheryUInt(this, "ConfigCheckSumOtherMonitor", "The register containing the configuration checksum of the other monitor.", "-", PeripheryAccess.ReadWrite, 257, 32);
			this.registerLogicInputsState = new PeripheryReadonlyLogicInputsState(this, "LogicInputsState", "The logic inputs states register.", PeripheryAccess.Read, 139);
			this.registerStateOutputsState = new PeripheryReadonlyStateOutputsState(this, "StateOutputsState", "The state outputs states register.", PeripheryAccess.Read, 140);
		}
		
		/// <summary>
		/// Obtains the logic input 1 configuration register.
		/// </summary>
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public PeripheryLogicInputConfig LogicInput1Config {
			get {
				return this.registerLogicInput1Config;
			}
		}
		
		/// <summary>
		/// Obtains the logic input 2 configuration register.
		/// </summary>
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public PeripheryLogicInputConfig LogicInput2Config {
			get {
				return this.registerLogicInput2Config;
			}
		}
		
		/// <summary>
		/// Obtains the logic input 3 configuration register.
		/// </summary>
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public PeripheryLogicInputConfig LogicInput3Config {
			get {
				return this.registerLogicInput3Config;
			}
		}
		
		/// <summary>
		/// Obtains the logic input 4 configuration register.
		/// </summary>
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public PeripheryLogicInputConfig LogicInput4Config {
			get {
				return this.registerLogicInput4Config;
			}
		}
		
		/// <summary>
		/// Obtains the logic input 5 configuration register.
		/// </summary>
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public PeripheryLogicInputConfig LogicInput5Config {
			get {
				return this.registerLogicInput5Config;
			}
		}
		
		/// <summary>
		/// Obtains the logic input 6 configuration register.
		/// </summary>
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public PeripheryLogicInputConfig LogicInput6Config {
			get {
				return this.registerLogicInput6Config;
			}
		}
		
		/// <summary>
		/// Obtains the logic input 7 configuration register.
		/// </summary>
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public PeripheryLogicInputConfig LogicInput7Config {
			get {
				return this.registerLogicInput7Config;
			}
		}
		
		/// <summary>
		/// Obtains the logic input 8 configuration register.
		/// </summary>
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public PeripheryLogicInputConfig LogicInput8Config {
			get {
				return this.registerLogicInput8Config;
			}
		}
		
		/// <summary>
		/// Obtains the STO inputs configuration register.
		/// </summary>
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public PeripheryStoInputConfig StoInputConfig {
			get {
				return this.registerStoInputConfig;
			}
		}
		
		/// <summary>
		/// Obtains the safe and state outputs configuration register.
		/// </summary>
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public PeripheryOutputsConfig OutputsConfig {
			get {
				return this.registerOutputsConfig;
			}
		}
		
		/// <summary>
		/// Obtains the axis 0 safe encoder configuration 1 register.
		/// </summary>
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public PeripherySafeEncoderConfig1 SafeEncoderConfig1Axis0 {
			get {
				return this.registerSafeEncoderConfig1Axis0;
			}
		}
		
		/// <summary>
		/// Obtains the axis 0 safe encoder configuration 2 register.
		/// </summary>
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public PeripherySafeEncoderConfig2 SafeEncoderConfig2Axis0 {
			get {
				return this.registerSafeEncoderConfig2Axis0;
			}
		}
		
		/// <summary>
		/// Obtains the axis 1 safe encoder configuration 1 register.
		/// </summary>
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public PeripherySafeEncoderConfig1 SafeEncoderConfig1Axis1 {
			get {
				return this.registerSafeEncoderConfig1Axis1;
			}
		}
		
		/// <summary>
		/// Obtains the axis 1 safe encoder configuration 2 register.
		/// </summary>
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public PeripherySafeEncoderConfig2 SafeEncoderConfig2Axis1 {
			get {
				return this.registerSafeEncoderConfig2Axis1;
			}
		}
		
		/// <summary>
		/// Obtains the cuurent range maximum configuration register.
		/// </summary>
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public PeripheryFloat CurrentRangeMax {
			get {
				return this.registerCurrentRangeMax;
			}
		}
		
		/// <summary>
		/// Obtains the register containing the configuration GUID of the
		/// monitor.
		/// </summary>
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public PeripheryUInt ConfigGuid {
			get {
				return this.registerConfigGuid;
			}
		}
		
		/// <summary>
		/// Obtains the register containing the configuration HW ID of the
		/// monitor.
		/// </summary>
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public PeripheryUInt ConfigHwid {
			get {
				return this.registerConfigHwid;
			}
		}
		
		/// <summary>
		/// Obtains the safety parameters persistency control register.
		/// </summary>
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public PeripheryPersistSafetyParameterControl PersistSafetyParameterControl {
			get {
				return this.registerPersistSafetyParameterControl;
			}
		}
		
		/// <summary>
		/// Obtains the safe encoder test control register.
		/// </summary>
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public PeripherySafeEncoderTestControl SafeEncoderTestControl {
			get {
				return this.registerSafeEncoderTestControl;
			}
		}
		
		/// <summary>
		/// Obtains the logic inputs test control register.
		/// </summary>
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public PeripheryLogicInputsTestControl LogicInputsTestControl {
			get {
				return this.registerLogicInputsTestControl;
			}
		}
		
		/// <summary>
		/// Obtains the safe and state outputs test control register.
		/// </summary>
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public PeripheryOutputsTestControl OutputsTestControl {
			get {
				return this.registerOutputsTestControl;
			}
		}
		
		/// <summary>
		/// Obtains the register containing the configuration checksum of this
		/// monitor.
		/// </summary>
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public PeripheryUInt ConfigCheckSumThisMonitor {
			get {
				return this.registerConfigCheckSumThisMonitor;
			}
		}
		
		/// <summary>
		/// Obtains the register containing the configuration checksum of the
		/// other monitor.
		/// </summary>
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public PeripheryUInt ConfigCheckSumOtherMonitor {
			get {
				return this.registerConfigCheckSumOtherMonitor;
			}
		}
		
		/// <summary>
		/// Obtains the logic inputs states register.
		/// </summary>
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public PeripheryReadonlyLogicInputsState LogicInputsState {
			get {
				return this.registerLogicInputsState;
			}
		}
		
		/// <summary>
		/// Obtains the state outputs states register.
		/// </summary>
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public PeripheryReadonlyStateOutputsState StateOutputsState {
			get {
				return this.registerStateOutputsState;
			}
		}
	}
}
