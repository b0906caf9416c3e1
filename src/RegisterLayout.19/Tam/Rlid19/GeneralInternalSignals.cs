namespace Melbenex.Tam.Rlid19 {
	using System;
	using System.CodeDom.Compiler;
	using System.ComponentModel;
	using Melbenex.Tam.Registers;

	// Table of registers.
	[GeneratedCode("RegistersToCsharp.xsl", "37655")]
	public sealed class GeneralInternalSignals
		: RegisterComposite {

		GeneralInternalSignals shadow;

		GeneralInternalSignals(RegisterComposite parent, GeneralInternalSignals shadow, uint offset, RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags)
			: base (parent, offset, access, browsableState, name, unit, description, tags) {
			var ns = shadow != null;
			this.shadow = ns ? shadow : this;
			var r0 = AddTamReadonlyRegister<Single>(ns ? shadow.CpuTemperature : null, ns, access & RegisterAccess.Read, EditorBrowsableState.Always, "CpuTemperature", "°C", "Temperature of the main CPU");
			var r1 = AddTamReadonlyRegister<Int32>(ns ? shadow.MergedStates : null, ns, access & RegisterAccess.Read, EditorBrowsableState.Always, "MergedStates", "struct", "The merged drive and axes states and the transition bit set", new RegisterTagAttribute("GeneralSignals.States"), new RegisterTagAttribute("GeneralSignals.StateTransition"));
			if (r1 != null)
			 r1.Converter = new HexRegisterValueConverter(r1);
			var r2 = AddTamReadonlyRegister<Int32>(ns ? shadow.MergedErrors : null, ns, access & RegisterAccess.Read, EditorBrowsableState.Always, "MergedErrors", "struct", "The merged drive and axes error identification", new RegisterTagAttribute("GeneralSignals.Errors"));
			if (r2 != null)
			 r2.Converter = new HexRegisterValueConverter(r2);
			var r3 = AddTamReadonlyRegister<Int32>(ns ? shadow.TamRequest : null, ns, access & RegisterAccess.Read, EditorBrowsableState.Always, "TamRequest", "struct", "Identifies the last executed drive control request", new RegisterTagAttribute("GeneralSignals.DeviceRequest"));
			if (r3 != null)
			 r3.Converter = new HexRegisterValueConverter(r3);
			var r4 = AddTamReadonlyRegister<Int32>(ns ? shadow.BootFlags : null, ns, access & RegisterAccess.Read, EditorBrowsableState.Always, "BootFlags", "-", "Boot flag bits");
			if (r4 != null)
			 r4.Converter = new HexRegisterValueConverter(r4);
			var r5 = AddTamRegister<Int32>(ns ? shadow.Pad : null, ns, access & RegisterAccess.None, EditorBrowsableState.Always, "Pad", "-", "This event was postponed to after axis stopping");
			var r7 = AddTamReadonlyRegister<LedColor>(ns ? shadow.LedSystem : null, ns, access & RegisterAccess.Read, EditorBrowsableState.Always, "LedSystem", "-", "Control for LED Power, Green=1, Red=2 ");
			var r8 = AddTamReadonlyRegister<Boolean>(ns ? shadow.Persistent : null, ns, access & RegisterAccess.Read, EditorBrowsableState.Always, "Persistent", "1", "Non-volatile memory contains parameters. True also when loading showed an error");
			var r9 = AddTamReadonlyRegister<Int64>(ns ? shadow.FeatureFlags : null, ns, access & RegisterAccess.Read, EditorBrowsableState.Always, "FeatureFlags", "1", "Activated software features");
			if (r9 != null)
			 r9.Converter = new HexRegisterValueConverter<Int64>(r9);
			var r10 = AddTamReadonlyRegister<Int32>(ns ? shadow.FpgaFlags : null, ns, access & RegisterAccess.Read, EditorBrowsableState.Always, "FpgaFlags", "-", "Flags from the FPGA");
			if (r10 != null)
			 r10.Converter = new HexRegisterValueConverter(r10);
			var r11 = AddTamReadonlyRegister<Int32>(ns ? shadow.MonitorFlags : null, ns, access & RegisterAccess.Read, EditorBrowsableState.Always, "MonitorFlags", "-", "Flags from the monitors");
			if (r11 != null)
			 r11.Converter = new HexRegisterValueConverter(r11);
			var r12 = AddTamReadonlyRegister<Int32>(ns ? shadow.ConfigurationFlags : null, ns, access & RegisterAccess.Read, EditorBrowsableState.Always, "ConfigurationFlags", "-", "Option module configuration flags");
			if (r12 != null)
			 r12.Converter = new HexRegisterValueConverter(r12);
			var r13 = AddTamReadonlyRegister<Boolean>(ns ? shadow.UsbReady : null, ns, access & RegisterAccess.Read, EditorBrowsableState.Always, "UsbReady", "1", "The USB is connected and ready");
			var r14 = AddTamReadonlyRegister<Boolean>(ns ? shadow.LinkNotReady : null, ns, access & RegisterAccess.Read, EditorBrowsableState.Always, "LinkNotReady", "1", "There is no link and not standalone");
			var r15 = AddTamReadonlyRegister<Int32>(ns ? shadow.LinkAddress : null, ns, access & RegisterAccess.Read, EditorBrowsableState.Always, "LinkAddress", "1", "The Tria-Link station address");
			var r16 = AddTamReadonlyRegister<Single>(ns ? shadow.Progress : null, ns, access & RegisterAccess.Read, EditorBrowsableState.Always, "Progress", "%", "progress of the firmware update");
			var r17 = AddTamRegister<Single>(ns ? shadow.Pad2 : null, ns, access & RegisterAccess.None, EditorBrowsableState.Always, "Pad2", "%", "progress of the firmware update");
			var r18 = AddTamReadonlyRegister<Single>(ns ? shadow.CycleTimeCurrentController : null, ns, access & RegisterAccess.Read, EditorBrowsableState.Always, "CycleTimeCurrentController", "s", "Cycle time of current controller", new RegisterTagAttribute("GeneralParameters.CycleTime", "CurrentController"));
			var r19 = AddTamReadonlyRegister<Single>(ns ? shadow.CycleTimePositionController : null, ns, access & RegisterAccess.Read, EditorBrowsableState.Always, "CycleTimePositionController", "s", "Cycle time of position controller", new RegisterTagAttribute("GeneralParameters.CycleTime", "PositionController"));
			var r20 = AddTamReadonlyRegister<Single>(ns ? shadow.CycleTimePathPlanner : null, ns, access & RegisterAccess.Read, EditorBrowsableState.Always, "CycleTimePathPlanner", "s", "Cycle time of path planner", new RegisterTagAttribute("GeneralParameters.CycleTime", "PathPlanner"));
			var r21 = AddTamReadonlyRegister<Int32>(ns ? shadow.PwmTimeResolution : null, ns, access & RegisterAccess.Read, EditorBrowsableState.Always, "PwmTimeResolution", "inc/pwmPeriod", "Time resolution for PWM switch time", new RegisterTagAttribute("GeneralParameters.PwmTimeResolution"));
			var r22 = AddTamReadonlyArray<Int32>(ns ? shadow.ParameterChecksum : null, ns, 4, access & RegisterAccess.Read, EditorBrowsableState.Always, "ParameterChecksum", "1", "The checksum over all persistent parameters. Calculated during startup");
			FileStates c0 = FileStates.CreateFileStates(this, ns ? shadow.FileStates : null, ns, ComponentOffset, access & RegisterAccess.Read, EditorBrowsableState.Always, "FileStates", "-", "filesystem signals");
			AddComponent(c0);
			FilesystemSignals c1 = FilesystemSignals.CreateFilesystemSignals(this, ns ? shadow.Filesystem : null, ns, ComponentOffset, access & RegisterAccess.Read, EditorBrowsableState.Always, "Filesystem", "-", "filesystem signals");
			AddComponent(c1);
			InternalIdentifications c2 = InternalIdentifications.CreateInternalIdentifications(this, ns ? shadow.Identifications : null, ns, ComponentOffset, access & RegisterAccess.Read, EditorBrowsableState.Always, "Identifications", "-", "Identifications");
			AddComponent(c2);
			GeneralSignalsInternalFirmware c3 = GeneralSignalsInternalFirmware.CreateGeneralSignalsInternalFirmware(this, ns ? shadow.FirmwareCpu : null, ns, ComponentOffset, access & RegisterAccess.Read, EditorBrowsableState.Always, "FirmwareCpu", "-", "Firmware details");
			AddComponent(c3);
			MonitorSignals c4 = MonitorSignals.CreateMonitorSignals(this, ns ? shadow.Monitors : null, ns, ComponentOffset, access & RegisterAccess.Read, EditorBrowsableState.Always, "Monitors", "-", "Monitor signals");
			AddComponent(c4);
			GeneralInternalSignalsMonitorsFloat c5 = GeneralInternalSignalsMonitorsFloat.CreateGeneralInternalSignalsMonitorsFloat(this, ns ? shadow.MonitorPublish0 : null, ns, ComponentOffset, access & RegisterAccess.Read, EditorBrowsableState.Always, "MonitorPublish0", "-", "Monitor cyclic subscription values");
			AddComponent(c5);
			GeneralInternalSignalsMonitorsFloat c6 = GeneralInternalSignalsMonitorsFloat.CreateGeneralInternalSignalsMonitorsFloat(this, ns ? shadow.MonitorPublish1 : null, ns, ComponentOffset, access & RegisterAccess.Read, EditorBrowsableState.Always, "MonitorPublish1", "-", "Monitor cyclic subscription values");
			AddComponent(c6);
			GeneralInternalSignalsMonitorsFloat c7 = GeneralInternalSignalsMonitorsFloat.CreateGeneralInternalSignalsMonitorsFloat(this, ns ? shadow.MonitorPublish2 : null, ns, ComponentOffset, access & RegisterAccess.Read, EditorBrowsableState.Always, "MonitorPublish2", "-", "Monitor cyclic subscription values");
			AddComponent(c7);
			GeneralInternalSignalsMonitorsMix1 c8 = GeneralInternalSignalsMonitorsMix1.CreateGeneralInternalSignalsMonitorsMix1(this, ns ? shadow.MonitorPublish3 : null, ns, ComponentOffset, access & RegisterAccess.Read, EditorBrowsableState.Always, "MonitorPublish3", "-", "Monitor cyclic subscription values");
			AddComponent(c8);
			GeneralInternalSignalsMonitorsMix3 c9 = GeneralInternalSignalsMonitorsMix3.CreateGeneralInternalSignalsMonitorsMix3(this, ns ? shadow.MonitorPublish4 : null, ns, ComponentOffset, access & RegisterAccess.Read, EditorBrowsableState.Always, "MonitorPublish4", "-", "Monitor cyclic subscription values");
			AddComponent(c9);
			GeneralInternalSignalsMonitorsInt c10 = GeneralInternalSignalsMonitorsInt.CreateGeneralInternalSignalsMonitorsInt(this, ns ? shadow.MonitorErrors : null, ns, ComponentOffset, access & RegisterAccess.Read, EditorBrowsableState.Always, "MonitorErrors", "-", "Monitor cyclic published error register");
			AddComponent(c10);
			GeneralPurposeSignals c11 = GeneralPurposeSignals.CreateGeneralPurposeSignals(this, ns ? shadow.GeneralSignalsFast : null, ns, ComponentOffset, access & RegisterAccess.Read, EditorBrowsableState.Always, "GeneralSignalsFast", "-", "General purpose test signals to scope at 100kHz");
			AddComponent(c11);
			GeneralPurposeSignals c12 = GeneralPurposeSignals.CreateGeneralPurposeSignals(this, ns ? shadow.GeneralSignalsSlow : null, ns, ComponentOffset, access & RegisterAccess.Read, EditorBrowsableState.Always, "GeneralSignalsSlow", "-", "General purpose test signals to scope at 10kHz");
			AddComponent(c12);
			GeneralInternalStates c13 = GeneralInternalStates.CreateGeneralInternalStates(this, ns ? shadow.States : null, ns, ComponentOffset, access & RegisterAccess.Read, EditorBrowsableState.Always, "States", "-", "General states");
			AddComponent(c13);
			GeneralActiveMessages c14 = GeneralActiveMessages.CreateGeneralActiveMessages(this, ns ? shadow.ActiveMessages : null, ns, ComponentOffset, access & RegisterAccess.Read, EditorBrowsableState.Always, "ActiveMessages", "-", "Active messages");
			AddComponent(c14);
			Subscriptions c15 = Subscriptions.CreateSubscriptions(this, ns ? shadow.Subscriptions : null, ns, ComponentOffset, access & RegisterAccess.Read, EditorBrowsableState.Always, "Subscriptions", "-", "Subscription configuration");
			AddComponent(c15);
		}

		internal static GeneralInternalSignals CreateGeneralInternalSignals(RegisterComposite parent, GeneralInternalSignals shadow, Boolean needsShadow, UInt32 offset, RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags) {
			if (shadow == null && needsShadow) {
				shadow = new GeneralInternalSignals(parent, null, offset, access & RegisterAccess.Read, browsableState, name, unit, "<Shadow>", tags);
				offset += shadow.SingleSize;
			}
			return new GeneralInternalSignals(parent, shadow, offset, access, browsableState, name, unit, description, tags);
		}

		[Browsable(false)]
		[Description("Temperature of the main CPU [°C]")]
		public TamReadonlyRegister<Single> CpuTemperature {
			get {
				IRegisterComponent r;
				TryGetNode("CpuTemperature", out r);
				return r as TamReadonlyRegister<Single>;
			}
		}

		[Browsable(false)]
		[Description("The merged drive and axes states and the transition bit set [struct]")]
		public TamReadonlyRegister<Int32> MergedStates {
			get {
				IRegisterComponent r;
				TryGetNode("MergedStates", out r);
				return r as TamReadonlyRegister<Int32>;
			}
		}

		[Browsable(false)]
		[Description("The merged drive and axes error identification [struct]")]
		public TamReadonlyRegister<Int32> MergedErrors {
			get {
				IRegisterComponent r;
				TryGetNode("MergedErrors", out r);
				return r as TamReadonlyRegister<Int32>;
			}
		}

		[Browsable(false)]
		[Description("Identifies the last executed drive control request [struct]")]
		public TamReadonlyRegister<Int32> TamRequest {
			get {
				IRegisterComponent r;
				TryGetNode("TamRequest", out r);
				return r as TamReadonlyRegister<Int32>;
			}
		}

		[Browsable(false)]
		[Description("Boot flag bits")]
		public TamReadonlyRegister<Int32> BootFlags {
			get {
				IRegisterComponent r;
				TryGetNode("BootFlags", out r);
				return r as TamReadonlyRegister<Int32>;
			}
		}

		TamRegister<Int32> Pad {
			get {
				IRegisterComponent r;
				TryGetNode("Pad", out r);
				return r as TamRegister<Int32>;
			}
		}

		[Browsable(false)]
		[Description("Control for LED Power, Green=1, Red=2 ")]
		public TamReadonlyRegister<LedColor> LedSystem {
			get {
				IRegisterComponent r;
				TryGetNode("LedSystem", out r);
				return r as TamReadonlyRegister<LedColor>;
			}
		}

		[Browsable(false)]
		[Description("Non-volatile memory contains parameters. True also when loading showed an error [1]")]
		public TamReadonlyRegister<Boolean> Persistent {
			get {
				IRegisterComponent r;
				TryGetNode("Persistent", out r);
				return r as TamReadonlyRegister<Boolean>;
			}
		}

		[Browsable(false)]
		[Description("Activated software features [1]")]
		public TamReadonlyRegister<Int64> FeatureFlags {
			get {
				IRegisterComponent r;
				TryGetNode("FeatureFlags", out r);
				return r as TamReadonlyRegister<Int64>;
			}
		}

		[Browsable(false)]
		[Description("Flags from the FPGA")]
		public TamReadonlyRegister<Int32> FpgaFlags {
			get {
				IRegisterComponent r;
				TryGetNode("FpgaFlags", out r);
				return r as TamReadonlyRegister<Int32>;
			}
		}

		[Browsable(false)]
		[Description("Flags from the monitors")]
		public TamReadonlyRegister<Int32> MonitorFlags {
			get {
				IRegisterComponent r;
				TryGetNode("MonitorFlags", out r);
				return r as TamReadonlyRegister<Int32>;
			}
		}

		[Browsable(false)]
		[Description("Option module configuration flags")]
		public TamReadonlyRegister<Int32> ConfigurationFlags {
			get {
				IRegisterComponent r;
				TryGetNode("ConfigurationFlags", out r);
				return r as TamReadonlyRegister<Int32>;
			}
		}

		[Browsable(false)]
		[Description("The USB is connected and ready [1]")]
		public TamReadonlyRegister<Boolean> UsbReady {
			get {
				IRegisterComponent r;
				TryGetNode("UsbReady", out r);
				return r as TamReadonlyRegister<Boolean>;
			}
		}

		[Browsable(false)]
		[Description("There is no link and not standalone [1]")]
		public TamReadonlyRegister<Boolean> LinkNotReady {
			get {
				IRegisterComponent r;
				TryGetNode("LinkNotReady", out r);
				return r as TamReadonlyRegister<Boolean>;
			}
		}

		[Browsable(false)]
		[Description("The Tria-Link station address [1]")]
		public TamReadonlyRegister<Int32> LinkAddress {
			get {
				IRegisterComponent r;
				TryGetNode("LinkAddress", out r);
				return r as TamReadonlyRegister<Int32>;
			}
		}

		[Browsable(false)]
		[Description("progress of the firmware update [%]")]
		public TamReadonlyRegister<Single> Progress {
			get {
				IRegisterComponent r;
				TryGetNode("Progress", out r);
				return r as TamReadonlyRegister<Single>;
			}
		}

		TamRegister<Single> Pad2 {
			get {
				IRegisterComponent r;
				TryGetNode("Pad2", out r);
				return r as TamRegister<Single>;
			}
		}

		[Browsable(false)]
		[Description("Cycle time of current controller [s]")]
		public TamReadonlyRegister<Single> CycleTimeCurrentController {
			get {
				IRegisterComponent r;
				TryGetNode("CycleTimeCurrentController", out r);
				return r as TamReadonlyRegister<Single>;
			}
		}

		[Browsable(false)]
		[Description("Cycle time of position controller [s]")]
		public TamReadonlyRegister<Single> CycleTimePositionController {
			get {
				IRegisterComponent r;
				TryGetNode("CycleTimePositionController", out r);
				return r as TamReadonlyRegister<Single>;
			}
		}

		[Browsable(false)]
		[Description("Cycle time of path planner [s]")]
		public TamReadonlyRegister<Single> CycleTimePathPlanner {
			get {
				IRegisterComponent r;
				TryGetNode("CycleTimePathPlanner", out r);
				return r as TamReadonlyRegister<Single>;
			}
		}

		[Browsable(false)]
		[Description("Time resolution for PWM switch time [inc/pwmPeriod]")]
		public TamReadonlyRegister<Int32> PwmTimeResolution {
			get {
				IRegisterComponent r;
				TryGetNode("PwmTimeResolution", out r);
				return r as TamReadonlyRegister<Int32>;
			}
		}

		[Browsable(false)]
		[Description("The checksum over all persistent parameters. Calculated during startup [1]")]
		public TamReadonlyArray<Int32> ParameterChecksum {
			get {
				IRegisterComponent r;
				TryGetNode("ParameterChecksum", out r);
				return r as TamReadonlyArray<Int32>;
			}
		}

		[Browsable(false)]
		[Description("filesystem signals")]
		public FileStates FileStates {
			get {
				IRegisterComponent r;
				TryGetNode("FileStates", out r);
				return r as FileStates;
			}
		}

		[Browsable(false)]
		[Description("filesystem signals")]
		public FilesystemSignals Filesystem {
			get {
				IRegisterComponent r;
				TryGetNode("Filesystem", out r);
				return r as FilesystemSignals;
			}
		}

		[Browsable(false)]
		[Description("Identifications")]
		public InternalIdentifications Identifications {
			get {
				IRegisterComponent r;
				TryGetNode("Identifications", out r);
				return r as InternalIdentifications;
			}
		}

		[Browsable(false)]
		[Description("Firmware details")]
		public GeneralSignalsInternalFirmware FirmwareCpu {
			get {
				IRegisterComponent r;
				TryGetNode("FirmwareCpu", out r);
				return r as GeneralSignalsInternalFirmware;
			}
		}

		[Browsable(false)]
		[Description("Monitor signals")]
		public MonitorSignals Monitors {
			get {
				IRegisterComponent r;
				TryGetNode("Monitors", out r);
				return r as MonitorSignals;
			}
		}

		[Browsable(false)]
		[Description("Monitor cyclic subscription values")]
		public GeneralInternalSignalsMonitorsFloat MonitorPublish0 {
			get {
				IRegisterComponent r;
				TryGetNode("MonitorPublish0", out r);
				return r as GeneralInternalSignalsMonitorsFloat;
			}
		}

		[Browsable(false)]
		[Description("Monitor cyclic subscription values")]
		public GeneralInternalSignalsMonitorsFloat MonitorPublish1 {
			get {
				IRegisterComponent r;
				TryGetNode("MonitorPublish1", out r);
				return r as GeneralInternalSignalsMonitorsFloat;
			}
		}

		[Browsable(false)]
		[Description("Monitor cyclic subscription values")]
		public GeneralInternalSignalsMonitorsFloat MonitorPublish2 {
			get {
				IRegisterComponent r;
				TryGetNode("MonitorPublish2", out r);
				return r as GeneralInternalSignalsMonitorsFloat;
			}
		}

		[Browsable(false)]
		[Description("Monitor cyclic subscription values")]
		public GeneralInternalSignalsMonitorsMix1 MonitorPublish3 {
			get {
				IRegisterComponent r;
				TryGetNode("MonitorPublish3", out r);
				return r as GeneralInternalSignalsMonitorsMix1;
			}
		}

		[Browsable(false)]
		[Description("Monitor cyclic subscription values")]
		public GeneralInternalSignalsMonitorsMix3 MonitorPublish4 {
			get {
				IRegisterComponent r;
				TryGetNode("MonitorPublish4", out r);
				return r as GeneralInternalSignalsMonitorsMix3;
			}
		}

		[Browsable(false)]
		[Description("Monitor cyclic published error register")]
		public GeneralInternalSignalsMonitorsInt MonitorErrors {
			get {
				IRegisterComponent r;
				TryGetNode("MonitorErrors", out r);
				return r as GeneralInternalSignalsMonitorsInt;
			}
		}

		[Browsable(false)]
		[Description("General purpose test signals to scope at 100kHz")]
		public GeneralPurposeSignals GeneralSignalsFast {
			get {
				IRegisterComponent r;
				TryGetNode("GeneralSignalsFast", out r);
				return r as GeneralPurposeSignals;
			}
		}

		[Browsable(false)]
		[Description("General purpose test signals to scope at 10kHz")]
		public GeneralPurposeSignals GeneralSignalsSlow {
			get {
				IRegisterComponent r;
				TryGetNode("GeneralSignalsSlow", out r);
				return r as GeneralPurposeSignals;
			}
		}

		[Browsable(false)]
		[Description("General states")]
		public GeneralInternalStates States {
			get {
				IRegisterComponent r;
				TryGetNode("States", out r);
				return r as GeneralInternalStates;
			}
		}

		[Browsable(false)]
		[Description("Active messages")]
		public GeneralActiveMessages ActiveMessages {
			get {
				IRegisterComponent r;
				TryGetNode("ActiveMessages", out r);
				return r as GeneralActiveMessages;
			}
		}

		[Browsable(false)]
		[Description("Subscription configuration")]
		public Subscriptions Subscriptions {
			get {
				IRegisterComponent r;
				TryGetNode("Subscriptions", out r);
				return r as Subscriptions;
			}
		}

		public override UInt32 ShadowOffset {
			get {
				IRegisterComponent s = shadow;
				return s.Offset;
			}
		}

		public override Boolean IsCommittable {
			get {
				return this != shadow;
			}
		}
	}
}
