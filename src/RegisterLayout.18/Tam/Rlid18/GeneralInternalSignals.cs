namespace Melbenex.Tam.Rlid18 {
	using System.CodeDom.Compiler;
	using System.ComponentModel;
	using Melbenex.Tam.Registers;

	[GeneratedCode("RegistersToCsharp.xsl", "37655")]
	public sealed class GeneralInternalSignals : RegisterComposite {
		GeneralInternalSignals shadow;
		
		GeneralInternalSignals(RegisterComposite parent, GeneralInternalSignals shadow, uint offset, RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags) :
			base(parent, offset, access, browsableState, name, unit, description, tags) {
			var needsShadow = shadow != null;
			this.shadow = needsShadow ? shadow : this;
			var shadowCpuTemperature = needsShadow ? shadow.CpuTemperature : default(ITamReadonlyRegister<float>);
			var cpuTemperature = this.AddTamReadonlyRegister<float>(shadowCpuTemperature, needsShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "CpuTemperature", "°C", "Temperature of the main CPU");
			var shadowMergedStates = needsShadow ? shadow.MergedStates : default(ITamReadonlyRegister<int>);
			var mergedStates = this.AddTamReadonlyRegister<int>(shadowMergedStates, needsShadow, access & RegisterAccess.Read, EditorBrowsableState.Advanced, "MergedStates", "struct", "The merged drive and axes states and the transition bit set",
										new RegisterTagAttribute("GeneralSignals.States"),
										new RegisterTagAttribute("GeneralSignals.StateTransition")
									);
			if (mergedStates is not null)
				mergedStates.Converter = new HexRegisterValueConverter(mergedStates);
			var shadowMergedErrors = needsShadow ? shadow.MergedErrors : default(ITamReadonlyRegister<int>);
			var mergedErrors = this.AddTamReadonlyRegister<int>(shadowMergedErrors, needsShadow, access & RegisterAccess.Read, EditorBrowsableState.Advanced, "MergedErrors", "struct", "The merged drive and axes error identification",
										new RegisterTagAttribute("GeneralSignals.Errors")
									);
			if (mergedErrors is not null)
				mergedErrors.Converter = new HexRegisterValueConverter(mergedErrors);
			var shadowTamRequest = needsShadow ? shadow.TamRequest : default(ITamReadonlyRegister<int>);
			var tamRequest = this.AddTamReadonlyRegister<int>(shadowTamRequest, needsShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "TamRequest", "struct", "Identifies the last executed drive control request",
										new RegisterTagAttribute("GeneralSignals.DeviceRequest")
									);
			if (tamRequest is not null)
				tamRequest.Converter = new HexRegisterValueConverter(tamRequest);
			var shadowTestSignalNotUsed = needsShadow ? shadow.TestSignalNotUsed : default(ITamRegister<int>);
			var testSignalNotUsed = this.AddTamRegister<int>(shadowTestSignalNotUsed, needsShadow, access & RegisterAccess.ReadWrite, EditorBrowsableState.Advanced, "TestSignalNotUsed", "-", "Test signal not used");
			var shadowPersistent = needsShadow ? shadow.Persistent : default(ITamReadonlyRegister<bool>);
			var persistent = this.AddTamReadonlyRegister<bool>(shadowPersistent, needsShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "Persistent", "1", "The drive did startup from persistent parameters");
			var shadowParameterChecksum = needsShadow ? shadow.ParameterChecksum : default(TamReadonlyArray<int>);
			var parameterChecksum = this.AddTamReadonlyArray<int>(shadowParameterChecksum, needsShadow, 4, access & RegisterAccess.Read, EditorBrowsableState.Always, "ParameterChecksum", "1", "The checksum over all persistent parameters. Calculated during startup");
			var shadowCycleTimeFast = needsShadow ? shadow.CycleTimeFast : default(ITamReadonlyRegister<float>);
			var cycleTimeFast = this.AddTamReadonlyRegister<float>(shadowCycleTimeFast, needsShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "CycleTimeFast", "s", "Cycle time of current controller",
										new RegisterTagAttribute("GeneralParameters.CycleTime", "CurrentController")
									);
			var shadowCycleTimeFast2 = needsShadow ? shadow.CycleTimeFast2 : default(ITamReadonlyRegister<float>);
			var cycleTimeFast2 = this.AddTamReadonlyRegister<float>(shadowCycleTimeFast2, needsShadow, access & RegisterAccess.Read, EditorBrowsableState.Advanced, "CycleTimeFast2", "s", "Cycle time of position controller",
										new RegisterTagAttribute("GeneralParameters.CycleTime", "PositionController")
									);
			var shadowCycleTimeSlow = needsShadow ? shadow.CycleTimeSlow : default(ITamReadonlyRegister<float>);
			var cycleTimeSlow = this.AddTamReadonlyRegister<float>(shadowCycleTimeSlow, needsShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "CycleTimeSlow", "s", "Cycle time of path planner",
										new RegisterTagAttribute("GeneralParameters.CycleTime", "PathPlanner")
									);
			var shadowPad = needsShadow ? shadow.Pad : default(ITamRegister<int>);
			var pad = this.AddTamRegister<int>(shadowPad, needsShadow, access & RegisterAccess.ReadWrite, EditorBrowsableState.Always, "Pad", "-", "Make the enclosing struct divisable by 8");
			var shadowFirmwareCpu = needsShadow ? shadow.FirmwareCpu : default(GeneralSignalsInternalFirmware);
			var firmwareCpu = GeneralSignalsInternalFirmware.CreateGeneralSignalsInternalFirmware(this, shadowFirmwareCpu, needsShadow, this.ComponentOffset, access & RegisterAccess.Read, EditorBrowsableState.Always, "FirmwareCpu", "-", "firmware details");
			this.AddComponent(firmwareCpu);
			var shadowMonitorRow2 = needsShadow ? shadow.MonitorRow2 : default(GeneralInternalSignalsMonitorsFloat);
			var monitorRow2 = GeneralInternalSignalsMonitorsFloat.CreateGeneralInternalSignalsMonitorsFloat(this, shadowMonitorRow2, needsShadow, this.ComponentOffset, access & RegisterAccess.Read, EditorBrowsableState.Always, "MonitorRow2", "-", "Monitor cyclic abo values");
			this.AddComponent(monitorRow2);
			var shadowMonitorRow3 = needsShadow ? shadow.MonitorRow3 : default(GeneralInternalSignalsMonitorsFloat);
			var monitorRow3 = GeneralInternalSignalsMonitorsFloat.CreateGeneralInternalSignalsMonitorsFloat(this, shadowMonitorRow3, needsShadow, this.ComponentOffset, access & RegisterAccess.Read, EditorBrowsableState.Always, "MonitorRow3", "-", "Monitor cyclic abo values");
			this.AddComponent(monitorRow3);
			var shadowMonitorRow4 = needsShadow ? shadow.MonitorRow4 : default(GeneralInternalSignalsMonitorsFloat);
			var monitorRow4 = GeneralInternalSignalsMonitorsFloat.CreateGeneralInternalSignalsMonitorsFloat(this, shadowMonitorRow4, needsShadow, this.ComponentOffset, access & RegisterAccess.Read, EditorBrowsableState.Always, "MonitorRow4", "-", "Monitor cyclic abo values");
			this.AddComponent(monitorRow4);
			var shadowMonitorRow5 = needsShadow ? shadow.MonitorRow5 : default(GeneralInternalSignalsMonitorsFloat);
			var monitorRow5 = GeneralInternalSignalsMonitorsFloat.CreateGeneralInternalSignalsMonitorsFloat(this, shadowMonitorRow5, needsShadow, this.ComponentOffset, access & RegisterAccess.Read, EditorBrowsableState.Always, "MonitorRow5", "-", "Monitor cyclic abo values");
			this.AddComponent(monitorRow5);
			var shadowMonitorRow6 = needsShadow ? shadow.MonitorRow6 : default(GeneralInternalSignalsMonitorsInt);
			var monitorRow6 = GeneralInternalSignalsMonitorsInt.CreateGeneralInternalSignalsMonitorsInt(this, shadowMonitorRow6, needsShadow, this.ComponentOffset, access & RegisterAccess.Read, EditorBrowsableState.Always, "MonitorRow6", "-", "Monitor cyclic abo values");
			this.AddComponent(monitorRow6);
			var shadowMonitorErrors = needsShadow ? shadow.MonitorErrors : default(GeneralInternalSignalsMonitorsInt);
			var monitorErrors = GeneralInternalSignalsMonitorsInt.CreateGeneralInternalSignalsMonitorsInt(this, shadowMonitorErrors, needsShadow, this.ComponentOffset, access & RegisterAccess.Read, EditorBrowsableState.Always, "MonitorErrors", "-", "Monitor cyclic abo values");
			this.AddComponent(monitorErrors);
			var shadowGeneralSignalsFast = needsShadow ? shadow.GeneralSignalsFast : default(GeneralPurposeSignals);
			var generalSignalsFast = GeneralPurposeSignals.CreateGeneralPurposeSignals(this, shadowGeneralSignalsFast, needsShadow, this.ComponentOffset, access & RegisterAccess.Read, EditorBrowsableState.Always, "GeneralSignalsFast", "-", "General purpose test signals to scope at 100kHz");
			this.AddComponent(generalSignalsFast);
			var shadowGeneralSignalsSlow = needsShadow ? shadow.GeneralSignalsSlow : default(GeneralPurposeSignals);
			var generalSignalsSlow = GeneralPurposeSignals.CreateGeneralPurposeSignals(this, shadowGeneralSignalsSlow, needsShadow, this.ComponentOffset, access & RegisterAccess.Read, EditorBrowsableState.Always, "GeneralSignalsSlow", "-", "General purpose test signals to scope at 10kHz");
			this.AddComponent(generalSignalsSlow);
		}
		
		internal static GeneralInternalSignals CreateGeneralInternalSignals(RegisterComposite parent, GeneralInternalSignals shadow, bool needsShadow, uint offset, RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags)  {
			if (shadow is null && needsShadow) {
				shadow = new GeneralInternalSignals(parent, default(GeneralInternalSignals), offset, access & RegisterAccess.Read, browsableState, name, unit, "<Shadow>", tags);
				offset += shadow.SingleSize;
			}
			return new GeneralInternalSignals(parent, shadow, offset, access, browsableState, name, unit, description, tags);
		}

		/// <summary> <see cref = "TamReadonlyRegister{T}" /> of type <c>float</c> [°C]: Temperature of the main CPU</summary>
		[Browsable(false)]
		[Description("Temperature of the main CPU [°C]")]
		public TamReadonlyRegister<float> CpuTemperature { get {
			TryGetNode("CpuTemperature", out IRegisterComponent node);
			return node as TamReadonlyRegister<float>;
		}}
		
		/// <summary> <see cref = "TamReadonlyRegister{T}" /> of type <c>int</c> [struct]: The merged drive and axes states and the transition bit set</summary>
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[Description("The merged drive and axes states and the transition bit set [struct]")]
		public TamReadonlyRegister<int> MergedStates { get {
			TryGetNode("MergedStates", out IRegisterComponent node);
			return node as TamReadonlyRegister<int>;
		}}
		
		/// <summary> <see cref = "TamReadonlyRegister{T}" /> of type <c>int</c> [struct]: The merged drive and axes error identification</summary>
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[Description("The merged drive and axes error identification [struct]")]
		public TamReadonlyRegister<int> MergedErrors { get {
			TryGetNode("MergedErrors", out IRegisterComponent node);
			return node as TamReadonlyRegister<int>;
		}}
		
		/// <summary> <see cref = "TamReadonlyRegister{T}" /> of type <c>int</c> [struct]: Identifies the last executed drive control request</summary>
		[Browsable(false)]
		[Description("Identifies the last executed drive control request [struct]")]
		public TamReadonlyRegister<int> TamRequest { get {
			TryGetNode("TamRequest", out IRegisterComponent node);
			return node as TamReadonlyRegister<int>;
		}}
		
		/// <summary> <see cref = "TamRegister{T}" /> of type <c>int</c> [-]: Test signal not used</summary>
		TamRegister<int> TestSignalNotUsed { get {
			TryGetNode("TestSignalNotUsed", out IRegisterComponent node);
			return node as TamRegister<int>;
		}}
		
		/// <summary> <see cref = "TamReadonlyRegister{T}" /> of type <c>bool</c> [1]: The drive did startup from persistent parameters</summary>
		[Browsable(false)]
		[Description("The drive did startup from persistent parameters [1]")]
		public TamReadonlyRegister<bool> Persistent { get {
			TryGetNode("Persistent", out IRegisterComponent node);
			return node as TamReadonlyRegister<bool>;
		}}
		
		/// <summary> <see cref = "TamReadonlyArray{T}"/> of type <c>int</c> [1]: The checksum over all persistent parameters. Calculated during startup</summary>
		[Browsable(false)]
		[Description("The checksum over all persistent parameters. Calculated during startup [1]")]
		public TamReadonlyArray<int> ParameterChecksum { get {
			TryGetNode("ParameterChecksum", out IRegisterComponent node);
			return node as TamReadonlyArray<int>;
		}}
		
		/// <summary> <see cref = "TamReadonlyRegister{T}" /> of type <c>float</c> [s]: Cycle time of current controller</summary>
		[Browsable(false)]
		[Description("Cycle time of current controller [s]")]
		public TamReadonlyRegister<float> CycleTimeFast { get {
			TryGetNode("CycleTimeFast", out IRegisterComponent node);
			return node as TamReadonlyRegister<float>;
		}}
		
		/// <summary> <see cref = "TamReadonlyRegister{T}" /> of type <c>float</c> [s]: Cycle time of position controller</summary>
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[Description("Cycle time of position controller [s]")]
		public TamReadonlyRegister<float> CycleTimeFast2 { get {
			TryGetNode("CycleTimeFast2", out IRegisterComponent node);
			return node as TamReadonlyRegister<float>;
		}}
		
		/// <summary> <see cref = "TamReadonlyRegister{T}" /> of type <c>float</c> [s]: Cycle time of path planner</summary>
		[Browsable(false)]
		[Description("Cycle time of path planner [s]")]
		public TamReadonlyRegister<float> CycleTimeSlow { get {
			TryGetNode("CycleTimeSlow", out IRegisterComponent node);
			return node as TamReadonlyRegister<float>;
		}}
		
		/// <summary> <see cref = "TamRegister{T}" /> of type <c>int</c> [-]: Make the enclosing struct divisable by 8</summary>
		TamRegister<int> Pad { get {
			TryGetNode("Pad", out IRegisterComponent node);
			return node as TamRegister<int>;
		}}
		
		/// <summary> firmware details</summary>
		[Browsable(false)]
		[Description("firmware details")]
		public GeneralSignalsInternalFirmware FirmwareCpu { get {
			TryGetNode("FirmwareCpu", out IRegisterComponent node);
			return node as GeneralSignalsInternalFirmware;
		}}
		
		/// <summary> Monitor cyclic abo values</summary>
		[Browsable(false)]
		[Description("Monitor cyclic abo values")]
		public GeneralInternalSignalsMonitorsFloat MonitorRow2 { get {
			TryGetNode("MonitorRow2", out IRegisterComponent node);
			return node as GeneralInternalSignalsMonitorsFloat;
		}}
		
		/// <summary> Monitor cyclic abo values</summary>
		[Browsable(false)]
		[Description("Monitor cyclic abo values")]
		public GeneralInternalSignalsMonitorsFloat MonitorRow3 { get {
			TryGetNode("MonitorRow3", out IRegisterComponent node);
			return node as GeneralInternalSignalsMonitorsFloat;
		}}
		
		/// <summary> Monitor cyclic abo values</summary>
		[Browsable(false)]
		[Description("Monitor cyclic abo values")]
		public GeneralInternalSignalsMonitorsFloat MonitorRow4 { get {
			TryGetNode("MonitorRow4", out IRegisterComponent node);
			return node as GeneralInternalSignalsMonitorsFloat;
		}}
		
		/// <summary> Monitor cyclic abo values</summary>
		[Browsable(false)]
		[Description("Monitor cyclic abo values")]
		public GeneralInternalSignalsMonitorsFloat MonitorRow5 { get {
			TryGetNode("MonitorRow5", out IRegisterComponent node);
			return node as GeneralInternalSignalsMonitorsFloat;
		}}
		
		/// <summary> Monitor cyclic abo values</summary>
		[Browsable(false)]
		[Description("Monitor cyclic abo values")]
		public GeneralInternalSignalsMonitorsInt MonitorRow6 { get {
			TryGetNode("MonitorRow6", out IRegisterComponent node);
			return node as GeneralInternalSignalsMonitorsInt;
		}}
		
		/// <summary> Monitor cyclic abo values</summary>
		[Browsable(false)]
		[Description("Monitor cyclic abo values")]
		public GeneralInternalSignalsMonitorsInt MonitorErrors { get {
			TryGetNode("MonitorErrors", out IRegisterComponent node);
			return node as GeneralInternalSignalsMonitorsInt;
		}}
		
		/// <summary> General purpose test signals to scope at 100kHz</summary>
		[Browsable(false)]
		[Description("General purpose test signals to scope at 100kHz")]
		public GeneralPurposeSignals GeneralSignalsFast { get {
			TryGetNode("GeneralSignalsFast", out IRegisterComponent node);
			return node as GeneralPurposeSignals;
		}}
		
		/// <summary> General purpose test signals to scope at 10kHz</summary>
		[Browsable(false)]
		[Description("General purpose test signals to scope at 10kHz")]
		public GeneralPurposeSignals GeneralSignalsSlow { get {
			TryGetNode("GeneralSignalsSlow", out IRegisterComponent node);
			return node as GeneralPurposeSignals;
		}}
		
		public override uint ShadowOffset => ((IRegisterComponent)shadow).Offset;

		public override bool IsCommittable => this != shadow;
	}
}
