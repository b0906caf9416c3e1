namespace Melbenex.Tam.Rlid16 {
	using System;
	using System.CodeDom.Compiler;
	using System.ComponentModel;
	using System.Diagnostics.CodeAnalysis;
	using Melbenex.Tam;
	using Melbenex.Tam.Registers;
	using Melbenex.TriaLink;

[GeneratedCode("RegistersToCsharp.xsl", "24974")]
public sealed class GeneralParameters : RegisterComposite {



		GeneralParameters shadow;

		private GeneralParameters(RegisterComposite parent, GeneralParameters shadow, uint offset, RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags)
			: base(parent, offset, access, browsableState, name, unit, description, tags) {
			var hasShadow = shadow != null;
			this.shadow = hasShadow ? shadow : this;
			AddTamReadonlyRegister<float>(hasShadow ? shadow.CycleTimeCurrentController : null, hasShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "CycleTimeCurrentController", "s", "Cycle time of current controller", new RegisterTagAttribute("GeneralParameters.CycleTime", "CurrentController"));
			AddTamReadonlyRegister<float>(hasShadow ? shadow.CycleTimePositionController : null, hasShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "CycleTimePositionController", "s", "Cycle time of position controller", new RegisterTagAttribute("GeneralParameters.CycleTime", "PositionController"));
			AddTamReadonlyRegister<float>(hasShadow ? shadow.CycleTimePathPlanner : null, hasShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "CycleTimePathPlanner", "s", "Cycle time of path planner", new RegisterTagAttribute("GeneralParameters.CycleTime", "PathPlanner"));
			AddTamReadonlyRegister<FirmwareFeatureType>(hasShadow ? shadow.FirmwareFeature : null, hasShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "FirmwareFeature", "-", "Selection for special firmware features");
			AddTamReadonlyRegister<MotorBaseConfiguration>(hasShadow ? shadow.MotorBaseConfiguration : null, hasShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "MotorBaseConfiguration", "-", "Type of connected motors configuration", new RegisterTagAttribute("GeneralParameters.MotorBaseConfiguration", null));
			AddTamReadonlyRegister<float>(hasShadow ? shadow.VoltageMeasurementResolution : null, hasShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "VoltageMeasurementResolution", "V/inc", "Resolution of voltage measurement");
			AddTamRegister<OutputSignalSource>(hasShadow ? shadow.PulseTrain1SignalSource : null, hasShadow, access & RegisterAccess.ReadWrite, EditorBrowsableState.Always, "PulseTrain1SignalSource", "-", "Pulsetrain 1 output signal source selection");
			AddTamRegister<OutputSignalSource>(hasShadow ? shadow.PulseTrain2SignalSource : null, hasShadow, access & RegisterAccess.ReadWrite, EditorBrowsableState.Always, "PulseTrain2SignalSource", "-", "Pulsetrain 2 output signal source selection");
			AddTamRegister<OutputSignalSource>(hasShadow ? shadow.AnalogOutput1SignalSource : null, hasShadow, access & RegisterAccess.ReadWrite, EditorBrowsableState.Always, "AnalogOutput1SignalSource", "-", "Analog output 1 signal source selection");
			AddTamRegister<OutputSignalSource>(hasShadow ? shadow.AnalogOutput2SignalSource : null, hasShadow, access & RegisterAccess.ReadWrite, EditorBrowsableState.Always, "AnalogOutput2SignalSource", "-", "Analog output 2 signal source selection");
			AddTamRegister<OutputSignalSource>(hasShadow ? shadow.AnalogOutput3SignalSource : null, hasShadow, access & RegisterAccess.ReadWrite, EditorBrowsableState.Always, "AnalogOutput3SignalSource", "-", "Analog output 3 signal source selection");
			AddTamRegister<OutputSignalSource>(hasShadow ? shadow.AnalogOutput4SignalSource : null, hasShadow, access & RegisterAccess.ReadWrite, EditorBrowsableState.Always, "AnalogOutput4SignalSource", "-", "Analog output 4 signal source selection");

		}

		internal static GeneralParameters CreateGeneralParameters(RegisterComposite parent, GeneralParameters shadow, bool needsShadow, uint offset, RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags) {
			if (shadow == null && needsShadow) {
				shadow = new GeneralParameters(parent, null, offset, access & RegisterAccess.Read, browsableState, name, unit, "<Shadow>", tags);
				offset += shadow.SingleSize;
			}
			return new GeneralParameters(parent, shadow, offset, access, browsableState, name, unit, description, tags);
		}

		[Browsable(false)]
		[Description("Cycle time of current controller [s]")]
		public TamReadonlyRegister<float> CycleTimeCurrentController { get { return this[0] as TamReadonlyRegister<float>; } }

		[Browsable(false)]
		[Description("Cycle time of position controller [s]")]
		public TamReadonlyRegister<float> CycleTimePositionController { get { return this[1] as TamReadonlyRegister<float>; } }

		[Browsable(false)]
		[Description("Cycle time of path planner [s]")]
		public TamReadonlyRegister<float> CycleTimePathPlanner { get { return this[2] as TamReadonlyRegister<float>; } }

		[Browsable(false)]
		[Description("Selection for special firmware features [-]")]
		public TamReadonlyRegister<FirmwareFeatureType> FirmwareFeature { get { return this[3] as TamReadonlyRegister<FirmwareFeatureType>; } }

		[Browsable(false)]
		[Description("Type of connected motors configuration")]
		public TamReadonlyRegister<MotorBaseConfiguration> MotorBaseConfiguration { get { return this[4] as TamReadonlyRegister<MotorBaseConfiguration>; } }
		
		[Browsable(false)]
		[Description("Resolution of voltage measurement [V/inc]")]
		public TamReadonlyRegister<float> VoltageMeasurementResolution { get { return this[5] as TamReadonlyRegister<float>; } }
		
		[Browsable(false)]
		[Description("Pulsetrain 1 output signal source selection")]
		public TamRegister<OutputSignalSource> PulseTrain1SignalSource { get { return this[6] as TamRegister<OutputSignalSource>; } }
		
		[Browsable(false)]
		[Description("Pulsetrain 2 output signal source selection")]
		public TamRegister<OutputSignalSource> PulseTrain2SignalSource { get { return this[7] as TamRegister<OutputSignalSource>; } }
		
		[Browsable(false)]
		[Description("Analog output 1 signal source selection")]
		public TamRegister<OutputSignalSource> AnalogOutput1SignalSource { get { return this[8] as TamRegister<OutputSignalSource>; } }
		
		[Browsable(false)]
		[Description("Analog output 2 signal source selection")]
		public TamRegister<OutputSignalSource> AnalogOutput2SignalSource { get { return this[9] as TamRegister<OutputSignalSource>; } }
		
		[Browsable(false)]
		[Description("Analog output 3 signal source selection")]
		public TamRegister<OutputSignalSource> AnalogOutput3SignalSource { get { return this[10] as TamRegister<OutputSignalSource>; } }
		
		[Browsable(false)]
		[Description("Analog output 4 signal source selection")]
		public TamRegister<OutputSignalSource> AnalogOutput4SignalSource { get { return this[11] as TamRegister<OutputSignalSource>; } }
	
		public override uint ShadowOffset { get { return shadow.Offset; } }

		public override bool IsCommittable { get { return this != shadow; } }
	}
}
