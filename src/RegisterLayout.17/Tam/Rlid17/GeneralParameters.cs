using System;
using System.CodeDom.Compiler;
using System.ComponentModel;

using Melbenex.Tam.Registers;

namespace Melbenex.Tam.Rlid17 {
	/// <summary>Defines a set of general parameters.</summary>
	[GeneratedCode("RegistersToCsharp.xsl", "24974")]
	public sealed class GeneralParameters : RegisterComposite {

		private GeneralParameters shadow;

		private GeneralParameters(RegisterComposite parent, GeneralParameters shadow, uint offset, RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags) : base(parent, offset, access, browsableState, name, unit, description, tags) {
			var needsShadow = shadow != null;
			this.shadow = needsShadow ? shadow : this;
			var powerBridgeVoltageUpperLimit = base.AddTamRegister<System.Single>(needsShadow ? shadow.PowerBridgeVoltageUpperLimit : null, needsShadow, (access & (RegisterAccess.Read | RegisterAccess.Write | RegisterAccess.Persistent)), EditorBrowsableState.Always, "PowerBridgeVoltageUpperLimit", "V", "Upper limit for the power bridge voltage (BridgeVdd-BridgeVss)", new RegisterTagAttribute("GeneralParameters.powerBridgeVoltageUpperLimit"));
			var powerBridgeVoltageLowerLimit = base.AddTamRegister<System.Single>(needsShadow ? shadow.PowerBridgeVoltageLowerLimit : null, needsShadow, (access & (RegisterAccess.Read | RegisterAccess.Write | RegisterAccess.Persistent)), EditorBrowsableState.Always, "PowerBridgeVoltageLowerLimit", "V", "Lower limit for the power bridge voltage (BridgeVdd-BridgeVss)", new RegisterTagAttribute("GeneralParameters.powerBridgeVoltageLowerLimit"));
			var startupAsynchronousTama = base.AddTamReadonlyRegister<System.Boolean>(needsShadow ? shadow.StartupAsynchronousTama : null, needsShadow, (access & RegisterAccess.Read), EditorBrowsableState.Advanced, "StartupAsynchronousTama", "-", "Start the Asynchronous Tama during startup when persistent");
			var startupIsochronousTama = base.AddTamReadonlyRegister<System.Boolean>(needsShadow ? shadow.StartupIsochronousTama : null, needsShadow, (access & RegisterAccess.Read), EditorBrowsableState.Advanced, "StartupIsochronousTama", "-", "Start the Isochronous Tama during startup when persistent");
			var startupNoLink = base.AddTamReadonlyRegister<System.Boolean>(needsShadow ? shadow.StartupNoLink : null, needsShadow, (access & RegisterAccess.Read), EditorBrowsableState.Advanced, "StartupNoLink", "-", "Do not enforce Tria-Link or USB connection during startup");
			var startupManualAddress = base.AddTamReadonlyRegister<System.Boolean>(needsShadow ? shadow.StartupManualAddress : null, needsShadow, (access & RegisterAccess.Read), EditorBrowsableState.Advanced, "StartupManualAddress", "-", "Give the drive a dedicated address during startup");
			var startupAddress = base.AddTamReadonlyRegister<System.UInt32>(needsShadow ? shadow.StartupAddress : null, needsShadow, (access & RegisterAccess.Read), EditorBrowsableState.Advanced, "StartupAddress", "-", "Dedicated drive address assigned during startup");
			var startupGroupAddresses = base.AddTamReadonlyArray<System.Int32>(needsShadow ? shadow.StartupGroupAddresses : null, needsShadow, 3, (access & RegisterAccess.Read), EditorBrowsableState.Advanced, "StartupGroupAddresses", "-", "The group addresses. Should be 255 for standard operation mode");
			var driveName = base.AddTamReadonlyArray<System.Int32>(needsShadow ? shadow.DriveName : null, needsShadow, 4, (access & RegisterAccess.Read), EditorBrowsableState.Always, "DriveName", "-", "The name of this drive node");
			if (driveName != null) {
				driveName.Converter = new StringRegisterValueConverter(driveName);
				((TamRegisterArrayBase<System.Int32>)driveName).ElementConverterFactory = (element) => new HexRegisterValueConverter(element);
			}
			var localbus = LocalbusAccessArray.CreateLocalbusAccessArray(this, needsShadow ? shadow.Localbus : null, needsShadow, this.ComponentOffset, 8, (access & (RegisterAccess.Read | RegisterAccess.Write | RegisterAccess.Persistent)), EditorBrowsableState.Always, "Localbus", "-", "Specify persistent localbus settings here, followed by commit");
			this.AddComponent(localbus);
			var options = base.AddTamRegister<System.Int32>(needsShadow ? shadow.Options : null, needsShadow, (access & (RegisterAccess.Read | RegisterAccess.Write | RegisterAccess.Persistent)), EditorBrowsableState.Always, "Options", "-", "Option bits");
			if (options != null) {
				options.Converter = new HexRegisterValueConverter(options);
			}
			var powerBridgeVoltageHardwareLimit = base.AddTamReadonlyRegister<System.Single>(needsShadow ? shadow.PowerBridgeVoltageHardwareLimit : null, needsShadow, (access & RegisterAccess.Read), EditorBrowsableState.Always, "PowerBridgeVoltageHardwareLimit", "V", "Hardware limit for the power bridge voltage (BridgeVdd-BridgeVss)");
			var cycleTimeCurrentController = base.AddTamReadonlyRegister<System.Single>(needsShadow ? shadow.CycleTimeCurrentController : null, needsShadow, (access & RegisterAccess.Read), EditorBrowsableState.Always, "CycleTimeCurrentController", "s", "Cycle time of current controller", new RegisterTagAttribute("GeneralParameters.CycleTime", "CurrentController"));
			var cycleTimePositionController = base.AddTamReadonlyRegister<System.Single>(needsShadow ? shadow.CycleTimePositionController : null, needsShadow, (access & RegisterAccess.Read), EditorBrowsableState.Always, "CycleTimePositionController", "s", "Cycle time of position controller", new RegisterTagAttribute("GeneralParameters.CycleTime", "PositionController"));
			var cycleTimePathPlanner = base.AddTamReadonlyRegister<System.Single>(needsShadow ? shadow.CycleTimePathPlanner : null, needsShadow, (access & RegisterAccess.Read), EditorBrowsableState.Always, "CycleTimePathPlanner", "s", "Cycle time of path planner", new RegisterTagAttribute("GeneralParameters.CycleTime", "PathPlanner"));
			var currentMeasurementResolution = base.AddTamReadonlyRegister<System.Single>(needsShadow ? shadow.CurrentMeasurementResolution : null, needsShadow, (access & RegisterAccess.Read), EditorBrowsableState.Always, "CurrentMeasurementResolution", "A/inc", "Resolution of current measurement");
			var pwmTimeResolution = base.AddTamReadonlyRegister<System.Int32>(needsShadow ? shadow.PwmTimeResolution : null, needsShadow, (access & RegisterAccess.Read), EditorBrowsableState.Always, "PwmTimeResolution", "inc/pwmPeriod", "Time resolution for PWM switch time", new RegisterTagAttribute("GeneralParameters.PwmTimeResolution"));
			var pad = base.AddTamRegister<System.Int32>(needsShadow ? shadow.Pad : null, needsShadow, (access & RegisterAccess.None), EditorBrowsableState.Always, "Pad", "-", "Make the enclosing struct divisable by 8");
		}

