namespace Melbenex.Tam.Rlid17 {
    using System;
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using Melbenex.Tam.Registers;
    using Melbenex.TriaLink;

[GeneratedCode("RegistersToCsharp.xsl", "24974")]
public sealed class GeneralInternalSignalsMonitorsFloat : RegisterComposite {
	private GeneralInternalSignalsMonitorsFloat shadow;
	private GeneralInternalSignalsMonitorsFloat(RegisterComposite parent, GeneralInternalSignalsMonitorsFloat shadow, uint offset, RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags) : base(parent, offset, access, browsableState, name, unit, description, tags) {
		bool isShadowed = shadow != null;
		this.shadow = isShadowed ? shadow : this;
		var @TcMonitor = AddTamReadonlyRegister<float>(isShadowed ? shadow.TcMonitor : null, isShadowed, access & RegisterAccess.Read, EditorBrowsableState.Always, "TcMonitor", "", "internal");
		var @BridgeMonitor = AddTamReadonlyRegister<float>(isShadowed ? shadow.BridgeMonitor : null, isShadowed, access & RegisterAccess.Read, EditorBrowsableState.Always, "BridgeMonitor", "", "internal");
		var @DigIoMonitor = AddTamReadonlyRegister<float>(isShadowed ? shadow.DigIoMonitor : null, isShadowed, access & RegisterAccess.Read, EditorBrowsableState.Always, "DigIoMonitor", "", "internal");
		var @SafetyMonitorA = AddTamReadonlyRegister<float>(isShadowed ? shadow.SafetyMonitorA : null, isShadowed, access & RegisterAccess.Read, EditorBrowsableState.Always, "SafetyMonitorA", "", "internal");
		var @SafetyMonitorB = AddTamReadonlyRegister<float>(isShadowed ? shadow.SafetyMonitorB : null, isShadowed, access & RegisterAccess.Read, EditorBrowsableState.Always, "SafetyMonitorB", "", "internal");
		var @OptionModuleA = AddTamReadonlyRegister<float>(isShadowed ? shadow.OptionModuleA : null, isShadowed, access & RegisterAccess.Read, EditorBrowsableState.Always, "OptionModuleA", "", "internal");
		var @OptionModuleB = AddTamReadonlyRegister<float>(isShadowed ? shadow.OptionModuleB : null, isShadowed, access & RegisterAccess.Read, EditorBrowsableState.Always, "OptionModuleB", "", "internal");
		var @NotUsed = AddTamReadonlyRegister<int>(isShadowed ? shadow.NotUsed : null, isShadowed, access & RegisterAccess.Read, EditorBrowsableState.Always, "NotUsed", "1", "internal");
		if (@NotUsed != null) { @NotUsed.Converter = new HexRegisterValueConverter(@NotUsed); }
	}
	internal static GeneralInternalSignalsMonitorsFloat CreateGeneralInternalSignalsMonitorsFloat(RegisterComposite parent, GeneralInternalSignalsMonitorsFloat shadow, bool needsShadow, uint offset, RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags) {
		if ((shadow == null) && needsShadow) {
			shadow = new GeneralInternalSignalsMonitorsFloat(parent, null, offset, access & RegisterAccess.Read, browsableState, name, unit, "<Shadow>", tags);
			offset += ((RegisterComponent)shadow).SingleSize;
		}
		return new GeneralInternalSignalsMonitorsFloat(parent, shadow, offset, access, browsableState, name, unit, description, tags);
	}

[Browsable(false)]
[Description("internal []")]
public TamReadonlyRegister<float> TcMonitor {
	get { return this[0] as TamReadonlyRegister<float>; }
} // TcMonitor

[Browsable(false)]
[Description("internal []")]
public TamReadonlyRegister<float> BridgeMonitor {
	get { return this[1] as TamReadonlyRegister<float>; }
} // BridgeMonitor

[Browsable(false)]
[Description("internal []")]
public TamReadonlyRegister<float> DigIoMonitor {
	get { return this[2] as TamReadonlyRegister<float>; }
} // DigIoMonitor

[Browsable(false)]
[Description("internal []")]
public TamReadonlyRegister<float> SafetyMonitorA {
	get { return this[3] as TamReadonlyRegister<float>; }
} // SafetyMonitorA

[Browsable(false)]
[Description("internal []")]
public TamReadonlyRegister<float> SafetyMonitorB {
	get { return this[4] as TamReadonlyRegister<float>; }
} // SafetyMonitorB

[Browsable(false)]
[Description("internal []")]
public TamReadonlyRegister<float> OptionModuleA {
	get { return this[5] as TamReadonlyRegister<float>; }
} // OptionModuleA

[Browsable(false)]
[Description("internal []")]
public TamReadonlyRegister<float> OptionModuleB {
	get { return this[6] as TamReadonlyRegister<float>; }
} // OptionModuleB

[Browsable(false)]
[Description("internal [1]")]
public TamReadonlyRegister<int> NotUsed {
	get { return this[7] as TamReadonlyRegister<int>; }
} // NotUsed

public override uint ShadowOffset {
	get { return ((IRegisterComponent)shadow).Offset; }
}

public override bool IsCommittable {
	get {
		return this != shadow;
	}
}
} // GeneralInternalSignalsMonitorsFloat

}