		internal static GeneralParameters CreateGeneralParameters(RegisterComposite parent, GeneralParameters shadow, bool needsShadow, uint offset, RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags) {
			if (shadow == null & needsShadow) { // the ampersand is here on purpose
				shadow = new GeneralParameters((RegisterComposite)parent, null, offset, (access & RegisterAccess.Read), browsableState, name, unit, "<Shadow>", tags);
				offset += shadow.SingleSize;
			}
			return new GeneralParameters((RegisterComposite)parent, shadow, offset, access, browsableState, name, unit, description, tags);
		}

		/// <summary>Upper limit for the power bridge voltage (BridgeVdd-BridgeVss) [V]</summary>
		[Browsable(false)]
		[Description( "Upper limit for the power bridge voltage (BridgeVdd-BridgeVss) [V]" )]
		public TamRegister<System.Single> PowerBridgeVoltageUpperLimit {
			get => base[0] as TamRegister<System.Single>;
		}

		/// <summary>Lower limit for the power bridge voltage (BridgeVdd-BridgeVss) [V]</summary>
		[Browsable(false)]
		[Description( "Lower limit for the power bridge voltage (BridgeVdd-BridgeVss) [V]" )]
		public TamRegister<System.Single> PowerBridgeVoltageLowerLimit {
			get => base[1] as TamRegister<System.Single>;
		}

		/// <summary>Start the Asynchronous Tama during startup when persistent</summary>
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[Description( "Start the Asynchronous Tama during startup when persistent" )]
		public TamReadonlyRegister<System.Boolean> StartupAsynchronousTama {
			get => base[2] as TamReadonlyRegister<System.Boolean>;
		}

		/// <summary>Start the Isochronous Tama during startup when persistent</summary>
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[Description( "Start the Isochronous Tama during startup when persistent" )]
		public TamReadonlyRegister<System.Boolean> StartupIsochronousTama {
			get => base[3] as TamReadonlyRegister<System.Boolean>;
		}

		/// <summary>Do not enforce Tria-Link or USB connection during startup</summary>
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[Description( "Do not enforce Tria-Link or USB connection during startup" )]
		public TamReadonlyRegister<System.Boolean> StartupNoLink {
			get => base[4] as TamReadonlyRegister<System.Boolean>;
		}

		/// <summary>Give the drive a dedicated address during startup</summary>
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[Description( "Give the drive a dedicated address during startup" )]
		public TamReadonlyRegister<System.Boolean> StartupManualAddress {
			get => base[5] as TamReadonlyRegister<System.Boolean>;
		}

		/// <summary>Dedicated drive address assigned during startup</summary>
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[Description( "Dedicated drive address assigned during startup" )]
		public TamReadonlyRegister<System.UInt32> StartupAddress {
			get => base[6] as TamReadonlyRegister<System.UInt32>;
		}

		/// <summary>The group addresses. Should be 255 for standard operation mode</summary>
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[Description( "The group addresses. Should be 255 for standard operation mode" )]
		public TamReadonlyArray<System.Int32> StartupGroupAddresses {
			get => base[7] as TamReadonlyArray<System.Int32>;
		}

		/// <summary>The name of this drive node</summary>
		[Browsable(false)]
		[Description( "The name of this drive node" )]
		public TamReadonlyArray<System.Int32> DriveName {
			get => base[8] as TamReadonlyArray<System.Int32>;
		}

		/// <summary>Specify persistent localbus settings here, followed by commit</summary>
		[Browsable(false)]
		[Description( "Specify persistent localbus settings here, followed by commit" )]
		public LocalbusAccessArray Localbus {
			get => base[9] as LocalbusAccessArray;
		}

		/// <summary>Option bits</summary>
		[Browsable(false)]
		[Description( "Option bits" )]
		public TamRegister<System.Int32> Options {
			get => base[10] as TamRegister<System.Int32>;
		}

		/// <summary>Hardware limit for the power bridge voltage (BridgeVdd-BridgeVss) [V]</summary>
		[Browsable(false)]
		[Description( "Hardware limit for the power bridge voltage (BridgeVdd-BridgeVss) [V]" )]
		public TamReadonlyRegister<System.Single> PowerBridgeVoltageHardwareLimit {
			get => base[11] as TamReadonlyRegister<System.Single>;
		}

		/// <summary>Cycle time of current controller [s]</summary>
		[Browsable(false)]
		[Description( "Cycle time of current controller [s]" )]
		public TamReadonlyRegister<System.Single> CycleTimeCurrentController {
			get => base[12] as TamReadonlyRegister<System.Single>;
		}

		/// <summary>Cycle time of position controller [s]</summary>
		[Browsable(false)]
		[Description( "Cycle time of position controller [s]" )]
		public TamReadonlyRegister<System.Single> CycleTimePositionController {
			get => base[13] as TamReadonlyRegister<System.Single>;
		}

		/// <summary>Cycle time of path planner [s]</summary>
		[Browsable(false)]
		[Description( "Cycle time of path planner [s]" )]
		public TamReadonlyRegister<System.Single> CycleTimePathPlanner {
			get => base[14] as TamReadonlyRegister<System.Single>;
		}

		/// <summary>Resolution of current measurement [A/inc]</summary>
		[Browsable(false)]
		[Description( "Resolution of current measurement [A/inc]" )]
		public TamReadonlyRegister<System.Single> CurrentMeasurementResolution {
			get => base[15] as TamReadonlyRegister<System.Single>;
		}

		/// <summary>Time resolution for PWM switch time [inc/pwmPeriod]</summary>
		[Browsable(false)]
		[Description( "Time resolution for PWM switch time [inc/pwmPeriod]" )]
		public TamReadonlyRegister<System.Int32> PwmTimeResolution {
			get => base[16] as TamReadonlyRegister<System.Int32>;
		}

		/// <summary>Make the enclosing struct divisable by 8</summary>
		private TamRegister<System.Int32> Pad {
			get => base[17] as TamRegister<System.Int32>;
		}

		/// <summary>File offset of the shadow register in case this is the actual, otherwise absolute address of the shadow register.</summary>
		public override uint ShadowOffset => ((IRegisterComponent)shadow).Offset;

		/// <summary>If this component needs commit to transfer the shadow value.</summary>
		public override bool IsCommittable => this != shadow;
	}
}
